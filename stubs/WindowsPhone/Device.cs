// Stand-in for the phone itself: what its hardware does, for the host and the tests. It starts the
// app, shows the page as text, takes taps, list choices and the Back key, and lets time pass.
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace WindowsPhone
{
    public static class Device
    {
        public static PhoneApplicationFrame Frame => (PhoneApplicationFrame)Application.Current.RootVisual;

        /// <summary>Navigates the app's root frame to the NavigationPage of its manifest's DefaultTask.</summary>
        public static void Start(Application app)
        {
            var manifest = Application.LoadXml(new Uri("Properties/WMAppManifest.xml", UriKind.Relative));
            var task = manifest.Descendants().First(e => e.Name.LocalName == "DefaultTask");
            Frame.Navigate(new Uri("/" + (string)task.Attribute("NavigationPage"), UriKind.Relative));
        }

        /// <summary>
        /// A line for each named element of the page that is shown, with its text, content, picture or
        /// numbered items, and "disabled", "dim" or "on top" where so.
        /// </summary>
        public static string Screen()
        {
            var page = Frame.Content;
            var screen = new StringBuilder("[" + page.GetType().Name + "]\n");
            foreach (var element in page.names.Values.OfType<FrameworkElement>().Where(IsShown))
            {
                screen.Append(element.Name);
                if (element is TextBlock textBlock) screen.Append(" " + textBlock.Text);
                if (element is Button button) screen.Append(" " + button.Content);
                if (element is Image image) screen.Append(" " + image.Source?.UriSource);
                if (element is Control control && !control.IsEnabled) screen.Append(" disabled");
                if (element.Opacity < 1) screen.Append(" dim");
                if ((int)element.GetValue(Canvas.ZIndexProperty) > 0) screen.Append(" on top");
                if (element is ListBox list)
                {
                    var items = list.ItemsSource.Cast<object>().ToList();
                    for (int i = 0; i < items.Count; i++)
                    {
                        var item = items[i];
                        var shown = list.DisplayMemberPath == null ? item : item.GetType().GetProperty(list.DisplayMemberPath).GetValue(item);
                        screen.Append("\n  " + i + ": " + shown);
                    }
                }
                screen.Append('\n');
            }
            return screen.ToString();
        }

        /// <summary>A tap reaches only an enabled element that is shown with all its parents.</summary>
        public static bool Tap(FrameworkElement element)
        {
            if (!IsShown(element) || element is Control control && !control.IsEnabled) return false;
            if (element is Button button) button.OnClick();
            else element.OnTap();
            return true;
        }

        public static bool Select(ListBox list, int index)
        {
            var item = list.ItemsSource.Cast<object>().ElementAtOrDefault(index);
            if (item == null || !IsShown(list) || !list.IsEnabled) return false;
            list.SelectedItem = item;
            return true;
        }

        /// <summary>The Back key: the previous page, or false on the first page, where it closes the app.</summary>
        public static bool Back()
        {
            if (!Frame.CanGoBack) return false;
            Frame.GoBack();
            return true;
        }

        /// <summary>Time passes: every running storyboard ends.</summary>
        public static void Tick()
        {
            foreach (var storyboard in Storyboard.Running.ToList()) storyboard.End();
        }

        private static bool IsShown(FrameworkElement element)
        {
            for (; element != null; element = element.Parent)
            {
                if (element.Visibility != Visibility.Visible) return false;
            }
            return true;
        }
    }
}
