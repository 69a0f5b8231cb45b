namespace vMix.Library.Models
{
    /// <summary>
    /// Where the vMix web API listens. One shared instance: the program updates it when its
    /// settings change and every overlay call reads it at call time.
    /// </summary>
    public class vMixSettings
    {
        public string BaseAddress { get; set; } = "127.0.0.1";
        public int Port { get; set; } = 8088;
        /// <summary>
        /// "http" or "https".
        /// </summary>
        public string Schema { get; set; } = "http";
    }
}
