// Stand-in for the phone that hosts the app, written for the CyriRel project: it does the platform
// head's part (points the settings at the servers on this machine, hands the app its device services,
// creates App and starts it) and lets a person, or a test, use the pages one command at a time:
//   show                      the current page: title, toolbar, visible elements, list rows
//   type NAME TEXT            types TEXT into an entry or search bar
//   tap NAME                  button, toolbar item, tap gesture; on a search bar its search button
//   pick NAME INDEX|TEXT      picker item
//   check NAME [on|off]       switch, check box, radio button (no value: toggles; radio: on);
//   check LIST INDEX          the switch or check box in that row of a list
//   select NAME INDEX|TEXT    list row tapped
//   refresh NAME              list pulled to refresh
//   back                      the navigation bar's back arrow
//   offline | online          the phone's connection
//   wait [SECONDS]            lets background work finish
// NAME is an element's x:Name, its Type#N (N-th of its type on the page), or its text, placeholder,
// title or content. An alert with two buttons is answered by the next input line ("yes" or the
// accept text accepts); an alert with one button is only printed.
using CyriRel.Services;
using CyriRel.Services.Interfaces;
using Plugin.Connectivity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace CyriRel.Phone
{
    public class Phone
    {
        static readonly TimeSpan CommandTimeout = TimeSpan.FromSeconds(30);
        readonly Func<string> nextLine;

        public Phone(TextWriter output, Func<string> nextLine)
        {
            Output = output;
            this.nextLine = nextLine;
            Main.Error = ex => Output.WriteLine("[error] " + ex.GetBaseException().Message);
        }

        public TextWriter Output { get; }
        public MainThread Main { get; } = new MainThread();
        public App App { get; private set; }

        public Page CurrentPage => (Application.Current.MainPage as NavigationPage)?.CurrentPage ?? Application.Current.MainPage;

        public void Start(string serverUrl)
        {
            SynchronizationContext.SetSynchronizationContext(Main);
            // the phone's language: English unless this machine names another one
            if (CultureInfo.CurrentCulture.Name == "")
                CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US");
            if (serverUrl != null)
            {
                Preferences.Set("ServerURL", serverUrl);
                Preferences.Set("LORMETROSamplePdfURL", serverUrl.TrimEnd('/') + "/files/sample.pdf");
            }
            DependencyService.RegisterSingleton<IBlueToothService>(new BlueToothPrinter(Output));
            DependencyService.RegisterSingleton<IPrint>(new ScreenPrinter(this));
            DependencyService.RegisterSingleton<IToast>(new Toast(Output));
            DependencyService.RegisterSingleton<IWebPrintService>(new WebPrinter(Output));
            Page.AlertHandler = Alert;
            Main.Run(() =>
            {
                App = new App();
                App.SendStart();
            }, CommandTimeout);
        }

        /// <summary>
        /// A one-button alert is printed and returns false at once, and a two-button one waits on
        /// the next input line, whereas on a phone DisplayAlert's task finishes only when the user
        /// taps a button.
        /// </summary>
        Task<bool> Alert(string title, string message, string accept, string cancel)
        {
            Output.WriteLine("[alert] " + title + ": " + message + " [" + (accept == null ? cancel : accept + "/" + cancel) + "]");
            if (accept == null)
                return Task.FromResult(false);
            var answer = (nextLine() ?? "").Trim();
            Output.WriteLine("> " + answer);
            return Task.FromResult(answer.Equals(accept, StringComparison.OrdinalIgnoreCase) || answer.Equals("yes", StringComparison.OrdinalIgnoreCase));
        }

        public void Do(string line)
        {
            var words = Split(line);
            if (words.Count == 0)
                return;
            var command = words[0].ToLowerInvariant();
            string name = words.Count > 1 ? words[1] : null;
            string rest = words.Count > 2 ? string.Join(" ", words.Skip(2)) : null;
            try
            {
                switch (command)
                {
                    case "show":
                        Show("");
                        return;
                    case "offline":
                        CrossConnectivity.Current.IsConnected = false;
                        return;
                    case "online":
                        CrossConnectivity.Current.IsConnected = true;
                        return;
                    case "wait":
                        var until = DateTime.UtcNow + TimeSpan.FromSeconds(name == null ? 2 : double.Parse(name));
                        while (DateTime.UtcNow < until)
                        {
                            Main.Run(() => { }, TimeSpan.FromSeconds(1));
                            Thread.Sleep(50);
                        }
                        return;
                    case "back":
                        Main.Run(() => (Application.Current.MainPage as NavigationPage)?.PopAsync(), CommandTimeout);
                        return;
                }
                var element = Find(name);
                if (element == null)
                {
                    Output.WriteLine("[host] no element " + name);
                    return;
                }
                Main.Run(() => Act(command, element, rest), CommandTimeout);
            }
            catch (Exception ex)
            {
                Output.WriteLine("[host] " + ex.Message);
            }
        }

        void Act(string command, object element, string value)
        {
            switch (command)
            {
                // Text is set in one step, so TextChanged fires once with the whole value where a
                // phone keyboard changes it a character at a time; Completed is not raised.
                case "type":
                    (element as VisualElement)?.Focus();
                    if (element is Entry entry)
                        entry.Text = value ?? "";
                    else if (element is SearchBar search)
                        search.Text = value ?? "";
                    else
                        throw new InvalidOperationException("cannot type into " + element.GetType().Name);
                    break;
                case "tap":
                    if (element is Button button)
                        button.SendClicked();
                    else if (element is ToolbarItem tool)
                        tool.Activate();
                    else if (element is SearchBar bar)
                        bar.OnSearchButtonPressed();
                    else if (element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer tap)
                        tap.SendTapped(view);
                    else
                        throw new InvalidOperationException("nothing to tap on " + element.GetType().Name);
                    break;
                case "pick":
                    var picker = (Picker)element;
                    picker.SelectedIndex = Index(value, picker.Items.Cast<object>().ToList(), o => (string)o);
                    break;
                case "check":
                    if (element is ListView rowList)
                    {
                        // check ROWS INDEX: the switch or check box of that row
                        var item = rowList.ItemsSource.Cast<object>().ElementAt(int.Parse(value));
                        element = All(rowList.CreateCell(item), true).First(e => e is Switch || e is CheckBox);
                        value = null;
                    }
                    bool? on = value == null ? (bool?)null : value == "on";
                    if (element is Switch sw)
                        sw.IsToggled = on ?? !sw.IsToggled;
                    else if (element is CheckBox box)
                        box.IsChecked = on ?? !box.IsChecked;
                    else if (element is RadioButton radio)
                        radio.IsChecked = on ?? true;
                    else
                        throw new InvalidOperationException("cannot check " + element.GetType().Name);
                    break;
                case "select":
                    var list = (ListView)element;
                    var rows = Rows(list);
                    list.NotifyRowTapped(Index(value, rows.Cast<object>().ToList(), o => (string)o));
                    break;
                case "refresh":
                    ((ListView)element).SendRefreshing();
                    break;
                default:
                    throw new InvalidOperationException("unknown command " + command);
            }
        }

        static int Index(string value, IList<object> items, Func<object, string> text)
        {
            if (int.TryParse(value, out var i))
                return i;
            for (i = 0; i < items.Count; i++)
                if ((text(items[i]) ?? "").IndexOf(value ?? "", StringComparison.OrdinalIgnoreCase) >= 0)
                    return i;
            throw new InvalidOperationException("no item " + value);
        }

        object Find(string name)
        {
            if (name == null)
                return null;
            var page = CurrentPage;
            var all = All(page, false).ToList();
            var named = all.FirstOrDefault(e => e.StyleId == name);
            if (named != null)
                return named;
            var hash = name.IndexOf('#');
            if (hash > 0 && int.TryParse(name.Substring(hash + 1), out var n))
                return all.Where(e => e.GetType().Name == name.Substring(0, hash)).ElementAtOrDefault(n - 1);
            object tool = page.ToolbarItems.FirstOrDefault(t => string.Equals(t.Text, name, StringComparison.OrdinalIgnoreCase));
            // a control before a label with the same text
            var captioned = All(page, true).Where(e => Captions(e).Any(c => string.Equals(c, name, StringComparison.OrdinalIgnoreCase))).ToList();
            return tool ?? captioned.FirstOrDefault(e => !(e is Label)) ?? captioned.FirstOrDefault();
        }

        static IEnumerable<string> Captions(Element e)
        {
            switch (e)
            {
                case Button b: yield return b.Text; break;
                case Label l: yield return l.Text; break;
                case Entry en: yield return en.Placeholder; break;
                case SearchBar s: yield return s.Placeholder; break;
                case Picker p: yield return p.Title; break;
                case RadioButton r: yield return r.Content?.ToString(); break;
            }
        }

        // the elements of the page in tree order; visibleOnly skips hidden elements and what they hold
        static IEnumerable<Element> All(Element root, bool visibleOnly)
        {
            foreach (var child in root.LogicalChildren)
            {
                if (visibleOnly && child is VisualElement ve && !ve.IsVisible)
                    continue;
                yield return child;
                foreach (var e in All(child, visibleOnly))
                    yield return e;
            }
        }

        public void Show(string prefix)
        {
            var page = CurrentPage;
            Output.WriteLine(prefix + "page " + page.GetType().Name + " \"" + page.Title + "\"");
            foreach (var tool in page.ToolbarItems)
                Output.WriteLine(prefix + "  toolbar \"" + tool.Text + "\"");
            var all = All(page, false).ToList();
            foreach (var e in All(page, true))
            {
                var text = Describe(e);
                if (text == null)
                    continue;
                var handle = e.StyleId ?? e.GetType().Name + "#" + (all.Where(o => o.GetType() == e.GetType()).ToList().IndexOf(e) + 1);
                var enabled = e is VisualElement v && !v.IsEnabled ? " (disabled)" : "";
                Output.WriteLine(prefix + "  " + handle + enabled + " " + text);
                if (e is ListView list)
                {
                    var rows = Rows(list);
                    for (int i = 0; i < rows.Count; i++)
                        Output.WriteLine(prefix + "    " + i + ": " + rows[i]);
                }
                if (e is Picker picker)
                    for (int i = 0; i < picker.Items.Count; i++)
                        Output.WriteLine(prefix + "    " + i + ": " + picker.Items[i]);
            }
        }

        static string Describe(Element e)
        {
            switch (e)
            {
                case Button b: return "[" + b.Text + "]";
                case Label l: var lt = l.FormattedText?.ToString() ?? l.Text; return string.IsNullOrEmpty(lt) ? null : "\"" + lt + "\"";
                case Entry en: return "= \"" + en.Text + "\"" + (string.IsNullOrEmpty(en.Placeholder) ? "" : " (" + en.Placeholder + ")");
                case SearchBar s: return "search \"" + s.Text + "\"" + (string.IsNullOrEmpty(s.Placeholder) ? "" : " (" + s.Placeholder + ")");
                case Picker p: return "\"" + p.Title + "\" = " + (p.SelectedIndex >= 0 && p.SelectedIndex < p.Items.Count ? p.Items[p.SelectedIndex] : "(none)");
                case Switch sw: return sw.IsToggled ? "on" : "off";
                case CheckBox c: return c.IsChecked ? "checked" : "unchecked";
                case RadioButton r: return "(" + (r.IsChecked ? "x" : " ") + ") " + r.Content;
                case DatePicker d: return d.Date.ToString("yyyy-MM-dd");
                case TimePicker t: return t.Time.ToString();
                case ActivityIndicator a: return a.IsRunning ? "running" : null;
                case ListView l: return "list";
                case ZXingBarcodeImageView z: return "barcode " + z.BarcodeFormat + " \"" + z.BarcodeValue + "\"";
                case View v when v.GestureRecognizers.OfType<TapGestureRecognizer>().Any(): return "(tap)";
                default: return null;
            }
        }

        // the text of each row as its cell shows it
        static List<string> Rows(ListView list)
        {
            var rows = new List<string>();
            if (list.ItemsSource == null)
                return rows;
            foreach (var item in list.ItemsSource)
            {
                // A new cell is built for every item, whereas a phone's ListView makes cells only
                // for rows on screen and may reuse them.
                var cell = list.CreateCell(item);
                var texts = All(cell, true).Select(e => Describe(e)).Where(t => t != null && t != "\"\"");
                rows.Add(string.Join(" | ", texts));
            }
            return rows;
        }

        static List<string> Split(string line)
        {
            var words = new List<string>();
            int i = 0;
            while (i < line.Length)
            {
                if (char.IsWhiteSpace(line[i])) { i++; continue; }
                if (line[i] == '"' || line[i] == '\'')
                {
                    var end = line.IndexOf(line[i], i + 1);
                    if (end < 0) end = line.Length;
                    words.Add(line.Substring(i + 1, end - i - 1));
                    i = end + 1;
                }
                else
                {
                    var end = i;
                    while (end < line.Length && !char.IsWhiteSpace(line[end])) end++;
                    words.Add(line.Substring(i, end - i));
                    i = end;
                }
            }
            return words;
        }
    }
}
