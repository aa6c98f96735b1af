// Stand-in for page navigation on Windows Phone 7.1 (System.Windows.Navigation, the frame and the page of
// Microsoft.Phone.Controls): a page is the x:Class of the .xaml at the navigated path; as on the phone, a
// navigation completes on the dispatcher, after the code that asked for it has returned.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace System.Windows.Navigation
{
    public enum NavigationMode { New, Back }

    public class NavigationEventArgs : EventArgs
    {
        internal NavigationEventArgs(Uri uri, NavigationMode mode) { Uri = uri; NavigationMode = mode; }
        public Uri Uri { get; private set; }
        public NavigationMode NavigationMode { get; private set; }
    }

    public sealed class NavigationContext
    {
        internal NavigationContext(IDictionary<string, string> queryString) { QueryString = queryString; }
        public IDictionary<string, string> QueryString { get; private set; }
    }

    public sealed class NavigationService
    {
        private readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;
        private readonly Stack<KeyValuePair<Uri, Microsoft.Phone.Controls.PhoneApplicationPage>> backStack =
            new Stack<KeyValuePair<Uri, Microsoft.Phone.Controls.PhoneApplicationPage>>();

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame) { this.frame = frame; }

        public Uri CurrentSource { get; private set; }
        public bool CanGoBack { get { return backStack.Count > 0; } }

        public bool Navigate(Uri source)
        {
            frame.Dispatcher.BeginInvoke(() => Show(source, NewPage(source), NavigationMode.New));
            return true;
        }

        public void GoBack()
        {
            var entry = backStack.Pop();
            frame.Dispatcher.BeginInvoke(() => Show(entry.Key, entry.Value, NavigationMode.Back));
        }

        /// <summary>
        /// Returns nothing in this stub, unlike Windows Phone's RemoveBackEntry, which returns the
        /// JournalEntry it removed.
        /// </summary>
        public void RemoveBackEntry()
        {
            backStack.Pop();
        }

        private Microsoft.Phone.Controls.PhoneApplicationPage NewPage(Uri source)
        {
            string[] parts = source.OriginalString.Split('?');
            Type type = XamlLoader.ClassOf(Application.Current.GetType().Assembly, parts[0]);
            var page = (Microsoft.Phone.Controls.PhoneApplicationPage)Activator.CreateInstance(type);
            var query = parts.Length > 1 ? parts[1].Split('&').Select(p => p.Split('=')) : Enumerable.Empty<string[]>();
            page.NavigationContext = new NavigationContext(query.ToDictionary(p => Uri.UnescapeDataString(p[0]),
                p => p.Length > 1 ? Uri.UnescapeDataString(p[1]) : ""));
            page.NavigationService = this;
            return page;
        }

        /// <summary>
        /// The page being left gets no OnNavigatedFrom call in this stub, unlike Windows Phone,
        /// which calls it on the old page before the new page's OnNavigatedTo.
        /// </summary>
        private void Show(Uri source, Microsoft.Phone.Controls.PhoneApplicationPage page, NavigationMode mode)
        {
            var current = frame.Content as Microsoft.Phone.Controls.PhoneApplicationPage;
            if (current != null && mode == NavigationMode.New)
                backStack.Push(new KeyValuePair<Uri, Microsoft.Phone.Controls.PhoneApplicationPage>(CurrentSource, current));
            frame.Content = page;
            CurrentSource = source;
            page.NavigatedTo(new NavigationEventArgs(source, mode));
            page.RaiseLoaded();
        }
    }
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : ContentControl
    {
        public PhoneApplicationFrame() { NavigationService = new NavigationService(this); }
        public NavigationService NavigationService { get; private set; }

        public bool Navigate(Uri source)
        {
            return NavigationService.Navigate(source);
        }
    }

    public class PhoneApplicationPage : UserControl
    {
        public NavigationService NavigationService { get; internal set; }
        public NavigationContext NavigationContext { get; internal set; }
        public ApplicationBar ApplicationBar { get; set; }

        protected virtual void OnNavigatedTo(NavigationEventArgs e) { }
        protected virtual void OnBackKeyPress(CancelEventArgs e) { }

        internal void NavigatedTo(NavigationEventArgs e) { OnNavigatedTo(e); }
        internal void BackKeyPress(CancelEventArgs e) { OnBackKeyPress(e); }
    }
}
