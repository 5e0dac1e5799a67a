// The phone stand-in: does MainActivity's part (starts Xamarin.Forms on PhonePlatform, hands the
// intent extras name and clave to the preferences App reads, starts the App) and the screen's
// part (shows pages, answers alerts, shows the top popup, prints the screen as numbered lines and
// carries out taps, typing, back and tab changes). The console program and the tests both use it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using DalbeBex.Views.Pop;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace DalbeBex.Phone
{
    public sealed class Phone : IDisposable
    {
        const int QuietMilliseconds = 200;
        static readonly TimeSpan SettleLimit = TimeSpan.FromSeconds(30);

        readonly MainLoop _loop = new MainLoop();
        readonly TextWriter _output;
        readonly List<AlertArguments> _alerts = new List<AlertArguments>();
        readonly List<Action<string>> _actions = new List<Action<string>>();
        Page _shownPage;

        Phone(TextWriter output)
        {
            _output = output;
        }

        /// <summary>
        /// The screen as it stands after the last command: numbered lines can be tapped or typed into.
        /// </summary>
        public string Screen { get; private set; }

        /// <summary>
        /// What the device opened in the browser or dialled, one line each.
        /// </summary>
        public List<string> DeviceLog { get; } = new List<string>();

        public App App { get; private set; }

        /// <summary>
        /// Starts the app with the phone's arguments: --storage FILE, --name N --clave C (Android's
        /// intent extras), --location LAT,LON (the last-known fix).
        /// </summary>
        public static Phone Start(TextWriter output, params string[] args)
        {
            var phone = new Phone(output);
            phone.Run(() => phone.Boot(args));
            return phone;
        }

        void Boot(string[] args)
        {
            string name = null, clave = null;
            PhoneDevice.LastKnownLocation = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--storage": PhoneDevice.StorageFile = Path.GetFullPath(value); break;
                    case "--name": name = value; break;
                    case "--clave": clave = value; break;
                    case "--location":
                        var parts = value.Split(',');
                        PhoneDevice.LastKnownLocation = new Location(
                            double.Parse(parts[0], CultureInfo.InvariantCulture),
                            double.Parse(parts[1], CultureInfo.InvariantCulture));
                        break;
                    default: throw new ArgumentException("Argumento desconocido: " + args[i]);
                }
            }
            PhoneDevice.AppAssembly = typeof(App).Assembly;
            PhoneDevice.Output = line =>
            {
                DeviceLog.Add(line);
                _output.WriteLine(line);
            };

            var platform = new PhonePlatform(_loop);
            Device.PlatformServices = platform;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(platform);

            // MainActivity's part: both intent extras go to the preferences file App reads.
            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(clave))
            {
                Preferences.Set("name", name, "AndroidExamplePref");
                Preferences.Set("clave", clave, "AndroidExamplePref");
            }

            // A start is a new process: the app's singletons and the popups of an earlier start are gone.
            foreach (var type in typeof(App).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
                foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!field.IsLiteral && !field.IsInitOnly)
                        field.SetValue(null, null);
            PopupNavigation.Instance.PopAllAsync();

            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => _alerts.Add(alert));
            App = new App();
            App.SendStart();
        }

        /// <summary>
        /// One command, as typed: N taps line N, "N text" types into entry N, back, tab N.
        /// </summary>
        public void Do(string command)
        {
            Run(() => Execute(command.Trim()));
        }

        void Execute(string command)
        {
            if (command == "back")
            {
                Back();
                return;
            }

            var parts = command.Split(' ', 2);
            if (parts[0] == "tab")
            {
                var tabs = Chain().OfType<TabbedPage>().LastOrDefault() ?? throw new ArgumentOutOfRangeException(nameof(command));
                tabs.CurrentPage = tabs.Children[int.Parse(parts[1]) - 1];
                return;
            }

            _actions[int.Parse(parts[0]) - 1](parts.Length > 1 ? parts[1] : "");
        }

        void Back()
        {
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (popup != null)
            {
                PopupNavigation.Instance.RemovePageAsync(popup);
                return;
            }
            Chain().OfType<NavigationPage>().LastOrDefault(n => n.Navigation.NavigationStack.Count > 1)?.PopAsync();
        }

        /// <summary>
        /// Runs the action on the main loop, then pumps until the app has settled: an alert waits
        /// for an answer, or no loading popup is open and the screen has not changed for a moment.
        /// </summary>
        void Run(Action action)
        {
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(_loop);
            _loop.ThreadId = Environment.CurrentManagedThreadId;
            try
            {
                action();
                var limit = DateTime.UtcNow + SettleLimit;
                var quietSince = DateTime.UtcNow;
                string last = null;
                while (DateTime.UtcNow < limit)
                {
                    bool worked = _loop.RunPending(20);
                    ShowPages();
                    string screen = Render();
                    bool loading = PopupNavigation.Instance.PopupStack.Any(p => p is PopLoading);
                    if (worked || screen != last || (loading && _alerts.Count == 0))
                    {
                        quietSince = DateTime.UtcNow;
                        last = screen;
                    }
                    else if (DateTime.UtcNow - quietSince > TimeSpan.FromMilliseconds(QuietMilliseconds))
                    {
                        break;
                    }
                }
                Screen = last;
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        List<Page> Chain()
        {
            var chain = new List<Page>();
            for (var page = Application.Current?.MainPage; page != null; page = (page as IPageContainer<Page>)?.CurrentPage)
                chain.Add(page);
            return chain;
        }

        /// <summary>
        /// The screen's part: every page on screen is platform-enabled (so its alerts are sent),
        /// and the page on top gets appearing when it changes.
        /// </summary>
        void ShowPages()
        {
            var chain = Chain();
            foreach (var page in chain.Concat(PopupNavigation.Instance.PopupStack))
                page.IsPlatformEnabled = true;

            var top = chain.LastOrDefault();
            if (top != _shownPage)
            {
                _shownPage?.SendDisappearing();
                _shownPage = top;
                top?.SendAppearing();
            }
        }

        string Render()
        {
            _actions.Clear();
            var screen = new StringBuilder();
            if (_alerts.Count > 0)
            {
                var alert = _alerts[0];
                screen.AppendLine("== " + alert.Title + " ==");
                screen.AppendLine(alert.Message);
                if (alert.Accept != null)
                    Add(screen, "<" + alert.Accept + ">", _ => Answer(alert, true));
                Add(screen, "<" + alert.Cancel + ">", _ => Answer(alert, false));
                return screen.ToString();
            }

            var chain = Chain();
            var tabs = chain.OfType<TabbedPage>().LastOrDefault();
            if (tabs != null)
                screen.AppendLine("Pestañas: " + string.Join(" | ", tabs.Children.Select((t, i) =>
                    "tab " + (i + 1) + " " + t.Title + (t == tabs.CurrentPage ? " (actual)" : ""))));

            Page page = (Page)PopupNavigation.Instance.PopupStack.LastOrDefault() ?? chain.LastOrDefault();
            if (page == null)
                return screen.ToString();
            if (!string.IsNullOrEmpty(page.Title))
                screen.AppendLine("== " + page.Title + " ==");
            Write(screen, page);
            return screen.ToString();
        }

        void Answer(AlertArguments alert, bool result)
        {
            _alerts.Remove(alert);
            alert.SetResult(result);
        }

        void Add(StringBuilder screen, string text, Action<string> action)
        {
            _actions.Add(action);
            screen.AppendLine("[" + _actions.Count + "] " + text);
        }

        void Write(StringBuilder screen, Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;

            var tap = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            switch (element)
            {
                case Label label:
                    string text = label.FormattedText?.ToString() ?? label.Text;
                    if (tap != null)
                        Add(screen, text, _ => tap.SendTapped(label));
                    else if (!string.IsNullOrEmpty(text))
                        screen.AppendLine(text);
                    return;
                case Entry entry:
                    string shown = entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text;
                    Add(screen, entry.Placeholder + ": " + shown, typed => entry.Text = typed);
                    return;
                case Button button:
                    Add(screen, "<" + button.Text + "> " + button.BackgroundColor.ToHex(), _ => ((IButtonController)button).SendClicked());
                    return;
                case Image image:
                    screen.AppendLine("(imagen: " + (image.Source as FileImageSource)?.File + (image.Source as UriImageSource)?.Uri + ")");
                    return;
                case WebView web:
                    screen.AppendLine((web.Source as HtmlWebViewSource)?.Html ?? (web.Source as UrlWebViewSource)?.Url);
                    return;
                case RefreshView refresh:
                    Add(screen, "(actualizar)", _ => refresh.IsRefreshing = true);
                    break;
                case ItemsView items:
                    foreach (var item in (items.ItemsSource ?? new object[0]).Cast<object>())
                    {
                        var view = (View)items.ItemTemplate.CreateContent();
                        view.BindingContext = item;
                        Write(screen, view);
                    }
                    return;
            }

            if (tap != null)
                Add(screen, "(tocar)", _ => tap.SendTapped((View)element));
            foreach (var child in ((IElementController)element).LogicalChildren)
                Write(screen, child);
        }

        public void Dispose()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
        }
    }
}
