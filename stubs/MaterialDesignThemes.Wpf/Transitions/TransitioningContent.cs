// Stands in for the MaterialDesignThemes package (not served here): a content host that fades its
// content in each time it is loaded.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace MaterialDesignThemes.Wpf.Transitions
{
    public class TransitioningContent : ContentControl
    {
        public static readonly DependencyProperty DurationProperty =
            DependencyProperty.Register(nameof(Duration), typeof(TimeSpan), typeof(TransitioningContent), new PropertyMetadata(TimeSpan.FromMilliseconds(400)));

        public TimeSpan Duration
        {
            get => (TimeSpan)GetValue(DurationProperty);
            set => SetValue(DurationProperty, value);
        }

        public TransitioningContent()
        {
            Loaded += (_, _) => BeginAnimation(OpacityProperty, new DoubleAnimation(0, 1, Duration));
        }
    }
}
