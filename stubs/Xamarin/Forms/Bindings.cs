// Stand-in for Xamarin.Forms (bindable objects, bindings, commands), written for the CyriRel project.
// A BindableProperty only names a CLR property; the value lives in that property. Bindings follow
// INotifyPropertyChanged of their source objects; TwoWay bindings write back when the target
// raises PropertyChanged (the controls a user edits raise it).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Xamarin.Forms
{
    /// <summary>
    /// Each BindableObject keeps one BindingExpression per target property name. Setting or
    /// inheriting BindingContext re-applies every one of them. Each Apply drops its old
    /// subscriptions and subscribes again to every INotifyPropertyChanged object read along the
    /// path, so a later change to any watched property re-runs Apply.
    /// </summary>
    public enum BindingMode { Default, TwoWay, OneWay, OneWayToSource, OneTime }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public interface IDispatcher
    {
        void BeginInvokeOnMainThread(Action action);
    }

    // Marks a control property whose bindings are TwoWay by default (what the user edits).
    [AttributeUsage(AttributeTargets.Property)]
    internal sealed class TwoWayAttribute : Attribute { }

    public sealed class BindableProperty
    {
        static readonly Dictionary<(Type, string), BindableProperty> All = new Dictionary<(Type, string), BindableProperty>();

        BindableProperty(Type declaringType, string propertyName)
        {
            DeclaringType = declaringType;
            PropertyName = propertyName;
        }

        public string PropertyName { get; }
        public Type DeclaringType { get; }

        internal static BindableProperty For(Type type, string name)
        {
            lock (All)
            {
                if (!All.TryGetValue((type, name), out var p))
                    All[(type, name)] = p = new BindableProperty(type, name);
                return p;
            }
        }
    }

    public class BindableObject : INotifyPropertyChanged
    {
        object _context;
        bool _contextSet;
        Dictionary<string, BindingExpression> _bindings;
        internal readonly Dictionary<string, object> Attached = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        public object BindingContext
        {
            get => _context;
            set
            {
                _contextSet = true;
                SetContext(value);
            }
        }

        public IDispatcher Dispatcher => Device.MainDispatcher;

        internal void InheritBindingContext(object value)
        {
            if (!_contextSet)
                SetContext(value);
        }

        void SetContext(object value)
        {
            if (ReferenceEquals(_context, value))
                return;
            _context = value;
            if (_bindings != null)
                foreach (var b in _bindings.Values.ToList())
                    b.Apply();
            PropagateBindingContext(value);
            OnPropertyChanged(nameof(BindingContext));
        }

        internal virtual void PropagateBindingContext(object value) { }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private protected bool Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            OnPropertyChanged(name);
            return true;
        }

        public void SetBinding(BindableProperty targetProperty, BindingBase binding)
        {
            _bindings = _bindings ?? new Dictionary<string, BindingExpression>();
            if (_bindings.TryGetValue(targetProperty.PropertyName, out var old))
                old.Detach();
            var expr = new BindingExpression(this, targetProperty.PropertyName, binding);
            _bindings[targetProperty.PropertyName] = expr;
            expr.Apply();
        }
    }

    public static class BindableObjectExtensions
    {
        public static void SetBinding(this BindableObject self, BindableProperty targetProperty, string path,
            BindingMode mode = BindingMode.Default, IValueConverter converter = null, string stringFormat = null)
        {
            self.SetBinding(targetProperty, new Binding(path, mode, converter, null, stringFormat));
        }
    }

    public abstract class BindingBase
    {
        public BindingMode Mode { get; set; }
        public string StringFormat { get; set; }

        // The value this binding gives for a source; 'watch' is told each (object, property) read.
        internal abstract bool TryEvaluate(object context, Type targetType, Action<object, string> watch, out object value);

        // Used by Picker.ItemDisplayBinding.
        internal string DisplayText(object item)
        {
            return TryEvaluate(item, typeof(string), null, out var v) ? v?.ToString() : item?.ToString();
        }
    }

    public class Binding : BindingBase
    {
        public Binding() { }

        public Binding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null,
            object converterParameter = null, string stringFormat = null, object source = null)
        {
            Path = path;
            Mode = mode;
            Converter = converter;
            ConverterParameter = converterParameter;
            StringFormat = stringFormat;
            Source = source;
        }

        public string Path { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public object Source { get; set; }

        internal override bool TryEvaluate(object context, Type targetType, Action<object, string> watch, out object value)
        {
            value = null;
            if (!Resolve(Source ?? context, watch, out var owner, out var prop, out value))
                return false;
            if (Converter != null)
                value = Converter.Convert(value, targetType, ConverterParameter, CultureInfo.CurrentUICulture);
            if (StringFormat != null)
                value = string.Format(StringFormat, value);
            return true;
        }

        // Walks Path from source; owner/prop are the last object and property on the path.
        internal bool Resolve(object source, Action<object, string> watch, out object owner, out PropertyInfo prop, out object value)
        {
            owner = null;
            prop = null;
            value = source;
            if (source == null)
                return false;
            if (string.IsNullOrWhiteSpace(Path) || Path.Trim() == ".")
                return true;
            // The path is split only on '.' and each part must name a CLR property. Indexer steps
            // such as Items[0], which Xamarin paths accept, find no property here, and the binding
            // gives no value.
            foreach (var part in Path.Trim().Split('.'))
            {
                if (value == null)
                    return false;
                watch?.Invoke(value, part);
                var pi = Reflect.Property(value.GetType(), part);
                if (pi == null)
                    return false;
                owner = value;
                prop = pi;
                value = pi.GetValue(value);
            }
            return true;
        }
    }

    [ContentProperty(nameof(Bindings))]
    public class MultiBinding : BindingBase
    {
        public IList<BindingBase> Bindings { get; } = new List<BindingBase>();

        internal override bool TryEvaluate(object context, Type targetType, Action<object, string> watch, out object value)
        {
            var values = new object[Bindings.Count];
            for (int i = 0; i < values.Length; i++)
                if (!Bindings[i].TryEvaluate(context, typeof(object), watch, out values[i]))
                    values[i] = null;
            // With no StringFormat the values are joined with single spaces, so "Ann" and an
            // unresolved null give "Ann ". Xamarin's MultiBinding also has a Converter property
            // taking an IMultiValueConverter; this one has none.
            value = StringFormat != null ? string.Format(StringFormat, values) : string.Join(" ", values);
            return true;
        }
    }

    // One binding applied to one target property.
    internal sealed class BindingExpression
    {
        readonly BindableObject _target;
        readonly PropertyInfo _targetProp;
        readonly BindingBase _binding;
        readonly BindingMode _mode;
        readonly List<(INotifyPropertyChanged Source, string Name)> _watched = new List<(INotifyPropertyChanged, string)>();
        bool _updating;

        public BindingExpression(BindableObject target, string propertyName, BindingBase binding)
        {
            _target = target;
            _binding = binding;
            _targetProp = Reflect.Property(target.GetType(), propertyName);
            _mode = binding.Mode;
            // Default resolves from a [TwoWay] attribute on the target CLR property, otherwise
            // OneWay. Xamarin takes it from the defaultBindingMode given to
            // BindableProperty.Create.
            if (_mode == BindingMode.Default)
                _mode = _targetProp != null && Attribute.IsDefined(_targetProp, typeof(TwoWayAttribute)) ? BindingMode.TwoWay : BindingMode.OneWay;
            if (_binding is Binding && (_mode == BindingMode.TwoWay || _mode == BindingMode.OneWayToSource))
                _target.PropertyChanged += OnTargetChanged;
        }

        public void Detach()
        {
            Unwatch();
            _target.PropertyChanged -= OnTargetChanged;
        }

        public void Apply()
        {
            Unwatch();
            if (_targetProp == null || !_targetProp.CanWrite)
                return;
            if (_target.BindingContext == null && !(_binding is Binding b && b.Source != null))
                return;
            if (_mode == BindingMode.OneWayToSource)
            {
                WriteBack();
                return;
            }
            Action<object, string> watch = _mode == BindingMode.OneTime ? (Action<object, string>)null : Watch;
            if (!_binding.TryEvaluate(_target.BindingContext, _targetProp.PropertyType, watch, out var value))
                return;
            if (!TypeConversion.TryConvert(value, _targetProp.PropertyType, out var converted))
                return;
            _updating = true;
            try { _targetProp.SetValue(_target, converted); }
            finally { _updating = false; }
            // a value the control changed while taking it (a picker item not in its list) goes back, as in Xamarin
            if (_mode == BindingMode.TwoWay && !Equals(_targetProp.GetValue(_target), converted))
                WriteBack();
        }

        void Watch(object source, string name)
        {
            if (source is INotifyPropertyChanged npc)
            {
                if (!_watched.Any(w => ReferenceEquals(w.Source, npc)))
                    npc.PropertyChanged += OnSourceChanged;
                _watched.Add((npc, name));
            }
        }

        void Unwatch()
        {
            foreach (var s in _watched.Select(w => w.Source).Distinct())
                s.PropertyChanged -= OnSourceChanged;
            _watched.Clear();
        }

        void OnSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_updating)
                return;
            if (string.IsNullOrEmpty(e.PropertyName) || _watched.Any(w => ReferenceEquals(w.Source, sender) && w.Name == e.PropertyName))
                Apply();
        }

        void OnTargetChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!_updating && e.PropertyName == _targetProp?.Name)
                WriteBack();
        }

        void WriteBack()
        {
            var b = (Binding)_binding;
            if (!b.Resolve(b.Source ?? _target.BindingContext, null, out var owner, out var prop, out _) || prop == null || !prop.CanWrite)
                return;
            object value = _targetProp.GetValue(_target);
            if (b.Converter != null)
                value = b.Converter.ConvertBack(value, prop.PropertyType, b.ConverterParameter, CultureInfo.CurrentUICulture);
            if (!TypeConversion.TryConvert(value, prop.PropertyType, out var converted))
                return;
            _updating = true;
            try { prop.SetValue(owner, converted); }
            finally { _updating = false; }
        }
    }

    public sealed class Command : ICommand
    {
        readonly Action<object> _execute;

        public Command(Action execute)
        {
            if (execute == null)
                throw new ArgumentNullException(nameof(execute));
            _execute = _ => execute();
        }

        public Command(Action<object> execute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        /// <summary>
        /// Handlers added to CanExecuteChanged are dropped, and CanExecute always returns true.
        /// Xamarin's Command accepts an optional canExecute delegate and raises this event from
        /// ChangeCanExecute.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute(parameter);
    }
}
