using System.Globalization;
using System.Linq;
using System.Windows;
using Microsoft.Phone;
using Microsoft.Phone.Shell;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WPShortcutTiles.Tests
{
    // Each test on a fresh stand-in phone with the app installed; the phone is shared state, so tests run one at a time.
    public abstract class PhoneTest
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets a phone of its own.
        /// </summary>
        protected readonly Phone phone = new Phone(typeof(WP_Shortcut_Tiles.App).Assembly);

        protected PhoneTest()
        {
            // the phone's region format, in which the Position page writes its numbers
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        protected T Element<T>(string name)
        {
            return (T)phone.Page.FindName(name);
        }

        protected static ShellTile Tile(string launcherType)
        {
            // Returns null when the shortcut is not pinned. Throws if two tiles share a launcher
            // type.
            return ShellTile.ActiveTiles.SingleOrDefault(t => t.NavigationUri.OriginalString == "/Views/Launcher.xaml?LauncherType=" + launcherType);
        }

        // Taps the element and answers the question it asks.
        protected void TapAndAnswer(string name, MessageBoxResult answer = MessageBoxResult.OK)
        {
            // The question is asked during the tap, so the answer must be queued before it.
            phone.Answers.Enqueue(answer);
            phone.Tap(name);
        }
    }
}
