// Stands in for Vlc.DotNet.Wpf (not served here): the player control. It creates the player through
// its SourceProvider and, in place of the video, shows which media is playing or stopped.
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Vlc.DotNet.Core;

namespace Vlc.DotNet.Wpf
{
    public class VlcControl : UserControl
    {
        private readonly TextBlock _status = new() { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center, TextWrapping = TextWrapping.Wrap };

        public VlcControl()
        {
            SourceProvider = new VlcSourceProvider(this);
            Content = _status;
        }

        public VlcSourceProvider SourceProvider { get; }

        // Player events may come from any thread; the text is set on the control's dispatcher.
        internal void ShowState()
        {
            VlcMediaPlayer? player = SourceProvider.MediaPlayer;
            string text = player?.Media == null ? string.Empty : (player.IsPlaying() ? "Playing: " : "Stopped: ") + player.Media.Description;
            Dispatcher.BeginInvoke(() => _status.Text = text);
        }
    }

    public class VlcSourceProvider
    {
        private readonly VlcControl _control;

        internal VlcSourceProvider(VlcControl control)
        {
            _control = control;
        }

        /// <summary>Null until CreatePlayer is called.</summary>
        public VlcMediaPlayer MediaPlayer { get; private set; } = null!;

        public void CreatePlayer(DirectoryInfo libDirectory, params string[] options)
        {
            MediaPlayer = new VlcMediaPlayer(libDirectory, options);
            MediaPlayer.MediaChanged += (_, _) => _control.ShowState();
            MediaPlayer.Playing += (_, _) => _control.ShowState();
            MediaPlayer.Stopped += (_, _) => _control.ShowState();
        }
    }
}
