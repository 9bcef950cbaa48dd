// Stand-in for the phone's media types (System.Windows.Media and its Imaging and Animation parts):
// brushes and pictures hold what they were given; storyboards keep their state, and end when the
// Device lets time pass. Nothing is drawn.
using System;
using System.Collections.Generic;
using Color = System.Drawing.Color;

namespace System.Windows.Media
{
    public static class Colors
    {
        public static Color Black => Color.Black;
        public static Color DarkGray => Color.DarkGray;
    }

    public class SolidColorBrush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage
    {
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; }
    }
}

namespace System.Windows.Media.Animation
{
    public enum ClockState { Active, Filling, Stopped }

    public class Storyboard
    {
        /// <summary>The storyboards that have begun and not yet ended.</summary>
        internal static readonly List<Storyboard> Running = new List<Storyboard>();

        private ClockState state = ClockState.Stopped;

        public event EventHandler Completed;

        /// <summary>Nothing is drawn, so the animated element is not kept.</summary>
        public static void SetTarget(Storyboard storyboard, DependencyObject element) { }

        public ClockState GetCurrentState()
        {
            return state;
        }

        public void Begin()
        {
            Running.Remove(this);
            Running.Add(this);
            state = ClockState.Active;
        }

        public void Stop()
        {
            Running.Remove(this);
            state = ClockState.Stopped;
        }

        /// <summary>The animation has run its time: it holds its end and raises Completed.</summary>
        internal void End()
        {
            Running.Remove(this);
            state = ClockState.Filling;
            Completed?.Invoke(this, EventArgs.Empty);
        }
    }
}
