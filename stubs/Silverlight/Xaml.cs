// Stand-in for Silverlight's XAML parser: builds a view, embedded in the app under its file name,
// onto the component that loads it.
namespace System.Windows.Markup {
	[AttributeUsage(AttributeTargets.Class)]
	public class ContentPropertyAttribute : Attribute {
		public ContentPropertyAttribute(string name) {
			Name = name;
		}
		public string Name { get; }
	}
}

namespace System.Windows {
	using System.Collections;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Markup;
	using System.Windows.Media;
	using System.Windows.Media.Animation;
	using System.Windows.Media.Imaging;
	using System.Xml.Linq;

	internal class XamlLoader {
		private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
		private readonly object component;
		private readonly Dictionary<string, object> names = new Dictionary<string, object>();
		private readonly List<Timeline> targeted = new List<Timeline>();

		private XamlLoader(object component) {
			this.component = component;
		}

		internal static void Load(object component, Uri resourceLocator) {
			string file = resourceLocator.OriginalString.Split("component/")[1];
			XamlLoader loader = new XamlLoader(component);
			using (IO.Stream stream = component.GetType().Assembly.GetManifestResourceStream(file)) {
				loader.Fill(component, XElement.Load(stream));
			}
			foreach (Timeline timeline in loader.targeted) timeline.Target = (DependencyObject)loader.names[timeline.TargetName];
			if (component is FrameworkElement element) element.names = loader.names;
		}

		private void Fill(object obj, XElement xml) {
			foreach (XAttribute attribute in xml.Attributes().Where(a => !a.IsNamespaceDeclaration)) {
				string[] parts = attribute.Name.LocalName.Split('.');
				EventInfo handler = obj.GetType().GetEvent(parts[0]);
				if (attribute.Name == X + "Name") {
					names[attribute.Value] = obj;
					if (obj is FrameworkElement element) element.Name = attribute.Value;
					if (obj is VisualState state) state.Name = attribute.Value;
				} else if (attribute.Name.Namespace == X) {
					// x:Class names the component itself.
				} else if (parts.Length == 2) {
					MethodInfo set = TypeOf(XNamespace.None, parts[0]).GetMethod("Set" + parts[1]);
					set.Invoke(null, new[] { obj, Convert(attribute.Value, set.GetParameters()[1].ParameterType) });
				} else if (handler != null) {
					handler.AddEventHandler(obj, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
				} else {
					PropertyInfo property = obj.GetType().GetProperty(parts[0]);
					property.SetValue(obj, Convert(attribute.Value, property.PropertyType));
				}
			}
			if (obj is Timeline timeline && timeline.TargetName != null) targeted.Add(timeline);
			foreach (XElement child in xml.Elements()) {
				string[] parts = child.Name.LocalName.Split('.');
				if (parts.Length == 1) Add(obj, child.Name.Namespace, null, obj.GetType().GetCustomAttribute<ContentPropertyAttribute>().Name, Create(child));
				else foreach (XElement value in child.Elements()) Add(obj, child.Name.Namespace, parts[0], parts[1], Create(value));
			}
		}

		// Sets the property, adds to it when it holds a collection, or adds to an attached collection.
		private void Add(object obj, XNamespace ns, string owner, string name, object child) {
			PropertyInfo property = obj.GetType().GetProperty(name);
			object value = property != null ? property.GetValue(obj) : TypeOf(ns, owner).GetMethod("Get" + name).Invoke(null, new[] { obj });
			if (value is IList list) list.Add(child);
			else property.SetValue(obj, child);
		}

		private object Create(XElement xml) {
			object obj = Activator.CreateInstance(TypeOf(xml.Name.Namespace, xml.Name.LocalName));
			Fill(obj, xml);
			return obj;
		}

		// The default namespace is this runtime's; clr-namespace: names one of the app's.
		private Type TypeOf(XNamespace ns, string name) {
			string clr = ns.NamespaceName.StartsWith("clr-namespace:") ? ns.NamespaceName.Substring(14) : null;
			// Elements in the default namespace are matched by type name alone among this
			// assembly's exported types, not through Silverlight's mapping of the XAML namespace
			// to CLR namespaces.
			return clr != null ? component.GetType().Assembly.GetType(clr + "." + name)
				: typeof(XamlLoader).Assembly.GetExportedTypes().Single(t => t.Name == name);
		}

		/// <summary>
		/// Only these types and IConvertible ones convert from attribute text here; Silverlight's
		/// parser also turns text such as colours, points and brushes into values through type
		/// converters.
		/// </summary>
		private static object Convert(string text, Type type) {
			type = Nullable.GetUnderlyingType(type) ?? type;
			if (type == typeof(string) || type == typeof(object)) return text;
			if (type.IsEnum) return Enum.Parse(type, text);
			if (type == typeof(Uri)) return new Uri(text, UriKind.RelativeOrAbsolute);
			if (type == typeof(ImageSource)) return new BitmapImage(new Uri(text, UriKind.RelativeOrAbsolute));
			if (type == typeof(Duration)) return new Duration(TimeSpan.Parse(text, CultureInfo.InvariantCulture));
			if (type == typeof(PropertyPath)) return new PropertyPath(text);
			return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}
	}
}
