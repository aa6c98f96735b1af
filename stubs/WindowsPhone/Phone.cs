// Stand-in for the Windows Phone 7.1 device itself: it holds the phone's state (radios, position, settings store,
// start screen tiles, scheduled actions), starts the app that WMAppManifest.xml names, and does what its user does:
// taps, application bar clicks, the back key, answers to message boxes, opening a tile, running the agent.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Device.Location;
using System.Globalization;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using System.Windows.Threading;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Controls.Maps;
using Microsoft.Phone.Scheduler;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;

namespace Microsoft.Phone
{
    public class Phone
    {
        private readonly Assembly appAssembly;
        private Application app;
        private Control focused;

        public Phone(Assembly appAssembly)
        {
            this.appAssembly = appAssembly;
            Current = this;
        }

        public static Phone Current { get; private set; }

        // The phone's state, which its user (the host or a test) sets.
        public bool WiFiEnabled = true;
        public bool CellularDataEnabled = true;
        public bool NetworkAvailable = true;
        public string WiFiNetwork = "HomeNetwork";
        public string MobileOperator = "Contoso Mobile";
        public GeoCoordinate Position
        {
            get { return position; }
            set
            {
                position = value;
                // Every started watcher hears each change, however small, because
                // MovementThreshold is never read. A phone's watcher skips moves below its
                // threshold.
                Run(() => Watchers.ToList().ForEach(w => w.Report()));
            }
        }
        public bool LocationOff;
        public bool AgentsBlocked;

        // The user's answers to the next OK/Cancel questions (OK when none is left), and how the phone asks for one.
        public readonly Queue<MessageBoxResult> Answers = new Queue<MessageBoxResult>();
        public Func<string, MessageBoxResult> Ask;

        // What the phone has shown: every message box ("caption: text"), every task, and why the app last closed on an error.
        public readonly List<string> Messages = new List<string>();
        public readonly List<PhoneTask> Tasks = new List<PhoneTask>();
        public PhoneTask ShownTask { get; private set; }
        public string Error { get; private set; }

        internal readonly Dispatcher Dispatcher = new Dispatcher();
        internal readonly IsolatedStorageSettings Settings = new IsolatedStorageSettings();
        internal readonly List<ShellTile> Tiles = new List<ShellTile>();
        internal readonly Dictionary<string, ScheduledAction> Actions = new Dictionary<string, ScheduledAction>();
        internal readonly List<GeoCoordinateWatcher> Watchers = new List<GeoCoordinateWatcher>();
        private GeoCoordinate position;

        public bool IsRunning { get { return app != null; } }
        public PhoneApplicationPage Page { get { return Frame == null ? null : Frame.Content as PhoneApplicationPage; } }
        private PhoneApplicationFrame Frame { get { return app == null ? null : app.RootVisual as PhoneApplicationFrame; } }

        private PhoneApplicationService Service
        {
            get { return app == null ? null : app.ApplicationLifetimeObjects.OfType<PhoneApplicationService>().FirstOrDefault(); }
        }

        private XElement Manifest()
        {
            return XamlLoader.Read(appAssembly, "WMAppManifest.xml");
        }

        // Starts a new instance of the app at its manifest's start page, or at a tile's navigation URI.
        public void Start(string navigationUri = null)
        {
            Close();
            Error = null;
            Run(() =>
            {
                app = (Application)Activator.CreateInstance(appAssembly.GetTypes().First(t => t.IsSubclassOf(typeof(Application))));
                if (Service != null) Service.OnLaunching();
                string start = navigationUri ?? "/" + (string)Manifest().Descendants().First(e => e.Name.LocalName == "DefaultTask").Attribute("NavigationPage");
                Frame.Navigate(new Uri(start, UriKind.Relative));
            });
        }

        public void Open(ShellTile tile)
        {
            Start(tile.NavigationUri.OriginalString);
        }

