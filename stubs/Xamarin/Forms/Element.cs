// Stand-in for Xamarin.Forms (element tree, names, resources, styles, templates), written for the
// CyriRel project.
// Host-facing: Element.LogicalChildren / Descendants() walk the tree, Element.StyleId holds the
// x:Name, NameScopeExtensions.FindByName<T>(element, name) finds a named element of a XAML page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    public class Element : BindableObject
    {
        Element _parent;
        List<(BindableProperty Property, string Key)> _dynamic;
        Dictionary<BindableProperty, object> _dynamicApplied;
        internal Dictionary<string, object> NameScope;

        // The x:Name the element has in its XAML.
        public string StyleId { get; set; }

        public Element Parent
        {
            get => _parent;
            set
            {
                if (_parent == value)
                    return;
                _parent = value;
                InheritBindingContext(value?.BindingContext);
                RefreshDynamicResources();
            }
        }

        // The elements directly below this one (content, children, header, toolbar items, gestures, spans).
        public virtual IEnumerable<Element> LogicalChildren => Enumerable.Empty<Element>();

        public IEnumerable<Element> Descendants()
        {
            foreach (var child in LogicalChildren)
            {
                yield return child;
                foreach (var d in child.Descendants())
                    yield return d;
            }
        }

        internal override void PropagateBindingContext(object value)
        {
            foreach (var child in LogicalChildren)
                child.InheritBindingContext(value);
        }

        // Parents a single child held in 'field' (Content, View, Header...).
        private protected void SetChild<T>(ref T field, T value, string name) where T : class
        {
            if (ReferenceEquals(field, value))
                return;
            if (field is Element old)
                old.Parent = null;
            field = value;
            if (value is Element e)
                e.Parent = this;
            OnPropertyChanged(name);
        }

        public void SetDynamicResource(BindableProperty property, string key)
        {
            _dynamic = _dynamic ?? new List<(BindableProperty, string)>();
            _dynamic.RemoveAll(d => d.Property == property);
            _dynamic.Add((property, key));
            _dynamicApplied?.Remove(property);
            ApplyDynamicResource(property, key);
        }

        internal void RefreshDynamicResources()
        {
            if (_dynamic != null)
                foreach (var (property, key) in _dynamic.ToList())
                    ApplyDynamicResource(property, key);
            foreach (var child in LogicalChildren)
                child.RefreshDynamicResources();
        }

        // Sets the property when the resource is found and differs from what was set last time.
        void ApplyDynamicResource(BindableProperty property, string key)
        {
            if (!TryFindResource(key, out var value))
                return;
            _dynamicApplied = _dynamicApplied ?? new Dictionary<BindableProperty, object>();
            if (_dynamicApplied.TryGetValue(property, out var last) && Equals(last, value))
                return;
            _dynamicApplied[property] = value;
            // Sets the value through the public CLR property of the same name, and only when that
            // property exists, is writable and the value converts. Xamarin.Forms sets the
            // BindableProperty itself, so a property with no CLR wrapper is never set here.
            var pi = Reflect.Property(GetType(), property.PropertyName);
            if (pi != null && pi.CanWrite && TypeConversion.TryConvert(value, pi.PropertyType, out var converted))
                pi.SetValue(this, converted);
        }

        // Resources of this element and its parents, then of the application.
        internal bool TryFindResource(string key, out object value)
        {
            // Only each element's own Resources are searched, not their merged dictionaries, which
            // Xamarin.Forms also searches. The application is reached through Application.Current,
            // not as the main page's parent.
            for (Element e = this; e != null; e = e.Parent)
                if (e is VisualElement ve && ve.HasResources && ve.Resources.TryGetValue(key, out value))
                    return true;
            value = null;
            return Application.Current != null && Application.Current.Resources.TryGetValue(key, out value);
        }
    }

    // A child list that parents what is added to it.
    public class ElementCollection<T> : Collection<T> where T : class
    {
        readonly Element _owner;

        internal ElementCollection(Element owner) { _owner = owner; }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (item is Element e)
                e.Parent = _owner;
        }

        protected override void SetItem(int index, T item)
        {
            if (this[index] is Element old)
                old.Parent = null;
            base.SetItem(index, item);
            if (item is Element e)
                e.Parent = _owner;
        }

        protected override void RemoveItem(int index)
        {
            if (this[index] is Element old)
                old.Parent = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
                if (item is Element e)
                    e.Parent = null;
            base.ClearItems();
        }
    }

    public static class NameScopeExtensions
    {
        public static T FindByName<T>(this Element element, string name)
        {
            // The first element up the parent chain that has a name scope decides. A name that is
            // missing there, or that names an object that is not a T, gives default, where
            // Xamarin.Forms throws InvalidCastException for the wrong type.
            for (Element e = element; e != null; e = e.Parent)
                if (e.NameScope != null)
                    return e.NameScope.TryGetValue(name, out var o) && o is T t ? t : default;
            return default;
        }
    }

    public class ResourceDictionary : IEnumerable<KeyValuePair<string, object>>
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public object this[string key]
        {
            get => _values.TryGetValue(key, out var v) ? v : throw new KeyNotFoundException("The resource '" + key + "' is not present in the dictionary.");
            set
            {
                _values[key] = value;
                Application.RefreshDynamicResources();
            }
        }

        public int Count => _values.Count;
        public IEnumerable<string> Keys => _values.Keys;

        public void Add(string key, object value)
        {
            _values.Add(key, value);
            Application.RefreshDynamicResources();
        }

        // A style without a key (implicit style): kept under its target type's name, not applied.
        public void Add(Style implicitStyle) => Add(implicitStyle.TargetType?.FullName ?? "", implicitStyle);

        public bool ContainsKey(string key) => _values.ContainsKey(key);
        public bool TryGetValue(string key, out object value) => _values.TryGetValue(key, out value);
        public bool Remove(string key) => _values.Remove(key);

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    [ContentProperty(nameof(Setters))]
    public class Style
    {
        public Style() { }
        public Style(Type targetType) { TargetType = targetType; }

        public Type TargetType { get; set; }
        public bool ApplyToDerivedTypes { get; set; }
        public IList<Setter> Setters { get; } = new List<Setter>();

        // Sets each setter's property that the target has; the others are skipped as the
        // real Forms stores them unused.
        internal void ApplyTo(BindableObject target)
        {
            foreach (var setter in Setters)
            {
                if (setter.Property == null || setter.Value == null)
                    continue;
                var pi = Reflect.Property(target.GetType(), setter.Property.PropertyName);
                if (pi != null && pi.CanWrite && TypeConversion.TryConvert(setter.Value, pi.PropertyType, out var v))
                    pi.SetValue(target, v);
            }
        }
    }

    public class Setter
    {
        public BindableProperty Property { get; set; }
        public object Value { get; set; }
    }

    public class DataTemplate
    {
        readonly Func<object> _loadTemplate;

        public DataTemplate(Func<object> loadTemplate) { _loadTemplate = loadTemplate; }

        public object CreateContent() => _loadTemplate();
    }

    public abstract class Cell : Element
    {
    }

    [ContentProperty(nameof(View))]
    public class ViewCell : Cell
    {
        View _view;

        public View View { get => _view; set => SetChild(ref _view, value, nameof(View)); }

        public override IEnumerable<Element> LogicalChildren => _view == null ? Enumerable.Empty<Element>() : new Element[] { _view };
    }
}
