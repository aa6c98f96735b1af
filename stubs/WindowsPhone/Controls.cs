// Stand-in for Silverlight's controls on Windows Phone 7.1 (System.Windows.Controls, System.Windows.Media):
// the elements the project's pages name, holding their values; nothing is drawn.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;
using Microsoft.Phone;

namespace System.Windows.Controls
{
    // A collection of an element's children: what is added gets the element as its parent.
    public class ElementCollection<T> : Collection<T>
    {
        private readonly UIElement owner;
        internal ElementCollection(UIElement owner) { this.owner = owner; }

        protected override void InsertItem(int index, T item)
        {
            var element = item as UIElement;
            if (element != null) element.VisualParent = owner;
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// Carries no AddedItems or RemovedItems in this stub, unlike Silverlight's
    /// SelectionChangedEventArgs, which lists the items that entered and left the selection.
    /// </summary>
    public class SelectionChangedEventArgs : RoutedEventArgs
    {
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class Control : FrameworkElement
    {
        /// <summary>
        /// Always returns true in this stub, unlike Silverlight, where Focus returns false when the
        /// control cannot take focus.
        /// </summary>
        public bool Focus()
        {
            Phone.Current.Focus(this);
            return true;
        }
    }

    public class ContentControl : Control
    {
        private object content;

        public object Content
        {
            get { return content; }
            set
            {
                content = value;
                var element = value as UIElement;
                if (element != null) element.VisualParent = this;
            }
        }

        internal override IEnumerable<UIElement> LogicalChildren
        {
            get { return new[] { content as UIElement }; }
        }
    }

    public class UserControl : ContentControl
    {
    }

    public class Button : ContentControl
    {
    }

    public class ScrollViewer : ContentControl
    {
    }

    public class Panel : FrameworkElement
    {
        public Panel() { Children = new ElementCollection<UIElement>(this); }
        public ElementCollection<UIElement> Children { get; private set; }
        internal override IEnumerable<UIElement> LogicalChildren { get { return Children; } }
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class TextBox : Control
    {
        public string Text { get; set; }
    }

    public class ProgressBar : Control
    {
        public bool IsIndeterminate { get; set; }
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public class ItemsControl : Control
    {
        public ItemsControl() { Items = new ElementCollection<object>(this); }
        public ElementCollection<object> Items { get; private set; }
        internal override IEnumerable<UIElement> LogicalChildren { get { return Items.OfType<UIElement>(); } }
    }

    public class ListBox : System.Windows.Controls.Primitives.Selector
    {
    }
}

namespace System.Windows.Controls.Primitives
{
    public class Selector : ItemsControl
    {
        internal int selectedIndex = -1;

        public event SelectionChangedEventHandler SelectionChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (selectedIndex == value) return;
                selectedIndex = value;
                if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs { OriginalSource = this });
            }
        }

        public object SelectedItem { get { return selectedIndex >= 0 && selectedIndex < Items.Count ? Items[selectedIndex] : null; } }
    }
}

namespace System.Windows.Media
{
    public class ImageSource
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public BitmapImage() { }
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public Uri UriSource { get; set; }
    }
}