        // A tap on the named element of the page, at a point of that element.
        public void Tap(string name, double x = 0, double y = 0)
        {
            UIElement target = OnScreen(name);
            Run(() =>
            {
                // the focus goes to the nearest element of the page that can take it (a user control can't)
                Control control = Ancestors(target).TakeWhile(e => e != Page).OfType<Control>().FirstOrDefault(c => !(c is UserControl));
                if (control != null) control.Focus();
                foreach (UIElement element in Ancestors(target).TakeWhile(e => IsRunning))
                {
                    element.OnTap(target, new Point(x, y));
                    var list = element.VisualParent as ListBox;
                    if (list != null) list.SelectedIndex = list.Items.IndexOf(element);
                }
            });
        }

        // A click on the application bar's button or menu item with that text.
        public void Click(string text)
        {
            OnScreen(null);
            ApplicationBarMenuItem item = BarItems().FirstOrDefault(i => string.Equals(i.Text, text, StringComparison.OrdinalIgnoreCase));
            if (item == null) throw new InvalidOperationException("No \"" + text + "\" in the application bar");
            Run(item.OnClick);
        }

        // The back key: back from a shown task to the app, else the page's OnBackKeyPress, then back, or the app closes.
        public void Back()
        {
            if (!IsRunning) return;
            Run(() =>
            {
                if (ShownTask != null)
                {
                    ShownTask = null;
                    if (Service != null) Service.OnActivated();
                    Page.NavigatedTo(new NavigationEventArgs(Frame.NavigationService.CurrentSource, NavigationMode.Back));
                    return;
                }
                var args = new CancelEventArgs();
                Page.BackKeyPress(args);
                if (args.Cancel) return;
                if (Frame.NavigationService.CanGoBack)
                {
                    Frame.NavigationService.GoBack();
                    return;
                }
                if (Service != null) Service.OnClosing();
                Close();
            });
        }

        // Runs the background agent that the manifest declares, in its own process, when its task is scheduled.
        public bool RunAgent()
        {
            ScheduledTask task = Actions.Values.OfType<ScheduledTask>().FirstOrDefault();
            if (task == null) return false;
            XElement declared = Manifest().Descendants().First(e => e.Name.LocalName == "BackgroundServiceAgent");
            Application foreground = Application.Current;
            new Application();
            try
            {
                Type type = Assembly.Load((string)declared.Attribute("Source")).GetType((string)declared.Attribute("Type"), true);
                var agent = (ScheduledTaskAgent)Activator.CreateInstance(type);
                agent.Invoke(task);
                while (Dispatcher.RunOne()) { }
                if (!agent.Completed) throw new InvalidOperationException("The agent did not call NotifyComplete");
            }
            finally
            {
                Application.Current = foreground;
            }
            return true;
        }

        // What the screen shows: the page's visible texts, switches, images, map and application bar, or the shown task.
        public List<string> Screen()
        {
            var lines = new List<string>();
            if (!IsRunning) lines.Add("Start screen" + (Error == null ? "" : " (the app closed: " + Error + ")"));
            else if (ShownTask != null) lines.Add("Task: " + Describe(ShownTask));
            else
            {
                Describe(Page, lines);
                lines.AddRange(BarItems().Select(i => "[" + i.Text + "]"));
            }
            return lines;
        }

        public static string Describe(object task)
        {
            return task.GetType().Name + string.Concat(task.GetType().GetProperties()
                .Select(p => new { p.Name, Value = p.GetValue(task) }).Where(p => p.Value != null).Select(p => " " + p.Name + "=" + p.Value));
        }

