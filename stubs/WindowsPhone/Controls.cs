// Stand-in for the phone's controls (System.Windows.Controls, Microsoft.Phone.Controls and the
// phone toolkit's WrapPanel): they hold their values and raise their events; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public bool IsEnabled { get; set; } = true;
        public SolidColorBrush Background { get; set; }
    }

    public class Button : Control
    {
        public object Content { get; set; }

        public event RoutedEventHandler Click;

        internal void OnClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Image : FrameworkElement
    {
        public BitmapImage Source { get; set; }
    }

    public class Border : FrameworkElement { }

    public class Grid : FrameworkElement { }

    public class StackPanel : FrameworkElement { }

    public static class Canvas
    {
        public static readonly DependencyProperty ZIndexProperty = new DependencyProperty(0);
    }

    public class SelectionChangedEventArgs : RoutedEventArgs { }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class ListBox : Control
    {
        private object selectedItem;

        public IEnumerable ItemsSource { get; set; }
        public string DisplayMemberPath { get; set; }

        public object SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (Equals(selectedItem, value)) return;
                selectedItem = value;
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
        }

        public event SelectionChangedEventHandler SelectionChanged;
    }
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : FrameworkElement
    {
        public NavigationService NavigationService { get; internal set; }
    }

    /// <summary>Keeps the pages navigated to; the last one is shown.</summary>
    public class PhoneApplicationFrame : FrameworkElement
    {
        private readonly Stack<PhoneApplicationPage> pages = new Stack<PhoneApplicationPage>();

        public PhoneApplicationPage Content => pages.Peek();
        public bool CanGoBack => pages.Count > 1;

        /// <summary>Makes the page named by the x:Class of the XAML at source.</summary>
        public bool Navigate(Uri source)
        {
            var type = Application.GetXamlClass(Application.LoadXml(source));
            var page = (PhoneApplicationPage)Activator.CreateInstance(type);
            page.NavigationService = new NavigationService(this);
            // The page is made and shown at once here; on the phone, navigation completes later
            // and raises the page's navigation events.
            pages.Push(page);
            return true;
        }

        public void GoBack()
        {
            // Pops without checking CanGoBack, unlike the phone's frame, which throws when there
            // is no page to go back to.
            pages.Pop();
        }
    }

    public class WrapPanel : FrameworkElement { }
}
