// Stand-in for Xamarin.Forms (views and layouts), written for the CyriRel project.
// Nothing is drawn: a view keeps its values, raises the events the real control raises, and
// offers the host (stubs/Phone, tests) a way to do what a user does:
//   Button.SendClicked()                  tap a button (Command, then Clicked)
//   ToolbarItem.Activate()                tap a toolbar item (Command, then Clicked)
//   TapGestureRecognizer.SendTapped(view) tap a view that has that recognizer (Command, then Tapped)
//   VisualElement.Focus()                 focus an entry (Focused)
//   Entry/SearchBar .Text = "..."         type (TextChanged; a TwoWay binding writes back)
//   SearchBar.OnSearchButtonPressed()     the search key (SearchCommand, then SearchButtonPressed)
//   Picker.SelectedIndex = i              pick (SelectedItem follows, SelectedIndexChanged)
//   Switch.IsToggled, CheckBox.IsChecked, RadioButton.IsChecked = ...   (Toggled / CheckedChanged)
//   ListView.NotifyRowTapped(index)       tap a row (SelectedItem, ItemSelected, ItemTapped)
//   ListView.SendRefreshing()             pull to refresh (PullToRefreshCommand, Refreshing)
//   ListView.CreateCell(item)             the row a template makes for an item (BindingContext = item)
//   VisualElement.SetSize(w, h)           lay the element out at that size (OnSizeAllocated)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;

namespace Xamarin.Forms
{
    /// <summary>
    /// Imitates Xamarin.Forms views and layouts without drawing anything. Each view keeps its
    /// values in fields, and many setters go through the Element helpers Set and SetChild. Layouts,
    /// ContentView, ScrollView, Label, FormattedString and ListView list their children through
    /// LogicalChildren, which RadioButton walks to find its group mates. The host methods play the
    /// part of a user: where a command exists, they run it before raising the event that matches
    /// the action.
    /// </summary>
    public class VisualElement : Element
    {
        public static readonly BindableProperty StyleProperty = BindableProperty.For(typeof(VisualElement), nameof(Style));

        bool _isVisible = true;
        bool _isEnabled = true;
        Style _style;
        ResourceDictionary _resources;

        public bool IsVisible { get => _isVisible; set => Set(ref _isVisible, value); }
        public bool IsEnabled { get => _isEnabled; set => Set(ref _isEnabled, value); }
        public double WidthRequest { get; set; } = -1;
        public double HeightRequest { get; set; } = -1;
        public double Width { get; private set; } = -1;
        public double Height { get; private set; } = -1;
        public Color BackgroundColor { get; set; }
        public FlowDirection FlowDirection { get; set; }
        public double ScaleX { get; set; } = 1;
        public double ScaleY { get; set; } = 1;

        public Style Style
        {
            get => _style;
            set
            {
                _style = value;
                value?.ApplyTo(this);
            }
        }

        public ResourceDictionary Resources
        {
            get => _resources ?? (_resources = new ResourceDictionary());
            set
            {
                _resources = value;
                RefreshDynamicResources();
            }
        }

        internal bool HasResources => _resources != null;

        public event EventHandler<FocusEventArgs> Focused;

        // Host: the user puts the focus here.
        public bool Focus()
        {
            // Here Focused is raised and true is returned on every call, with no platform
            // involved. In Xamarin.Forms, Focus instead reports whether the platform actually took
            // the focus.
            Focused?.Invoke(this, new FocusEventArgs(this, true));
            return true;
        }

        // Host: lays the element out at this size.
        public void SetSize(double width, double height)
        {
            Width = width;
            Height = height;
            OnSizeAllocated(width, height);
        }

        protected virtual void OnSizeAllocated(double width, double height) { }
    }

    public interface IGestureRecognizer { }

    public class GestureRecognizer : Element, IGestureRecognizer { }

    public sealed class TapGestureRecognizer : GestureRecognizer
    {
        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }
        public int NumberOfTapsRequired { get; set; } = 1;

        public event EventHandler Tapped;

