// Stand-in for the Silverlight runtime of Windows Phone 7.1 (System.Windows): the application object,
// the one UI thread's dispatcher, message boxes and the base of every element. Only what the project uses.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Phone;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }
    public enum MessageBoxButton { OK, OKCancel }
    public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2 }

    public struct Point
    {
        public Point(double x, double y) : this() { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class RoutedEventArgs : EventArgs
    {
        public object OriginalSource { get; internal set; }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex) { ExceptionObject = ex; }
        public Exception ExceptionObject { get; private set; }
        public bool Handled { get; set; }
    }

    public class Application
    {
        public Application()
        {
            Current = this;
            // the phone theme's entries that the code reads: this phone has the dark theme
            Resources = new Dictionary<object, object> { { "PhoneDarkThemeVisibility", Visibility.Visible } };
            ApplicationLifetimeObjects = new List<object>();
        }

        public static Application Current { get; internal set; }
        public Dictionary<object, object> Resources { get; private set; }
        public UIElement RootVisual { get; set; }
        public List<object> ApplicationLifetimeObjects { get; private set; }
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator);
        }

        internal bool Handle(Exception ex)
        {
            var args = new ApplicationUnhandledExceptionEventArgs(ex);
            if (UnhandledException != null) UnhandledException(this, args);
            return args.Handled;
        }
    }

    public class Deployment
    {
        public static readonly Deployment Current = new Deployment();
        public Dispatcher Dispatcher { get { return Phone.Current.Dispatcher; } }
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string text)
        {
            return Show(text, "", MessageBoxButton.OK);
        }

        public static MessageBoxResult Show(string text, string caption, MessageBoxButton button)
        {
            return Phone.Current.ShowMessage(text, caption, button);
        }
    }

    public class DependencyObject
    {
        public Dispatcher Dispatcher { get { return Deployment.Current.Dispatcher; } }
    }

    public class UIElement : DependencyObject
    {
        internal UIElement VisualParent;
        internal Microsoft.Phone.Controls.GestureListener Listener;

        public Visibility Visibility { get; set; }
        public event EventHandler<GestureEventArgs> Tap;
        public event MouseButtonEventHandler MouseLeftButtonUp;
        public event RoutedEventHandler LostFocus;

        internal virtual IEnumerable<UIElement> LogicalChildren { get { return Enumerable.Empty<UIElement>(); } }

        // A tap raised on this element on its way up the tree.
        internal virtual void OnTap(object source, Point point)
        {
            if (MouseLeftButtonUp != null) MouseLeftButtonUp(this, new MouseButtonEventArgs(point) { OriginalSource = source });
            if (Tap != null) Tap(this, new GestureEventArgs(point) { OriginalSource = source });
            if (Listener != null) Listener.OnTap(point);
        }

        internal void OnLostFocus()
        {
            if (LostFocus != null) LostFocus(this, new RoutedEventArgs { OriginalSource = this });
        }
    }

    public class FrameworkElement : UIElement
    {
        private bool loaded;

        public string Name { get; set; }
        public DependencyObject Parent { get { return VisualParent; } }
        public event RoutedEventHandler Loaded;

        public object FindName(string name)
        {
            return Descendants(this).OfType<FrameworkElement>().FirstOrDefault(e => e.Name == name);
        }

        internal static IEnumerable<UIElement> Descendants(UIElement element)
        {
            return element.LogicalChildren.Where(c => c != null).SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        internal void RaiseLoaded()
        {
            // Loaded fires only once per element in this stub, so a page shown again by GoBack
            // gets no second Loaded; Silverlight raises Loaded each time the element enters the
            // tree.
            if (loaded) return;
            loaded = true;
            if (Loaded != null) Loaded(this, new RoutedEventArgs { OriginalSource = this });
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();

        /// <summary>
        /// Returns nothing in this stub, unlike Silverlight's BeginInvoke, which returns a
        /// DispatcherOperation; the action waits in the queue until RunOne takes it.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            queue.Enqueue(action);
        }

        internal bool RunOne()
        {
            if (queue.Count == 0) return false;
            queue.Dequeue()();
            return true;
        }

        internal void Clear()
        {
            queue.Clear();
        }
    }
}

namespace System.Windows.Input
{
    public class GestureEventArgs : RoutedEventArgs
    {
        private readonly Point point;
        internal GestureEventArgs(Point point) { this.point = point; }
        /// <summary>
        /// relativeTo is ignored in this stub, so every element gets the same point, unlike
        /// Silverlight, which gives the position relative to that element; MouseButtonEventArgs
        /// below does the same.
        /// </summary>
        public Point GetPosition(UIElement relativeTo) { return point; }
    }

    public class MouseButtonEventArgs : RoutedEventArgs
    {
        private readonly Point point;
        internal MouseButtonEventArgs(Point point) { this.point = point; }
        public Point GetPosition(UIElement relativeTo) { return point; }
    }

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}
