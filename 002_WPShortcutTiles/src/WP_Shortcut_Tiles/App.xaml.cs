using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using ShortcutTilesUpdateAgent;

namespace WP_Shortcut_Tiles
{
    public partial class App : Application
    {
        /// <summary>
        /// Provides easy access to the root frame of the Phone Application.
        /// </summary>
        public static PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            InitializeComponent();

            RootFrame = new PhoneApplicationFrame();
            RootVisual = RootFrame;
        }

        // Code to execute when the application is launching (eg, from Start or from a tile)
        // A fresh start: no launcher has run yet in this instance
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
            AppSettings.LauncherStarted = false;
            AppSettings.MultipleTaskName = "";
        }

        // Code to execute when the application is activated (brought to foreground)
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
        }

        // Code to execute when the application is deactivated (sent to background)
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        // Code to execute when the application is closing (eg, user hit Back)
        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }
    }
}
