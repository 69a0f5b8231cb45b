// Stands in for Vlc.DotNet.Core (not served here): a player that keeps its media, its playing state
// and the title display setting, and raises the media and state events; it decodes nothing.
using System.IO;
using Vlc.DotNet.Core.Interops.Signatures;

namespace Vlc.DotNet.Core
{
    public class VlcMediaPlayer
    {
        private readonly object _lock = new();
        private bool _isPlaying;

        public VlcMediaPlayer(DirectoryInfo libDirectory, string[] options)
        {
            LibDirectory = libDirectory;
            Options = options;
        }

        public DirectoryInfo LibDirectory { get; }
        public string[] Options { get; }
        public VlcMedia? Media { get; private set; }
        public Position TitlePosition { get; private set; }
        public int TitleTimeout { get; private set; }

        public event EventHandler<VlcMediaPlayerMediaChangedEventArgs>? MediaChanged;
        public event EventHandler<VlcMediaPlayerOpeningEventArgs>? Opening;
        public event EventHandler<VlcMediaPlayerPlayingEventArgs>? Playing;
        public event EventHandler<VlcMediaPlayerStoppedEventArgs>? Stopped;
        public event EventHandler<VlcMediaPlayerPausedEventArgs>? Paused;

        public void SetMedia(FileInfo file)
        {
            SetMedia(new VlcMedia(file.FullName, file.Name));
        }

        public void SetVideoTitleDisplay(Position position, int timeout)
        {
            TitlePosition = position;
            TitleTimeout = timeout;
        }

        public bool IsPlaying()
        {
            lock (_lock) return _isPlaying;
        }

        /// <summary>
        /// Opening and Playing are raised at once on the caller's thread and nothing is decoded,
        /// whereas Vlc.DotNet raises its player events from libvlc's own threads as playback
        /// starts.
        /// </summary>
        public void Play()
        {
            if (Media == null) return;
            Opening?.Invoke(this, new VlcMediaPlayerOpeningEventArgs());
            lock (_lock) _isPlaying = true;
            Playing?.Invoke(this, new VlcMediaPlayerPlayingEventArgs());
        }

        public void Play(Uri uri)
        {
            SetMedia(new VlcMedia(uri.ToString(), uri.ToString()));
            Play();
        }

        public void Stop()
        {
            lock (_lock)
            {
                if (!_isPlaying) return;
                _isPlaying = false;
            }
            Stopped?.Invoke(this, new VlcMediaPlayerStoppedEventArgs());
        }

        private void SetMedia(VlcMedia media)
        {
            Stop();
            Media = media;
            MediaChanged?.Invoke(this, new VlcMediaPlayerMediaChangedEventArgs(media));
        }
    }
}
