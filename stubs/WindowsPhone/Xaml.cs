// Stand-in for Silverlight's XAML reader (what Application.LoadComponent runs): builds the element tree of an
// embedded .xaml onto the object of its x:Class. Markup extensions and layout-only attributes are left out.
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        private const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly string[] PresentationNamespaces = { "System.Windows.Controls", "System.Windows" };
        private static readonly string[] ContentProperties = { "Children", "Items", "Buttons", "Content" };
        private const string Component = ";component/";

        // The .xaml embedded at that path in the assembly (its logical name is its path in the project).
        internal static XElement Read(Assembly assembly, string path)
        {
            using (Stream stream = assembly.GetManifestResourceStream(path.TrimStart('/')))
            {
                if (stream == null) throw new InvalidOperationException("No page at /" + path.TrimStart('/'));
                return XElement.Load(stream);
            }
        }

        // The type of a page's x:Class.
        internal static Type ClassOf(Assembly assembly, string path)
        {
            return assembly.GetType((string)Read(assembly, path).Attribute(X + "Class"), true);
        }

        // resourceLocator: "/Assembly;component/Views/Page.xaml"
        internal static void Load(object root, Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString.TrimStart('/');
            int i = path.IndexOf(Component, StringComparison.Ordinal);
            Assembly assembly = i < 0 ? root.GetType().Assembly : Assembly.Load(path.Substring(0, i));
            Fill(root, Read(assembly, i < 0 ? path : path.Substring(i + Component.Length)), root);
        }

        private static Type TypeOf(XName name)
        {
            string ns = name.NamespaceName;
            string[] namespaces = PresentationNamespaces;
            if (ns != Presentation)
            {
                string[] parts = ns.Split(';');
                namespaces = new[] { parts[0].Substring("clr-namespace:".Length) };
                if (parts.Length > 1)
                {
                    try
                    {
                        Type type = Assembly.Load(parts[1].Substring("assembly=".Length)).GetType(namespaces[0] + "." + name.LocalName);
                        if (type != null) return type;
                    }
                    catch (IOException) { }
                }
            }
            foreach (string n in namespaces)
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type type = a.GetType(n + "." + name.LocalName);
                    if (type != null) return type;
                }
            throw new InvalidOperationException("Unknown XAML element " + name);
        }

        private static object Create(XElement element, object root)
        {
            object created = Activator.CreateInstance(TypeOf(element.Name));
            Fill(created, element, root);
            return created;
        }

        private static void Fill(object target, XElement element, object root)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name == X + "Name" ? "Name" : attribute.Name.LocalName;
                // Attached attributes such as Grid.Row have a dot in their name and are dropped in
                // this stub, whereas Silverlight applies them to the element.
                if (attribute.IsNamespaceDeclaration || attribute.Name.Namespace == X && name != "Name"
                    || name.Contains('.') || attribute.Value.StartsWith("{")) continue;
                EventInfo evt = type.GetEvent(name);
                PropertyInfo property = type.GetProperty(name);
                // An attribute that names no event or writable property of the type is passed over
                // silently here, unlike Silverlight's parser, which fails the load on an unknown
                // attribute.
                if (evt != null)
                    evt.AddEventHandler(target, Handler(evt.EventHandlerType, root, attribute.Value));
                else if (property != null && property.CanWrite)
                    property.SetValue(target, Convert(attribute.Value, property.PropertyType));
            }

            foreach (XElement child in element.Elements())
            {
                string local = child.Name.LocalName;
                int dot = local.IndexOf('.');
                if (dot < 0)
                {
                    AddContent(target, Create(child, root));
                    continue;
                }
                // a property element: the element's own property, or an attached one (Owner.SetProperty)
                string propertyName = local.Substring(dot + 1);
                PropertyInfo property = type.GetProperty(propertyName);
                MethodInfo attach = property != null ? null
                    : TypeOf(child.Name.Namespace + local.Substring(0, dot)).GetMethod("Set" + propertyName, BindingFlags.Public | BindingFlags.Static);
                if (property == null && attach == null) continue;
                foreach (XElement valueElement in child.Elements())
                {
                    object value = Create(valueElement, root);
                    IList list = property != null ? property.GetValue(target) as IList : null;
                    if (attach != null) attach.Invoke(null, new[] { target, value });
                    else if (list != null) list.Add(value);
                    else property.SetValue(target, value);
                }
            }
        }

        /// <summary>
        /// The content property is found by trying the fixed names in order, not, as in
        /// Silverlight, from the type's ContentPropertyAttribute.
        /// </summary>
        private static void AddContent(object parent, object child)
        {
            foreach (string name in ContentProperties)
            {
                PropertyInfo property = parent.GetType().GetProperty(name);
                if (property == null) continue;
                IList list = property.GetValue(parent) as IList;
                if (list != null) list.Add(child);
                else property.SetValue(parent, child);
                return;
            }
            throw new InvalidOperationException(parent.GetType().Name + " has no content");
        }

        // Joins an event to the root object's handler, as C# binds it: the handler may take a base of the event's argument.
        private static Delegate Handler(Type delegateType, object root, string method)
        {
            foreach (MethodInfo candidate in root.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (candidate.Name != method) continue;
                Delegate handler = Delegate.CreateDelegate(delegateType, root, candidate, false);
                if (handler != null) return handler;
            }
            throw new InvalidOperationException(root.GetType().Name + " has no handler " + method + " for " + delegateType.Name);
        }

        private static object Convert(string value, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string) || type == typeof(object)) return value;
            if (type.IsEnum) return Enum.Parse(type, value);
            if (type == typeof(Uri)) return new Uri(value, UriKind.RelativeOrAbsolute);
            if (type == typeof(ImageSource)) return new BitmapImage(new Uri(value, UriKind.RelativeOrAbsolute));
            // Any other type goes through ChangeType in the invariant culture, so a property that
            // needs a XAML type converter, such as a Brush or a Thickness, throws here instead of
            // being converted as in Silverlight.
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
