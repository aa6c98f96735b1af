using System;
using System.Windows;
using System.Windows.Controls;

namespace Nas2lor.Phone.Controls
{
    /// <summary>
    /// In-app notification: shows a message over the page until it is hidden; a tap on it raises OnClicked
    /// </summary>
    public class InappToast : UserControl
    {
        private readonly TextBlock message = new TextBlock();

        public event EventHandler OnClicked;

        public InappToast()
        {
            Content = message;
            Visibility = Visibility.Collapsed;
            Tap += (sender, e) => { if (OnClicked != null) OnClicked(this, EventArgs.Empty); };
        }

        public void Show(string text)
        {
            message.Text = text;
            Visibility = Visibility.Visible;
        }

        public void Hide()
        {
            Visibility = Visibility.Collapsed;
        }
    }
}
