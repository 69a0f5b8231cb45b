namespace StandIns;

/// <summary>
/// A loopback stand-in of a host the project talks to. It listens on 127.0.0.1; a port of 0
/// takes a free one, which <see cref="Port"/> tells once <see cref="Start"/> has returned.
/// </summary>
public interface IStandIn : IDisposable
{
    int Port { get; }

    void Start();
}
