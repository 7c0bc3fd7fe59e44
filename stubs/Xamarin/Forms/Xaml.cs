// Stand-in for Xamarin.Forms.Xaml (the run-time XAML loader), written for the CyriRel project.
// LoadFromXaml(view, callingType) finds the embedded .xaml whose x:Class is callingType and builds
// its element tree into 'view': elements become objects (Xamarin.Forms stand-ins by default, CLR
// types through clr-namespace xmlns), attributes set properties (strings converted to the property
// type) or wire events to the page's methods, property elements and content set/add values, and the
// markup extensions {Binding}, {StaticResource}, {DynamicResource}, {TemplateBinding} (dropped),
// {x:Static}, {x:Reference}, {x:Null}, {x:Type} and any IMarkupExtension type are evaluated.
// A few purely visual attributes the stand-in types lack are accepted and dropped (DroppedVisual).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Xamarin.Forms.Xaml
{
    /// <summary>
    /// Reads the embedded XAML for a page and builds it into that page by reflection. XamlSources
    /// scans an assembly once for .xaml resources, caches their text by the root's x:Class, and
    /// returns a fresh parse with line info. XamlLoader then walks the tree recursively: Fill hands
    /// plain attributes to SetMember, dotted child elements to SetPropertyElement, and other
    /// children to CreateValue and AddContent. Names go into one scope dictionary that x:Reference
    /// reads; LoadTemplate swaps in a new one while a DataTemplate builds its content.
    /// StaticResource lookups walk the ancestor list from the innermost object outward, then fall
    /// back to Application.Current.
    /// </summary>
    [Flags]
    public enum XamlCompilationOptions { Skip = 1, Compile = 2 }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Module | AttributeTargets.Assembly, Inherited = false)]
    public sealed class XamlCompilationAttribute : Attribute
    {
        public XamlCompilationAttribute(XamlCompilationOptions xamlCompilationOptions)
        {
            XamlCompilationOptions = xamlCompilationOptions;
        }

        public XamlCompilationOptions XamlCompilationOptions { get; set; }
    }

    public interface IMarkupExtension
    {
        object ProvideValue(IServiceProvider serviceProvider);
    }

    public class XamlParseException : Exception
    {
        public XamlParseException(string message) : base(message) { }
    }

    public static class Extensions
    {
        public static TXaml LoadFromXaml<TXaml>(this TXaml view, Type callingType)
        {
            new XamlLoader(view, callingType).Load(XamlSources.Find(callingType).Root);
            return view;
        }
    }

    // The .xaml files embedded in an assembly, by x:Class.
    internal static class XamlSources
    {
        static readonly Dictionary<Assembly, Dictionary<string, string>> Cache = new Dictionary<Assembly, Dictionary<string, string>>();

        public static XDocument Find(Type type)
        {
            var asm = type.Assembly;
            Dictionary<string, string> byClass;
            lock (Cache)
            {
                if (!Cache.TryGetValue(asm, out byClass))
                {
                    byClass = new Dictionary<string, string>();
                    foreach (var name in asm.GetManifestResourceNames().Where(n => n.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase)))
                    {
                        using (var reader = new StreamReader(asm.GetManifestResourceStream(name), Encoding.UTF8))
                        {
                            string text = reader.ReadToEnd();
                            var cls = (string)XDocument.Parse(text).Root.Attribute(XName.Get("Class", XamlLoader.XNs));
                            if (cls != null && !byClass.ContainsKey(cls))
                                byClass[cls] = text;
                        }
                    }
                    Cache[asm] = byClass;
                }
            }
            if (!byClass.TryGetValue(type.FullName, out var xaml))
                throw new XamlParseException("No embedded .xaml with x:Class=\"" + type.FullName + "\" in " + asm.GetName().Name);
            return XDocument.Parse(xaml, LoadOptions.SetLineInfo);
        }
    }

    internal sealed class XamlLoader
    {
        internal const string XNs = "http://schemas.microsoft.com/winfx/2009/xaml";
        const string FormsNs = "http://xamarin.com/schemas/2014/forms";

        // design-time and markup-compatibility namespaces: their attributes and elements are skipped
        static readonly HashSet<string> IgnoredNs = new HashSet<string>
        {
            "http://schemas.openxmlformats.org/markup-compatibility/2006",
            "http://xamarin.com/schemas/2014/forms/design",
        };

        // purely visual properties the stand-in types do not have: accepted and dropped
        static readonly HashSet<string> DroppedVisual = new HashSet<string>
        {
            "BorderWidth", "BorderRadius", "CornerRadius", "ContentLayout", "Padding", "Color", "OutlineColor",
            "TitleColor", "PlaceholderColor", "CancelButtonColor", "TextTransform", "HorizontalTextAlignment",
            "TextDecorations", "VerticalScrollBarVisibility", "HorizontalScrollBarVisibility", "FontFamily",
            "Opacity", "CharacterSpacing", "SeparatorColor", "SeparatorVisibility", "IsClippedToBounds",
        };

        // attached properties of these owners that the stand-in lacks are dropped (Shell.NavBarIsVisible...)
        static readonly HashSet<string> DroppedAttachedOwners = new HashSet<string> { "Shell", "NavigationPage", "AbsoluteLayout" };

        readonly object _root;
        readonly Type _callingType;
        readonly Assembly[] _assemblies;
        Dictionary<string, object> _scope = new Dictionary<string, object>();

        public XamlLoader(object root, Type callingType)
        {
            _root = root;
            _callingType = callingType;
            _assemblies = new[] { callingType.Assembly, typeof(Element).Assembly, typeof(ZXing.BarcodeFormat).Assembly };
        }

        public void Load(XElement element)
        {
            if (_root is Element e)
                e.NameScope = _scope;
            Fill(_root, element, new List<object>());
        }

        // Sets attributes, property elements and content of 'obj' from 'el'; 'ancestors' are the
        // objects above it (for StaticResource lookups).
        void Fill(object obj, XElement el, List<object> ancestors)
        {
            var name = (string)el.Attribute(XName.Get("Name", XNs));
            if (name != null)
            {
                _scope[name] = obj;
                if (obj is Element named && named.StyleId == null)
                    named.StyleId = name;
            }
            var path = new List<object>(ancestors) { obj };

            foreach (var attr in el.Attributes())
            {
                if (attr.IsNamespaceDeclaration || attr.Name.NamespaceName != "")
                    continue;
                SetMember(obj, attr.Name.LocalName, attr.Value, el, path);
            }

            foreach (var node in el.Nodes())
            {
                if (node is XElement child)
                {
                    if (IgnoredNs.Contains(child.Name.NamespaceName))
                        continue;
                    if (child.Name.LocalName.Contains("."))
                        SetPropertyElement(obj, child, path);
                    else
                        AddContent(obj, CreateValue(child, path), child);
                }
                else if (node is XText text && !string.IsNullOrWhiteSpace(text.Value))
                {
                    var pi = ContentProperty(obj.GetType()) ?? throw Error(el, "text content in " + obj.GetType().Name + ", which has no content property");
                    Assign(obj, pi, text.Value.Trim(), el);
                }
            }
        }

        void SetMember(object obj, string name, string raw, XElement el, List<object> path)
        {
            if (name.Contains("."))
            {
                int dot = name.LastIndexOf('.');
                SetAttached(obj, name.Substring(0, dot), name.Substring(dot + 1), ParseValue(raw, el, path), el);
                return;
            }
            var type = obj.GetType();
            var ev = type.GetEvent(name, BindingFlags.Public | BindingFlags.Instance);
            if (ev != null)
            {
                WireEvent(obj, ev, raw.Trim(), el);
                return;
            }
            if (obj is Setter setter && name == "Property")
            {
                var style = path.OfType<Style>().LastOrDefault();
                setter.Property = BindableProperty.For(style?.TargetType ?? typeof(VisualElement), raw.Trim());
                return;
            }
            var pi = Reflect.Property(type, name);
            if (pi == null)
            {
                if (DroppedVisual.Contains(name))
                    return;
                throw Error(el, "no property or event '" + name + "' on " + type.Name);
            }
            Assign(obj, pi, ParseValue(raw, el, path), el);
        }

        // A literal, or the value of a markup extension; "{}" escapes a literal starting with '{'.
        object ParseValue(string raw, XElement el, List<object> path)
        {
            if (raw.StartsWith("{}"))
                return raw.Substring(2);
            if (raw.TrimStart().StartsWith("{"))
                return ProvideMarkup(raw.Trim(), el, path);
            return raw;
        }

        void Assign(object obj, PropertyInfo pi, object value, XElement el)
        {
            if (value is Dropped)
                return;
            if (value is DynamicResourceRef dyn)
            {
                if (!(obj is Element element))
                    throw Error(el, "DynamicResource on " + obj.GetType().Name + ", which is not an Element");
                element.SetDynamicResource(BindableProperty.For(obj.GetType(), pi.Name), dyn.Key);
                return;
            }
            if (value is BindingBase binding && !typeof(BindingBase).IsAssignableFrom(pi.PropertyType))
            {
                if (!(obj is BindableObject bindable))
                    throw Error(el, "Binding on " + obj.GetType().Name + ", which is not bindable");
                bindable.SetBinding(BindableProperty.For(obj.GetType(), pi.Name), binding);
                return;
            }
            if (value is string s && pi.PropertyType == typeof(Type))
                value = ResolveTypeName(s, el) ?? throw Error(el, "unknown type '" + s + "'");
            if (!pi.CanWrite && pi.GetValue(obj) is IList list)
            {
                list.Add(value);
                return;
            }
            if (!TypeConversion.TryConvert(value, pi.PropertyType, out var converted))
                throw Error(el, "cannot convert \"" + value + "\" to " + pi.PropertyType.Name + " for " + obj.GetType().Name + "." + pi.Name);
            pi.SetValue(obj, converted);
        }

        void WireEvent(object obj, EventInfo ev, string methodName, XElement el)
        {
            for (var t = _root.GetType(); t != null; t = t.BaseType)
            {
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == methodName))
                {
                    var handler = Delegate.CreateDelegate(ev.EventHandlerType, _root, m, false);
                    if (handler != null)
                    {
                        ev.AddEventHandler(obj, handler);
                        return;
                    }
                }
            }
            throw Error(el, "no method " + methodName + " on " + _root.GetType().Name + " that fits event " + ev.Name);
        }

        void SetAttached(object obj, string owner, string property, object value, XElement el)
        {
            var ownerType = ResolveType(XName.Get(owner, FormsNs));
            var setter = ownerType?.GetMethod("Set" + property, BindingFlags.Public | BindingFlags.Static);
            if (setter == null || setter.GetParameters().Length != 2)
            {
                if (DroppedAttachedOwners.Contains(owner))
                    return;
                throw Error(el, "unknown attached property " + owner + "." + property);
            }
            var valueType = setter.GetParameters()[1].ParameterType;
            if (!TypeConversion.TryConvert(value, valueType, out var converted))
                throw Error(el, "cannot convert \"" + value + "\" to " + valueType.Name + " for " + owner + "." + property);
            setter.Invoke(null, new[] { obj, converted });
        }

        // <Owner.Property>...</Owner.Property>
        void SetPropertyElement(object obj, XElement child, List<object> path)
        {
            string local = child.Name.LocalName;
            int dot = local.LastIndexOf('.');
            string owner = local.Substring(0, dot), property = local.Substring(dot + 1);
            var elements = child.Elements().Where(e => !IgnoredNs.Contains(e.Name.NamespaceName)).ToList();
            var pi = Reflect.Property(obj.GetType(), property);
            if (pi == null)
            {
                if (DroppedVisual.Contains(property))
                    return;
                object attached = elements.Count == 1 ? CreateValue(elements[0], path) : child.Value.Trim();
                SetAttached(obj, owner, property, attached, child);
                return;
            }
            if (elements.Count == 0)
            {
                Assign(obj, pi, child.Value.Trim(), child);
                return;
            }
            object current = pi.CanRead ? pi.GetValue(obj) : null;
            if (current is ResourceDictionary dict && !(elements.Count == 1 && elements[0].Name.LocalName == "ResourceDictionary"))
            {
                foreach (var e in elements)
                    AddContent(dict, CreateValue(e, path), e);
                return;
            }
            if (current is IList list && (elements.Count > 1 || !pi.CanWrite))
            {
                foreach (var e in elements)
                    list.Add(CreateValue(e, path));
                return;
            }
            if (elements.Count > 1)
                throw Error(child, obj.GetType().Name + "." + property + " takes one value");
            var value = CreateValue(elements[0], path);
            if (current is IList single && !pi.PropertyType.IsInstanceOfType(value))
                single.Add(value);
            else
                Assign(obj, pi, value, child);
        }

        void AddContent(object obj, object value, XElement child)
        {
            if (value is Dropped)
                return;
            if (obj is ResourceDictionary dict)
            {
                var key = (string)child.Attribute(XName.Get("Key", XNs));
                if (key != null)
                    dict.Add(key, value);
                else if (value is Style style)
                    dict.Add(style);
                else
                    throw Error(child, "a resource without x:Key");
                return;
            }
            var pi = ContentProperty(obj.GetType()) ?? throw Error(child, obj.GetType().Name + " has no content property for " + child.Name.LocalName);
            if (pi.CanRead && pi.GetValue(obj) is IList list && !pi.PropertyType.IsInstanceOfType(value))
                list.Add(value);
            else
                Assign(obj, pi, value, child);
        }

        // The object an element stands for.
        object CreateValue(XElement el, List<object> path)
        {
            string ns = el.Name.NamespaceName, local = el.Name.LocalName;
            if (ns == XNs)
            {
                // Only the six primitives known to Primitive are accepted as x: elements, so
                // x:Array, x:Arguments, x:Single, x:Char and x:TimeSpan throw here, whereas
                // Xamarin.Forms XAML supports them.
                var primitive = Primitive(local) ?? throw Error(el, "unsupported x:" + local);
                return TypeConversion.TryConvert(el.Value.Trim(), primitive, out var v) ? v : throw Error(el, "bad x:" + local + " value");
            }
            if (ns == FormsNs && local == "DataTemplate")
            {
                var content = el.Elements().First();
                var captured = path.ToList();
                return new DataTemplate(() => LoadTemplate(content, captured));
            }
            if (ns == FormsNs && local == "OnPlatform")
                return OnPlatform(el, path);

            var type = ResolveType(el.Name) ?? throw Error(el, "unknown element type " + el.Name.LocalName + " (" + ns + ")");
            object obj;
            // Every element is built with its parameterless constructor. Fill skips namespaced
            // attributes, so x:FactoryMethod and x:TypeArguments on an ordinary element have no
            // effect here; Xamarin.Forms would call the factory or constructor with x:Arguments
            // and build the generic type.
            try { obj = Activator.CreateInstance(type); }
            catch (TargetInvocationException e) when (e.InnerException != null) { throw e.InnerException; }
            Fill(obj, el, path);
            return obj is IMarkupExtension ext ? ext.ProvideValue(NoServices.Instance) : obj;
        }

        // Each use of a DataTemplate builds its content anew, with names of its own.
        object LoadTemplate(XElement content, List<object> path)
        {
            var saved = _scope;
            _scope = new Dictionary<string, object>();
            try
            {
                var value = CreateValue(content, path);
                if (value is Element e)
                    e.NameScope = _scope;
                return value;
            }
            finally { _scope = saved; }
        }

        // <OnPlatform x:TypeArguments="T"><On Platform="Android, iOS" Value="..."/></OnPlatform>
        object OnPlatform(XElement el, List<object> path)
        {
            var typeName = (string)el.Attribute(XName.Get("TypeArguments", XNs));
            var type = typeName == null ? typeof(object) : ResolveTypeName(typeName, el) ?? throw Error(el, "unknown type " + typeName);
            string raw = null;
            foreach (var on in el.Elements().Where(e => e.Name.LocalName == "On"))
            {
                var platforms = ((string)on.Attribute("Platform") ?? "").Split(',').Select(p => p.Trim());
                if (platforms.Contains(Device.RuntimePlatform))
                {
                    raw = (string)on.Attribute("Value");
                    break;
                }
            }
            raw = raw ?? (string)el.Attribute("Default");
            if (raw == null)
                return Dropped.Value;
            var value = ParseValue(raw, el, path);
            return TypeConversion.TryConvert(value, type, out var converted) ? converted : throw Error(el, "cannot convert \"" + raw + "\" to " + type.Name);
        }

        object ProvideMarkup(string text, XElement el, List<object> path)
        {
            var (name, positional, named) = ParseMarkup(text, el);
            int colon = name.IndexOf(':');
            string prefix = colon < 0 ? null : name.Substring(0, colon);
            string local = colon < 0 ? name : name.Substring(colon + 1);
            string ns = prefix == null ? el.GetDefaultNamespace().NamespaceName : el.GetNamespaceOfPrefix(prefix)?.NamespaceName;
            object Arg(string s) => s != null && s.StartsWith("{") ? ProvideMarkup(s, el, path) : s;
            string First() => positional.Count > 0 ? positional[0] : null;

            if (ns == XNs)
            {
                switch (local)
                {
                    case "Static": return StaticValue(First() ?? named.FirstOrDefault(n => n.Key == "Member").Value, el);
                    case "Reference":
                        var refName = First() ?? named.FirstOrDefault(n => n.Key == "Name").Value;
                        return _scope.TryGetValue(refName ?? "", out var found) ? found : throw Error(el, "x:Reference to unknown name '" + refName + "'");
                    case "Null": return null;
                    case "Type": return ResolveTypeName(First() ?? named.FirstOrDefault(n => n.Key == "TypeName").Value, el);
                }
            }
            if (ns == FormsNs)
            {
                switch (local)
                {
                    case "Binding":
                        var binding = new Binding(First());
                        foreach (var (key, value) in named)
                        {
                            switch (key)
                            {
                                case "Path": binding.Path = value; break;
                                case "Mode": binding.Mode = (BindingMode)Enum.Parse(typeof(BindingMode), value, true); break;
                                case "Converter": binding.Converter = (IValueConverter)Arg(value); break;
                                case "ConverterParameter": binding.ConverterParameter = Arg(value); break;
                                case "StringFormat": binding.StringFormat = value; break;
                                case "Source": binding.Source = Arg(value); break;
                                default: throw Error(el, "Binding has no '" + key + "' here");
                            }
                        }
                        return binding;
                    case "StaticResource":
                        var key1 = First() ?? named.FirstOrDefault(n => n.Key == "Key").Value;
                        return FindResource(key1, path, out var res) ? res : throw Error(el, "StaticResource not found for key " + key1);
                    case "DynamicResource":
                        return new DynamicResourceRef(First() ?? named.FirstOrDefault(n => n.Key == "Key").Value);
                    // {TemplateBinding} yields Dropped, so the property keeps whatever value it
                    // already had; Xamarin.Forms creates a TemplateBinding to the templated parent
                    // instead.
                    case "TemplateBinding":
                        return Dropped.Value;
                }
            }

            var type = ResolveType(XName.Get(local + "Extension", ns ?? "")) ?? ResolveType(XName.Get(local, ns ?? ""));
            if (type == null || !typeof(IMarkupExtension).IsAssignableFrom(type))
                throw Error(el, "unknown markup extension {" + name + "}");
            var ext = Activator.CreateInstance(type);
            if (positional.Count > 0)
            {
                var cp = ContentProperty(type) ?? throw Error(el, type.Name + " takes no positional argument");
                Assign(ext, cp, Arg(positional[0]), el);
            }
            foreach (var (key, value) in named)
                Assign(ext, Reflect.Property(type, key) ?? throw Error(el, type.Name + " has no property " + key), Arg(value), el);
            return ((IMarkupExtension)ext).ProvideValue(NoServices.Instance);
        }

        // "{Name pos, Key=Value, Key='quoted, value', Key={Nested ...}}"
        (string Name, List<string> Positional, List<(string Key, string Value)> Named) ParseMarkup(string text, XElement el)
        {
            if (!text.EndsWith("}"))
                throw Error(el, "unclosed markup extension " + text);
            string inner = text.Substring(1, text.Length - 2).Trim();
            int sp = 0;
            while (sp < inner.Length && !char.IsWhiteSpace(inner[sp]) && inner[sp] != ',')
                sp++;
            string name = inner.Substring(0, sp);
            var positional = new List<string>();
            var named = new List<(string, string)>();
            foreach (var part in SplitTopLevel(inner.Substring(sp), ','))
            {
                if (part.Trim().Length == 0)
                    continue;
                int eq = IndexOfTopLevel(part, '=');
                if (eq < 0)
                    positional.Add(Unquote(part.Trim()));
                else
                    named.Add((part.Substring(0, eq).Trim(), Unquote(part.Substring(eq + 1).Trim())));
            }
            return (name, positional, named);
        }

        static IEnumerable<string> SplitTopLevel(string s, char sep)
        {
            int depth = 0, start = 0;
            char quote = '\0';
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (quote != '\0') { if (c == quote) quote = '\0'; }
                else if (c == '\'' || c == '"') quote = c;
                else if (c == '{') depth++;
                else if (c == '}') depth--;
                else if (c == sep && depth == 0)
                {
                    yield return s.Substring(start, i - start);
                    start = i + 1;
                }
            }
            yield return s.Substring(start);
        }

        static int IndexOfTopLevel(string s, char c)
        {
            int depth = 0;
            char quote = '\0';
            for (int i = 0; i < s.Length; i++)
            {
                char ch = s[i];
                if (quote != '\0') { if (ch == quote) quote = '\0'; }
                else if (ch == '\'' || ch == '"') quote = ch;
                else if (ch == '{') depth++;
                else if (ch == '}') depth--;
                else if (ch == c && depth == 0) return i;
            }
            return -1;
        }

        static string Unquote(string s) =>
            s.Length >= 2 && (s[0] == '\'' || s[0] == '"') && s[s.Length - 1] == s[0] ? s.Substring(1, s.Length - 2) : s;

        // "prefix:Type.Member": a static field, property or constant (public or not).
        object StaticValue(string member, XElement el)
        {
            int dot = member?.LastIndexOf('.') ?? -1;
            if (dot < 0)
                throw Error(el, "bad x:Static " + member);
            var type = ResolveTypeName(member.Substring(0, dot), el) ?? throw Error(el, "unknown type in x:Static " + member);
            string name = member.Substring(dot + 1);
            const BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
            var field = type.GetField(name, flags);
            if (field != null)
                return field.GetValue(null);
            var prop = type.GetProperty(name, flags);
            if (prop != null)
                return prop.GetValue(null);
            throw Error(el, "no static member " + member);
        }

        bool FindResource(string key, List<object> path, out object value)
        {
            for (int i = path.Count - 1; i >= 0; i--)
            {
                switch (path[i])
                {
                    case VisualElement ve when ve.HasResources && ve.Resources.TryGetValue(key, out value):
                        return true;
                    case ResourceDictionary rd when rd.TryGetValue(key, out value):
                        return true;
                    case Application app when app.Resources.TryGetValue(key, out value):
                        return true;
                }
            }
            value = null;
            return Application.Current != null && Application.Current.Resources.TryGetValue(key, out value);
        }

        static PropertyInfo ContentProperty(Type type)
        {
            var attr = type.GetCustomAttribute<ContentPropertyAttribute>(true);
            return attr == null ? null : Reflect.Property(type, attr.Name);
        }

        static Type Primitive(string name)
        {
            switch (name)
            {
                case "String": return typeof(string);
                case "Double": return typeof(double);
                case "Int32": return typeof(int);
                case "Int64": return typeof(long);
                case "Boolean": return typeof(bool);
                case "Decimal": return typeof(decimal);
                default: return null;
            }
        }

        // "Button", "x:Double", "local:Foo" as seen from element 'el'
        Type ResolveTypeName(string name, XElement el)
        {
            name = name.Trim();
            int colon = name.IndexOf(':');
            var ns = colon < 0 ? el.GetDefaultNamespace() : el.GetNamespaceOfPrefix(name.Substring(0, colon));
            return ResolveType(XName.Get(colon < 0 ? name : name.Substring(colon + 1), ns?.NamespaceName ?? ""));
        }

        Type ResolveType(XName name)
        {
            string ns = name.NamespaceName;
            if (ns == XNs)
                return Primitive(name.LocalName);
            if (ns == FormsNs || ns == "")
                return typeof(Element).Assembly.GetType("Xamarin.Forms." + name.LocalName);
            if (!ns.StartsWith("clr-namespace:"))
                return null;
            string clr = ns.Substring("clr-namespace:".Length);
            int semi = clr.IndexOf(';');
            if (semi >= 0)
                clr = clr.Substring(0, semi);
            string full = clr.Trim() + "." + name.LocalName;
            foreach (var asm in _assemblies.Concat(AppDomain.CurrentDomain.GetAssemblies()))
            {
                var t = asm.GetType(full);
                if (t != null)
                    return t;
            }
            return null;
        }

        XamlParseException Error(XElement el, string message)
        {
            var line = (IXmlLineInfo)el;
            return new XamlParseException(_callingType.FullName + ".xaml" + (line.HasLineInfo() ? " line " + line.LineNumber : "") + ": " + message);
        }

        sealed class Dropped
        {
            public static readonly Dropped Value = new Dropped();
        }

        sealed class DynamicResourceRef
        {
            public DynamicResourceRef(string key) { Key = key; }
            public string Key { get; }
        }

        /// <summary>
        /// Markup extensions get a provider whose GetService returns null for every service type,
        /// so one that asks for IProvideValueTarget or IXamlTypeResolver receives null here, while
        /// the Xamarin.Forms loader supplies those services.
        /// </summary>
        sealed class NoServices : IServiceProvider
        {
            public static readonly NoServices Instance = new NoServices();
            public object GetService(Type serviceType) => null;
        }
    }
}