        private static void Describe(UIElement element, List<string> lines)
        {
            if (element == null || element.Visibility == Visibility.Collapsed) return;
            var text = element as TextBlock;
            var box = element as TextBox;
            var toggle = element as ToggleSwitch;
            var image = element as Image;
            var map = element as Map;
            var pin = element as Pushpin;
            var pivot = element as Pivot;
            if (text != null && !string.IsNullOrEmpty(text.Text)) lines.Add(text.Text);
            if (box != null) lines.Add("[" + box.Text + "]");
            if (toggle != null) lines.Add((toggle.IsChecked == true ? "(on) " : "(off) ") + toggle.Content);
            if (image != null && image.Source is BitmapImage) lines.Add("image " + ((BitmapImage)image.Source).UriSource);
            if (map != null) lines.Add("map " + map.Mode.GetType().Name + " at " + Format(map.Center) + " zoom " + map.ZoomLevel);
            if (pin != null) lines.Add("pushpin at " + Format(pin.Location));
            if (element is ProgressBar && ((ProgressBar)element).IsIndeterminate) lines.Add("loading...");
            if (pivot != null)
            {
                var item = pivot.SelectedItem as PivotItem;
                if (item != null) lines.Add("<" + item.Header + ">");
                Describe(item, lines);
                return;
            }
            foreach (UIElement child in element.LogicalChildren) Describe(child, lines);
        }

        private static string Format(GeoCoordinate location)
        {
            return location.Latitude.ToString("0.0000", CultureInfo.InvariantCulture) + ", " + location.Longitude.ToString("0.0000", CultureInfo.InvariantCulture);
        }

        // The page's application bar buttons, then its menu items.
        private IEnumerable<ApplicationBarMenuItem> BarItems()
        {
            ApplicationBar bar = Page.ApplicationBar;
            return bar == null ? Enumerable.Empty<ApplicationBarMenuItem>() : bar.Buttons.Cast<ApplicationBarMenuItem>().Concat(bar.MenuItems);
        }

        private static IEnumerable<UIElement> Ancestors(UIElement element)
        {
            for (; element != null; element = element.VisualParent) yield return element;
        }

        // The named element of the page (the page itself without a name), when the user can see it.
        private UIElement OnScreen(string name)
        {
            if (!IsRunning || ShownTask != null) throw new InvalidOperationException("The app is not on the screen");
            var element = name == null ? Page : Page.FindName(name) as UIElement;
            bool visible = element != null && Ancestors(element).All(e => e.Visibility == Visibility.Visible
                && (!(e.VisualParent is Pivot) || ((Pivot)e.VisualParent).SelectedItem == e));
            if (!visible) throw new InvalidOperationException("No " + name + " on the screen");
            return element;
        }

        // Runs what the user did, then the dispatcher's queue; an exception that the app leaves unhandled closes it.
        private void Run(Action action)
        {
            while (true)
            {
                try
                {
                    if (action != null) action();
                    while (Dispatcher.RunOne()) { }
                    return;
                }
                catch (Exception ex)
                {
                    action = null;
                    while (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                    if (app != null && app.Handle(ex)) continue;
                    Error = ex.Message;
                    Close();
                    return;
                }
            }
        }

        private void Close()
        {
            app = null;
            ShownTask = null;
            focused = null;
            Watchers.Clear();
            Dispatcher.Clear();
            Application.Current = null;
        }

        internal void Exit()
        {
            Close();
        }

        internal MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button)
        {
            string message = string.IsNullOrEmpty(caption) ? text : caption + ": " + text;
            Messages.Add(message);
            // Every box returns at once here: an OK-only one with OK, the others with the next
            // answer. On the phone, MessageBox.Show waits for the user.
            if (button == MessageBoxButton.OK) return MessageBoxResult.OK;
            if (Ask != null) return Ask(message);
            return Answers.Count > 0 ? Answers.Dequeue() : MessageBoxResult.OK;
        }

        internal void ShowTask(PhoneTask task)
        {
            Tasks.Add(task);
            if (app == null) return;
            ShownTask = task;
            if (Service != null) Service.OnDeactivated();
        }

        internal void Focus(Control control)
        {
            if (focused == control) return;
            Control previous = focused;
            focused = control;
            if (previous != null) previous.OnLostFocus();
        }
    }
}
