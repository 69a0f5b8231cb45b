// Stands in for Vlc.DotNet.Core (not served here): the media description and the player event args
// 006 handles.
namespace Vlc.DotNet.Core
{
    public class VlcMedia
    {
        public VlcMedia(string mrl, string description)
        {
            Mrl = mrl;
            Description = description;
        }

        /// <summary>The media location: a file path or a stream URI.</summary>
        public string Mrl { get; }

        public string Description { get; }

        /// <summary>What the player plays from this media; the stand-in plays its location.</summary>
        public string NowPlaying => Mrl;
    }

    public class VlcMediaPlayerMediaChangedEventArgs : EventArgs
    {
        public VlcMediaPlayerMediaChangedEventArgs(VlcMedia newMedia)
        {
            NewMedia = newMedia;
        }

        public VlcMedia NewMedia { get; }
    }

    public class VlcMediaPlayerOpeningEventArgs : EventArgs
    {
    }

    public class VlcMediaPlayerPlayingEventArgs : EventArgs
    {
    }

    public class VlcMediaPlayerStoppedEventArgs : EventArgs
    {
    }

    public class VlcMediaPlayerPausedEventArgs : EventArgs
    {
    }

    public class VlcMediaPlayerLogEventArgs : EventArgs
    {
        public VlcMediaPlayerLogEventArgs(string level, string message, string module, string sourceLine)
        {
            Level = level;
            Message = message;
            Module = module;
            SourceLine = sourceLine;
        }

        public string Level { get; }
        public string Message { get; }
        public string Module { get; }
        public string SourceLine { get; }
    }
}
