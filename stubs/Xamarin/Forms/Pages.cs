// Stand-in for Xamarin.Forms (pages, navigation, application, Device, DependencyService),
// written for the CyriRel project.
// Host-facing:
//   Application.SendStart()            the platform starts the app: OnStart, then the main page appears
//   Application.Current.MainPage       NavigationPage: CurrentPage, NavigationStack
//   Page.AlertHandler                  answers DisplayAlert: (title, message, accept, cancel) -> Task<bool>;
//                                      accept is null for the one-button form; the default prints to the
//                                      console and answers false (the cancel button)
//   Page.SendBackButtonPressed()       the phone's back key (a page's OnBackButtonPressed may keep it;
//                                      otherwise the NavigationPage pops); Navigation.PopAsync() is the
//                                      back arrow of the navigation bar
//   Page.SendAppearing()/SendDisappearing()   called by navigation; OnAppearing runs when a page
//                                      becomes the shown one (pushed, popped back to, made MainPage)
//   Device.BeginInvokeOnMainThread     posts to the SynchronizationContext current when the Application
//                                      was created, or runs at once when there was none
//   DependencyService.RegisterSingleton(instance)   a ready-made service (device stand-ins)
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public interface INavigation
    {
        IReadOnlyList<Page> NavigationStack { get; }
        Task PushAsync(Page page);
        Task PushAsync(Page page, bool animated);
        Task<Page> PopAsync();
        Task<Page> PopAsync(bool animated);
    }

    public class Page : VisualElement
    {
        public static Func<string, string, string, string, Task<bool>> AlertHandler { get; set; } = DefaultAlert;

        readonly ElementCollection<ToolbarItem> _toolbarItems;
        INavigation _navigation;
        string _title;
        bool _appeared;

        public Page() { _toolbarItems = new ElementCollection<ToolbarItem>(this); }

        public string Title { get => _title; set => Set(ref _title, value); }
        public ImageSource BackgroundImageSource { get; set; }
        public IList<ToolbarItem> ToolbarItems => _toolbarItems;

        // Works through the NavigationPage the page is in when it is used (as the real proxy does).
        public INavigation Navigation => _navigation ?? (_navigation = new NavigationProxy(this));

        public event EventHandler Appearing;
        public event EventHandler Disappearing;

        public override IEnumerable<Element> LogicalChildren => _toolbarItems;

        internal virtual Page ShownChild => null;

        protected virtual void OnAppearing() { }
        protected virtual void OnDisappearing() { }
        protected virtual bool OnBackButtonPressed() => false;

        public bool SendBackButtonPressed() => OnBackButtonPressed();

        public void SendAppearing()
        {
            if (_appeared)
                return;
            _appeared = true;
            OnAppearing();
            Appearing?.Invoke(this, EventArgs.Empty);
            ShownChild?.SendAppearing();
        }

        public void SendDisappearing()
        {
            if (!_appeared)
                return;
            _appeared = false;
            ShownChild?.SendDisappearing();
            OnDisappearing();
            Disappearing?.Invoke(this, EventArgs.Empty);
        }

        internal bool HasAppeared => _appeared;

        public Task DisplayAlert(string title, string message, string cancel) => AlertHandler(title, message, null, cancel);

        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel) => AlertHandler(title, message, accept, cancel);

        static Task<bool> DefaultAlert(string title, string message, string accept, string cancel)
        {
            Console.WriteLine("[alert] " + title + ": " + message + " [" + (accept == null ? "" : accept + " / ") + cancel + "] -> " + cancel);
            return Task.FromResult(false);
        }

        sealed class NavigationProxy : INavigation
        {
            readonly Page _page;

            public NavigationProxy(Page page) { _page = page; }

            NavigationPage Host
            {
                get
                {
                    for (Element e = _page; e != null; e = e.Parent)
                        if (e is NavigationPage np)
                            return np;
                    throw new InvalidOperationException("PushAsync is not supported globally, please use a NavigationPage.");
                }
            }

            public IReadOnlyList<Page> NavigationStack => Host.NavigationStack;
            public Task PushAsync(Page page) => Host.PushAsync(page);
            /// <summary>
            /// animated is ignored in these overloads. Each push and pop takes effect at once and
            /// returns an already completed task, where Xamarin.Forms can animate and completes the
            /// task afterwards.
            /// </summary>
            public Task PushAsync(Page page, bool animated) => Host.PushAsync(page);
            public Task<Page> PopAsync() => Host.PopAsync();
            public Task<Page> PopAsync(bool animated) => Host.PopAsync();
        }
    }

    [ContentProperty(nameof(Content))]
    public class ContentPage : Page
    {
        View _content;

        public View Content { get => _content; set => SetChild(ref _content, value, nameof(Content)); }

        public override IEnumerable<Element> LogicalChildren =>
            _content == null ? base.LogicalChildren : new Element[] { _content }.Concat(base.LogicalChildren);
    }

    public class NavigationPage : Page
    {
        readonly List<Page> _stack = new List<Page>();

        public NavigationPage() { }

        public NavigationPage(Page root)
        {
            _stack.Add(root);
            root.Parent = this;
        }

        public Page CurrentPage => _stack.LastOrDefault();
        public Page RootPage => _stack.FirstOrDefault();
        public IReadOnlyList<Page> NavigationStack => _stack.ToList();

        internal override Page ShownChild => CurrentPage;

        public override IEnumerable<Element> LogicalChildren => _stack.Concat(base.LogicalChildren);

        public Task PushAsync(Page page)
        {
            var old = CurrentPage;
            _stack.Add(page);
            page.Parent = this;
            if (HasAppeared)
            {
                old?.SendDisappearing();
                page.SendAppearing();
            }
            return Task.CompletedTask;
        }

        public Task<Page> PopAsync()
        {
            if (_stack.Count <= 1)
                return Task.FromResult<Page>(null);
            var page = _stack[_stack.Count - 1];
            _stack.RemoveAt(_stack.Count - 1);
            if (HasAppeared)
            {
                page.SendDisappearing();
                CurrentPage.SendAppearing();
            }
            page.Parent = null;
            return Task.FromResult(page);
        }

        // The back key: the shown page may keep it, else the stack pops (false: nothing left to pop).
        protected override bool OnBackButtonPressed()
        {
            if (CurrentPage != null && CurrentPage.SendBackButtonPressed())
                return true;
            if (_stack.Count <= 1)
                return false;
            _ = PopAsync();
            return true;
        }

        public static void SetBackButtonTitle(BindableObject page, string value) => page.Attached["NavigationPage.BackButtonTitle"] = value;
    }

    public class Application
    {
        Page _mainPage;
        ResourceDictionary _resources;
        bool _started;

        public Application()
        {
            Current = this;
            Device.MainThread = SynchronizationContext.Current;
        }

        public static Application Current { get; set; }

        public Page MainPage
        {
            get => _mainPage;
            set
            {
                var old = _mainPage;
                // The page's Parent is not set here, so a resource lookup stops at the page and
                // falls back to Application.Current. In Xamarin.Forms, Application is an Element
                // and becomes the main page's parent.
                _mainPage = value;
                if (_started)
                {
                    old?.SendDisappearing();
                    value?.SendAppearing();
                }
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

        protected virtual void OnStart() { }

        // Host: the platform has started the app.
        public void SendStart()
        {
            _started = true;
            OnStart();
            MainPage?.SendAppearing();
        }

        internal static void RefreshDynamicResources() => Current?.MainPage?.RefreshDynamicResources();
    }

    public static class Device
    {
        public const string iOS = "iOS";
        public const string Android = "Android";
        public const string UWP = "UWP";

        /// <summary>
        /// Settable here and Android by default, where in Xamarin.Forms it is read-only and reports
        /// the platform the app runs on.
        /// </summary>
        public static string RuntimePlatform { get; set; } = Android;

        internal static SynchronizationContext MainThread;
        internal static IDispatcher MainDispatcher { get; } = new MainThreadDispatcher();

        public static void BeginInvokeOnMainThread(Action action)
        {
            var context = MainThread;
            if (context == null)
                action();
            else
                context.Post(_ => action(), null);
        }

        /// <summary>
        /// Fixed sizes for every case, and targetElementType is ignored, where Xamarin.Forms asks
        /// the platform and can give other sizes per platform and element type. A XAML FontSize of
        /// "Large" gives 22 through TypeConversion.
        /// </summary>
        public static double GetNamedSize(NamedSize size, Type targetElementType)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Caption: return 12;
                default: return 14;
            }
        }

        sealed class MainThreadDispatcher : IDispatcher
        {
            public void BeginInvokeOnMainThread(Action action) => Device.BeginInvokeOnMainThread(action);
        }
    }

    public enum DependencyFetchTarget { GlobalInstance, NewInstance }

    public static class DependencyService
    {
        static readonly object Gate = new object();
        static readonly List<Type> Types = new List<Type>();
        static readonly Dictionary<Type, Type> Mapped = new Dictionary<Type, Type>();
        static readonly Dictionary<Type, object> Singletons = new Dictionary<Type, object>();
        static readonly Dictionary<Type, object> Globals = new Dictionary<Type, object>();

        public static void Register<T>() where T : class
        {
            lock (Gate)
            {
                Types.Add(typeof(T));
                Globals.Clear();
            }
        }

        public static void Register<T, TImpl>() where T : class where TImpl : class, T
        {
            lock (Gate)
            {
                Mapped[typeof(T)] = typeof(TImpl);
                Singletons.Remove(typeof(T));
                Globals.Clear();
            }
        }

        public static void RegisterSingleton<T>(T instance) where T : class
        {
            lock (Gate)
                Singletons[typeof(T)] = instance;
        }

        // null when nothing registered implements T
        public static T Get<T>(DependencyFetchTarget fetchTarget = DependencyFetchTarget.GlobalInstance) where T : class
        {
            lock (Gate)
            {
                if (Singletons.TryGetValue(typeof(T), out var single))
                    return (T)single;
                // Only types registered with Register<T>() or Register<T, TImpl>() are found.
                // Nothing is read from Dependency attributes, which Xamarin.Forms scans for in the
                // app's assemblies.
                Type impl = Mapped.TryGetValue(typeof(T), out var m) ? m : Types.LastOrDefault(t => typeof(T).IsAssignableFrom(t));
                if (impl == null)
                    return null;
                if (fetchTarget == DependencyFetchTarget.NewInstance)
                    return (T)Create(impl);
                if (!Globals.TryGetValue(typeof(T), out var instance))
                    Globals[typeof(T)] = instance = Create(impl);
                return (T)instance;
            }
        }

        static object Create(Type type)
        {
            try { return Activator.CreateInstance(type); }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
