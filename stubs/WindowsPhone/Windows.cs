// Stand-in for the phone's runtime (System.Windows of Silverlight for Windows Phone): plain types
// that hold values and raise events; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Resources;
using System.Xml.Linq;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }

    public class RoutedEventArgs : EventArgs { }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class DependencyProperty
    {
        internal DependencyProperty(object defaultValue)
        {
            DefaultValue = defaultValue;
        }

        internal object DefaultValue { get; }
    }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty dp)
        {
            return values.TryGetValue(dp, out var value) ? value : dp.DefaultValue;
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            values[dp] = value;
        }
    }

    public class FrameworkElement : DependencyObject
    {
        /// <summary>The named elements of the XAML that this element is the root of, in document order.</summary>
        internal readonly Dictionary<string, object> names = new Dictionary<string, object>();

        public string Name { get; set; }
        public FrameworkElement Parent { get; internal set; }
        public Visibility Visibility { get; set; }
        public double Opacity { get; set; } = 1;
        public object Tag { get; set; }

        public event EventHandler<GestureEventArgs> Tap;

        internal void OnTap()
        {
            Tap?.Invoke(this, new GestureEventArgs());
        }

        public object FindName(string name)
        {
            var root = this;
            while (root.Parent != null) root = root.Parent;
            return root.names.TryGetValue(name, out var found) ? found : null;
        }
    }

    public enum MessageBoxButton { OK }

    public enum MessageBoxResult { OK }

    public static class MessageBox
    {
        /// <summary>The phone shows a dialog; here the caption and text go to the console.</summary>
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.WriteLine(caption + " " + messageBoxText);
            // Returns at once; on the phone the call waits until the user dismisses the dialog.
            return MessageBoxResult.OK;
        }
    }

    public class Application
    {
        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }
        public FrameworkElement RootVisual { get; set; }

        /// <summary>
        /// A file under the app's folder, named with or without the "/Assembly;component/" prefix;
        /// null when it is missing.
        /// </summary>
        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            var path = uriResource.OriginalString;
            var component = path.IndexOf(";component/", StringComparison.Ordinal);
            if (component >= 0) path = path.Substring(component + ";component/".Length);
            var file = Path.Combine(AppContext.BaseDirectory, path.TrimStart('/'));
            return File.Exists(file) ? new StreamResourceInfo(File.OpenRead(file)) : null;
        }

        internal static XDocument LoadXml(Uri uri)
        {
            using (var stream = GetResourceStream(uri).Stream)
            {
                return XDocument.Load(stream);
            }
        }

        internal static Type GetXamlClass(XDocument xaml)
        {
            return Current.GetType().Assembly.GetType((string)xaml.Root.Attribute(Xaml + "Class"));
        }

        /// <summary>
        /// Creates each element of the XAML whose type is known, with its x:Name, its parent, its plain
        /// attribute values and its event attributes wired to the component's methods. Styles,
        /// bindings, transforms and the animations' insides are left out.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var root = component as FrameworkElement;
            foreach (var element in LoadXml(resourceLocator).Root.Elements())
            {
                Load(element, component, root, root);
            }
        }

        private static void Load(XElement element, object component, FrameworkElement root, FrameworkElement parent)
        {
            var localName = element.Name.LocalName;
            // Property elements other than .Resources, such as Grid.RowDefinitions, are skipped
            // here; the phone applies them.
            if (localName.Contains('.'))
            {
                if (localName.EndsWith(".Resources"))
                {
                    foreach (var resource in element.Elements()) Load(resource, component, root, null);
                }
                return;
            }

            var type = FindType(element.Name);
            // An element of an unknown type is dropped here with all its children, where the
            // phone's XAML parser throws.
            if (type == null) return;
            var item = Activator.CreateInstance(type);
            var frameworkElement = item as FrameworkElement;
            if (frameworkElement != null) frameworkElement.Parent = parent;

            foreach (var attribute in element.Attributes())
            {
                var value = attribute.Value;
                if (attribute.Name == Xaml + "Name")
                {
                    if (frameworkElement != null) frameworkElement.Name = value;
                    // A repeated x:Name replaces the earlier entry here; the phone rejects a name
                    // used twice in one scope.
                    if (root != null) root.names[value] = item;
                    continue;
                }
                if (attribute.Name.Namespace != XNamespace.None || value.StartsWith("{")) continue;

                var eventInfo = type.GetEvent(attribute.Name.LocalName);
                if (eventInfo != null)
                {
                    var method = component.GetType().GetMethod(value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    eventInfo.AddEventHandler(item, Delegate.CreateDelegate(eventInfo.EventHandlerType, component, method));
                    continue;
                }

                var property = type.GetProperty(attribute.Name.LocalName);
                if (property == null || !property.CanWrite) continue;
                var propertyType = property.PropertyType == typeof(object) ? typeof(string) : property.PropertyType;
                // Values of other types, such as brushes, margins or image sources, are left unset
                // here, where the phone converts them with the property's type converter.
                if (propertyType.IsEnum)
                    property.SetValue(item, Enum.Parse(propertyType, value));
                else if (typeof(IConvertible).IsAssignableFrom(propertyType))
                    property.SetValue(item, Convert.ChangeType(value, propertyType, CultureInfo.InvariantCulture));
            }

            foreach (var child in element.Elements())
            {
                Load(child, component, root, frameworkElement ?? parent);
            }
        }

        private static Type FindType(XName name)
        {
            var clrNamespace = name.NamespaceName.StartsWith("clr-namespace:")
                ? name.NamespaceName.Substring("clr-namespace:".Length).Split(';')[0]
                : null;
            if (clrNamespace != null)
            {
                return AppDomain.CurrentDomain.GetAssemblies()
                    .Select(a => a.GetType(clrNamespace + "." + name.LocalName))
                    .FirstOrDefault(t => t != null);
            }
            return typeof(Application).Assembly.GetTypes()
                .FirstOrDefault(t => t.Name == name.LocalName && t.Namespace?.StartsWith("System.Windows") == true);
        }
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public StreamResourceInfo(IO.Stream stream)
        {
            Stream = stream;
        }

        public IO.Stream Stream { get; }
    }
}

namespace System.Windows.Input
{
    public class GestureEventArgs : RoutedEventArgs { }
}

namespace System.Windows.Navigation
{
    public class NavigationService
    {
        private readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool Navigate(Uri source)
        {
            return frame.Navigate(source);
        }

        public void GoBack()
        {
            frame.GoBack();
        }
    }
}

// Namespaces that the app's files name in a using line and take no type from.
namespace System.Windows.Documents { internal class Marker { } }
namespace System.Windows.Ink { internal class Marker { } }
namespace System.Windows.Threading { internal class Marker { } }