        // Host: the user taps 'sender', the view this recognizer is on.
        public void SendTapped(View sender)
        {
            if (Command != null && Command.CanExecute(CommandParameter))
                Command.Execute(CommandParameter);
            Tapped?.Invoke(sender, new TappedEventArgs(CommandParameter));
        }
    }

    public class View : VisualElement
    {
        ElementCollection<IGestureRecognizer> _gestures;

        public LayoutOptions HorizontalOptions { get; set; } = LayoutOptions.Fill;
        public LayoutOptions VerticalOptions { get; set; } = LayoutOptions.Fill;
        public Thickness Margin { get; set; }

        public IList<IGestureRecognizer> GestureRecognizers => _gestures ?? (_gestures = new ElementCollection<IGestureRecognizer>(this));

        public override IEnumerable<Element> LogicalChildren => _gestures?.OfType<Element>() ?? Enumerable.Empty<Element>();
    }

    public abstract class Layout : View
    {
        public Thickness Padding { get; set; }
    }

    [ContentProperty(nameof(Children))]
    public abstract class Layout<T> : Layout where T : View
    {
        readonly ElementCollection<T> _children;

        private protected Layout() { _children = CreateChildren(); }

        private protected virtual ElementCollection<T> CreateChildren() => new ElementCollection<T>(this);

        public IList<T> Children => _children;

        public override IEnumerable<Element> LogicalChildren => base.LogicalChildren.Concat(_children);
    }

    public class StackLayout : Layout<View>
    {
        public StackOrientation Orientation { get; set; }
        public double Spacing { get; set; } = 6;
    }

    public class AbsoluteLayout : Layout<View> { }

    public sealed class GridChildren : ElementCollection<View>
    {
        internal GridChildren(Grid owner) : base(owner) { }

        public void Add(View view, int left, int top)
        {
            Grid.SetColumn(view, left);
            Grid.SetRow(view, top);
            Add(view);
        }
    }

    public class Grid : Layout<View>
    {
        public IList<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
        public IList<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
        public double RowSpacing { get; set; } = 6;
        public double ColumnSpacing { get; set; } = 6;

        public new GridChildren Children => (GridChildren)base.Children;

        private protected override ElementCollection<View> CreateChildren() => new GridChildren(this);

        public static void SetRow(BindableObject bindable, int value) => bindable.Attached["Grid.Row"] = value;
        public static void SetColumn(BindableObject bindable, int value) => bindable.Attached["Grid.Column"] = value;
        public static void SetRowSpan(BindableObject bindable, int value) => bindable.Attached["Grid.RowSpan"] = value;
        public static void SetColumnSpan(BindableObject bindable, int value) => bindable.Attached["Grid.ColumnSpan"] = value;
        public static int GetRow(BindableObject bindable) => Get(bindable, "Grid.Row", 0);
        public static int GetColumn(BindableObject bindable) => Get(bindable, "Grid.Column", 0);
        public static int GetRowSpan(BindableObject bindable) => Get(bindable, "Grid.RowSpan", 1);
        public static int GetColumnSpan(BindableObject bindable) => Get(bindable, "Grid.ColumnSpan", 1);

        static int Get(BindableObject bindable, string key, int fallback) =>
            bindable.Attached.TryGetValue(key, out var v) ? (int)v : fallback;
    }

    [ContentProperty(nameof(Content))]
    public class ContentView : Layout
    {
        View _content;

        public View Content { get => _content; set => SetChild(ref _content, value, nameof(Content)); }

        public override IEnumerable<Element> LogicalChildren =>
            _content == null ? base.LogicalChildren : base.LogicalChildren.Append(_content);
    }

    public class Frame : ContentView
    {
        public Color BorderColor { get; set; }
        public bool HasShadow { get; set; } = true;
    }

    [ContentProperty(nameof(Content))]
    public class ScrollView : Layout
    {
        View _content;

        public View Content { get => _content; set => SetChild(ref _content, value, nameof(Content)); }
        public ScrollOrientation Orientation { get; set; }

        public override IEnumerable<Element> LogicalChildren =>
            _content == null ? base.LogicalChildren : base.LogicalChildren.Append(_content);
    }

    [ContentProperty(nameof(Text))]
    public class Label : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.For(typeof(Label), nameof(Text));
        public static readonly BindableProperty FontSizeProperty = BindableProperty.For(typeof(Label), nameof(FontSize));

        string _text;
        FormattedString _formattedText;

        public string Text { get => _text; set => Set(ref _text, value); }
        public FormattedString FormattedText { get => _formattedText; set => SetChild(ref _formattedText, value, nameof(FormattedText)); }
        public Color TextColor { get; set; }
        public double FontSize { get; set; } = 14;
        public FontAttributes FontAttributes { get; set; }
        public LineBreakMode LineBreakMode { get; set; } = LineBreakMode.WordWrap;
        public TextAlignment VerticalTextAlignment { get; set; }

        public override IEnumerable<Element> LogicalChildren =>
            _formattedText == null ? base.LogicalChildren : base.LogicalChildren.Append(_formattedText);
    }

    [ContentProperty(nameof(Spans))]
    public class FormattedString : Element
    {
        readonly ElementCollection<Span> _spans;

        public FormattedString() { _spans = new ElementCollection<Span>(this); }

        public IList<Span> Spans => _spans;

        public override IEnumerable<Element> LogicalChildren => _spans;

        public override string ToString() => string.Concat(_spans.Select(s => s.Text));
    }

    [ContentProperty(nameof(Text))]
    public class Span : Element
    {
        string _text;

        public string Text { get => _text; set => Set(ref _text, value); }
        public Color TextColor { get; set; }
        public double FontSize { get; set; } = 14;
        public FontAttributes FontAttributes { get; set; }
    }

    public class Image : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.For(typeof(Image), nameof(Source));

        ImageSource _source;

        public ImageSource Source { get => _source; set => Set(ref _source, value); }
        public Aspect Aspect { get; set; }
    }

    public class Button : View
    {
        string _text;

        public string Text { get => _text; set => Set(ref _text, value); }
        public Color TextColor { get; set; }
        public double FontSize { get; set; } = 14;
        public FontAttributes FontAttributes { get; set; }
        public Color BorderColor { get; set; }
        public ImageSource ImageSource { get; set; }
        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }

        public event EventHandler Clicked;

        // Host: the user taps the button. Nothing happens when it is disabled.
        public void SendClicked()
        {
            if (!IsEnabled || (Command != null && !Command.CanExecute(CommandParameter)))
                return;
            Command?.Execute(CommandParameter);
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public class InputView : View
    {
        string _text;

        [TwoWay]
        public string Text
        {
            get => _text;
            set
            {
                string old = _text;
                if (Set(ref _text, value))
                    TextChanged?.Invoke(this, new TextChangedEventArgs(old, value));
            }
        }

        public Keyboard Keyboard { get; set; } = Keyboard.Default;
        public bool IsReadOnly { get; set; }
        public string Placeholder { get; set; }
        public Color TextColor { get; set; }
        public double FontSize { get; set; } = 14;
        public FontAttributes FontAttributes { get; set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;
    }

    public class Entry : InputView
    {
        public bool IsPassword { get; set; }
        public int CursorPosition { get; set; }
        public int SelectionLength { get; set; }
    }

    public class SearchBar : InputView
    {
        public ICommand SearchCommand { get; set; }
        public object SearchCommandParameter { get; set; }

        public event EventHandler SearchButtonPressed;

        // Host: the user presses the search key.
        public void OnSearchButtonPressed()
        {
            if (SearchCommand != null && SearchCommand.CanExecute(SearchCommandParameter))
                SearchCommand.Execute(SearchCommandParameter);
            SearchButtonPressed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Picker : View
    {
        readonly ObservableCollection<string> _items = new ObservableCollection<string>();
        IList _itemsSource;
        BindingBase _itemDisplayBinding;
        int _selectedIndex = -1;
        object _selectedItem;
        string _title;
        bool _resetting;

        public Picker()
        {
            _items.CollectionChanged += (s, e) =>
            {
                if (!_resetting)
                    ClampSelection();
            };
        }

        public string Title { get => _title; set => Set(ref _title, value); }
        public Color TextColor { get; set; }
        public double FontSize { get; set; } = 14;
        public FontAttributes FontAttributes { get; set; }

        // The texts shown, one per item.
        public IList<string> Items => _items;

        public IList ItemsSource
        {
            get => _itemsSource;
            set
            {
                if (ReferenceEquals(_itemsSource, value))
                    return;
                if (_itemsSource is INotifyCollectionChanged oldIncc)
                    oldIncc.CollectionChanged -= OnItemsSourceChanged;
                _itemsSource = value;
                if (value is INotifyCollectionChanged incc)
                    incc.CollectionChanged += OnItemsSourceChanged;
                OnPropertyChanged();
                if (value == null)
                    _items.Clear();
                ResetItems(false);
            }
        }

        public BindingBase ItemDisplayBinding
        {
            get => _itemDisplayBinding;
            set
            {
                _itemDisplayBinding = value;
                ResetItems(false);
            }
        }

        [TwoWay]
        public int SelectedIndex
        {
            get => _selectedIndex;
            set
            {
                value = Math.Max(-1, Math.Min(value, _items.Count - 1));
                if (!Set(ref _selectedIndex, value))
                    return;
                UpdateSelectedItem();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        [TwoWay]
        public object SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (Set(ref _selectedItem, value))
                    SelectedIndex = _itemsSource != null ? _itemsSource.IndexOf(value) : _items.IndexOf(value as string);
            }
        }

        public event EventHandler SelectedIndexChanged;

        void OnItemsSourceChanged(object sender, NotifyCollectionChangedEventArgs e) => ResetItems(true);

        // Rebuilds Items from ItemsSource. A new ItemsSource (or display binding) clears the
        // selection as the real Picker does; a change inside the same collection keeps it.
        void ResetItems(bool keepSelection)
        {
            if (_itemsSource == null)
                return;
            _resetting = keepSelection;
            try
            {
                _items.Clear();
                foreach (var item in _itemsSource)
                    _items.Add(_itemDisplayBinding != null ? _itemDisplayBinding.DisplayText(item) : item?.ToString());
            }
            finally { _resetting = false; }
            ClampSelection();
        }

        void ClampSelection()
        {
            int old = _selectedIndex;
            SelectedIndex = _selectedIndex;
            if (old == _selectedIndex)
                UpdateSelectedItem();
        }

        void UpdateSelectedItem()
        {
            object item = null;
            if (_selectedIndex >= 0)
                item = _itemsSource != null ? _itemsSource[_selectedIndex] : _items[_selectedIndex];
            Set(ref _selectedItem, item, nameof(SelectedItem));
        }
    }

    public class DatePicker : View
    {
        DateTime _date = DateTime.Today;

        [TwoWay]
        public DateTime Date { get => _date; set => Set(ref _date, value); }
        public string Format { get; set; } = "d";
        public Color TextColor { get; set; }
        public double FontSize { get; set; } = 14;
    }

    public class TimePicker : View
    {
        TimeSpan _time;

        [TwoWay]
        public TimeSpan Time { get => _time; set => Set(ref _time, value); }
        public string Format { get; set; } = "t";
        public Color TextColor { get; set; }
        public double FontSize { get; set; } = 14;
    }

    public class Switch : View
    {
        public static readonly BindableProperty IsToggledProperty = BindableProperty.For(typeof(Switch), nameof(IsToggled));

        bool _isToggled;

        [TwoWay]
        public bool IsToggled
        {
            get => _isToggled;
            set
            {
                if (Set(ref _isToggled, value))
                    Toggled?.Invoke(this, new ToggledEventArgs(value));
            }
        }

        public Color OnColor { get; set; }
        public Color ThumbColor { get; set; }

        public event EventHandler<ToggledEventArgs> Toggled;
    }

    public class CheckBox : View
    {
        bool _isChecked;

        [TwoWay]
        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (Set(ref _isChecked, value))
                    CheckedChanged?.Invoke(this, new CheckedChangedEventArgs(value));
            }
        }

        public event EventHandler<CheckedChangedEventArgs> CheckedChanged;
    }

    public class RadioButton : View
    {
        bool _isChecked;

        // Checking one unchecks the others of its group: the same GroupName on the page, or
        // (without a GroupName) the same parent.
        [TwoWay]
        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (!Set(ref _isChecked, value))
                    return;
                if (value)
                    foreach (var other in GroupMates())
                        other.IsChecked = false;
                CheckedChanged?.Invoke(this, new CheckedChangedEventArgs(value));
            }
        }

        public object Value { get; set; }
        public string GroupName { get; set; }
        public object Content { get; set; }
        public Color TextColor { get; set; }
        public double FontSize { get; set; } = 14;

        public event EventHandler<CheckedChangedEventArgs> CheckedChanged;

        IEnumerable<RadioButton> GroupMates()
        {
            if (string.IsNullOrEmpty(GroupName))
                return Parent == null ? Enumerable.Empty<RadioButton>()
                    : Parent.LogicalChildren.OfType<RadioButton>().Where(r => r != this && string.IsNullOrEmpty(r.GroupName)).ToList();
            Element root = this;
            while (root.Parent != null)
                root = root.Parent;
            return root.Descendants().OfType<RadioButton>().Where(r => r != this && r.GroupName == GroupName).ToList();
        }
    }

    public class ActivityIndicator : View
    {
        bool _isRunning;

        public bool IsRunning { get => _isRunning; set => Set(ref _isRunning, value); }
    }

    public class ListView : View
    {
        IEnumerable _itemsSource;
        object _header;
        object _selectedItem;
        bool _isRefreshing;

        public IEnumerable ItemsSource { get => _itemsSource; set => Set(ref _itemsSource, value); }
        public DataTemplate ItemTemplate { get; set; }
        public object Header { get => _header; set => SetChild(ref _header, value, nameof(Header)); }
        public bool HasUnevenRows { get; set; }
        public int RowHeight { get; set; } = -1;
        public bool IsPullToRefreshEnabled { get; set; }
        public ICommand PullToRefreshCommand { get; set; }

        [TwoWay]
        public bool IsRefreshing { get => _isRefreshing; set => Set(ref _isRefreshing, value); }

        [TwoWay]
        public object SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (Set(ref _selectedItem, value))
                    ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(value, IndexOf(value)));
            }
        }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;
        public event EventHandler Refreshing;

        public void EndRefresh() => IsRefreshing = false;

        public override IEnumerable<Element> LogicalChildren =>
            _header is Element h ? base.LogicalChildren.Append(h) : base.LogicalChildren;

        // Host: the row (cell) the ItemTemplate makes for an item, bound to the item. Without a
        // template the row is a Label showing item.ToString().
        public Cell CreateCell(object item)
        {
            // Without an ItemTemplate, this stub wraps a Label in a ViewCell. In Xamarin.Forms,
            // the default row is instead a TextCell showing item.ToString().
            object content = ItemTemplate?.CreateContent() ?? new Label { Text = item?.ToString() };
            var cell = content as Cell ?? new ViewCell { View = (View)content };
            cell.BindingContext = item;
            cell.Parent = this;
            return cell;
        }

        // Host: the user taps the row at 'index' of ItemsSource.
        public void NotifyRowTapped(int index)
        {
            object item = _itemsSource.Cast<object>().ElementAt(index);
            SelectedItem = item;
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(null, item, index));
        }

        // Host: the user pulls the list down to refresh it (only when IsPullToRefreshEnabled).
        public void SendRefreshing()
        {
            if (!IsPullToRefreshEnabled)
                return;
            IsRefreshing = true;
            // Here the refresh command runs first, and only when CanExecute allows it, with
            // Refreshing raised afterwards. Xamarin.Forms raises Refreshing before it executes its
            // refresh command.
            if (PullToRefreshCommand != null && PullToRefreshCommand.CanExecute(null))
                PullToRefreshCommand.Execute(null);
            Refreshing?.Invoke(this, EventArgs.Empty);
        }

        int IndexOf(object item)
        {
            int i = 0;
            if (_itemsSource != null)
                foreach (var x in _itemsSource)
                {
                    if (Equals(x, item))
                        return i;
                    i++;
                }
            return -1;
        }
    }

    public abstract class WebViewSource { }

    public class HtmlWebViewSource : WebViewSource
    {
        public string Html { get; set; }
    }

    public class WebView : View
    {
        public WebViewSource Source { get; set; }
    }

    public class ToolbarItem : Element
    {
        string _text;

        public string Text { get => _text; set => Set(ref _text, value); }
        public string Name { get; set; }
        public ToolbarItemOrder Order { get; set; }
        public int Priority { get; set; }
        public ImageSource IconImageSource { get; set; }
        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }

        public event EventHandler Clicked;

        // Host: the user taps the toolbar item.
        public void Activate()
        {
            if (Command != null && !Command.CanExecute(CommandParameter))
                return;
            Command?.Execute(CommandParameter);
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
