/*
 * Starts the app at Launcher URIs, the same URIs the pinned tiles carry, and checks the task the
 * phone shows through phone.ShownTask. Back from a task returns to the app, which closes itself.
 * Two-step types show a second connection settings page on that return. ShownSettings narrows the
 * shown task to its connection settings type, so the step test can compare it as text.
 */
using Microsoft.Phone.Tasks;
using WP_Shortcut_Tiles;
using Xunit;

namespace WPShortcutTiles.Tests
{
    // A tile starts the app at its Launcher URI, which shows the phone's task.
    public class LauncherTests : PhoneTest
    {
        /// <summary>
        /// The launcher type name follows the equals sign. PhoneTest.Tile matches tiles by this
        /// same prefix.
        /// </summary>
        private const string Launcher = "/Views/Launcher.xaml?LauncherType=";

        /// <summary>
        /// Gives null when no task is shown or the shown task is not a ConnectionSettingsTask.
        /// Nullable ToString on null yields "", so a missing step fails the assertion instead of
        /// throwing.
        /// </summary>
        private ConnectionSettingsType? ShownSettings()
        {
            var task = phone.ShownTask as ConnectionSettingsTask;
            return task == null ? (ConnectionSettingsType?)null : task.ConnectionSettingsType;
        }

        [Fact]
        public void OpeningAPinnedTileShowsItsSettingsThenClosesTheApp()
        {
            phone.Start();
            TapAndAnswer("WifiBt");
            phone.Back();

            // Opens the pinned tile, which starts the app at the tile's NavigationUri.
            phone.Open(Tile("Wifi"));

            Assert.Equal(ConnectionSettingsType.WiFi, ShownSettings());
            // Back returns from settings to the app, which must close without recording an error.
            phone.Back();
            Assert.False(phone.IsRunning);
            Assert.Null(phone.Error);
        }

        [Fact]
        public void EachLauncherTypeShowsItsTask()
        {
            phone.Start(Launcher + "Cellular");
            Assert.Equal(ConnectionSettingsType.Cellular, ShownSettings());
            // The launcher type is spelled "BlueTooth" but maps to
            // ConnectionSettingsType.Bluetooth.
            phone.Start(Launcher + "BlueTooth");
            Assert.Equal(ConnectionSettingsType.Bluetooth, ShownSettings());
            phone.Start(Launcher + "Airplane");
            Assert.Equal(ConnectionSettingsType.AirplaneMode, ShownSettings());
            phone.Start(Launcher + "Mail");
            Assert.IsType<EmailComposeTask>(phone.ShownTask);
            phone.Start(Launcher + "Sms");
            Assert.IsType<SmsComposeTask>(phone.ShownTask);
            phone.Start(Launcher + "ShareStatus");
            Assert.IsType<ShareStatusTask>(phone.ShownTask);
            phone.Start(Launcher + "MusicStore");
            Assert.Equal(MarketplaceContentType.Music, Assert.IsType<MarketplaceHubTask>(phone.ShownTask).ContentType);
            // Position opens a page instead of a task, and one Back from it leaves the app.
            phone.Start(Launcher + "Position");
            Assert.IsType<PositionView>(phone.Page);
            phone.Back();
            Assert.False(phone.IsRunning);
        }

        [Fact]
        public void TwoStepTilesShowTheSecondSettingsOnReturnThenClose()
        {
            // Each row holds the launcher type, the settings shown first, and the settings shown
            // after the user returns.
            string[][] steps =
            {
                new[] { "WifiCellular", "WiFi", "Cellular" },
                new[] { "CellularWifi", "Cellular", "WiFi" },
                new[] { "BluetoothWifi", "Bluetooth", "WiFi" },
                new[] { "CellularBluetooth", "Cellular", "Bluetooth" },
            };
            foreach (string[] step in steps)
            {
                phone.Start(Launcher + step[0]);
                // For example WifiCellular shows WiFi. The first Back brings the app back, which
                // shows Cellular. The second Back closes the app.
                Assert.Equal(step[1], ShownSettings().ToString());
                phone.Back();
                Assert.Equal(step[2], ShownSettings().ToString());
                phone.Back();
                Assert.False(phone.IsRunning);
            }
        }

        [Fact]
        public void AFreshLaunchAfterAnUnfinishedTwoStepTileStartsOver()
        {
            phone.Start(Launcher + "WifiCellular");

            // A new launch arrives before the user has come back from the first step. Only
            // Airplane mode is shown and one Back closes the app, so the pending second step is
            // dropped.
            phone.Start(Launcher + "Airplane");

            Assert.Equal(ConnectionSettingsType.AirplaneMode, ShownSettings());
            phone.Back();
            Assert.False(phone.IsRunning);
        }

        [Fact]
        public void ALauncherUriWithoutTypeClosesTheApp()
        {
            // The URI has no LauncherType query, so the app closes with "Launcher not found" and
            // shows no task.
            phone.Start("/Views/Launcher.xaml");

            Assert.False(phone.IsRunning);
            Assert.Equal("Launcher not found", phone.Error);
            Assert.Empty(phone.Tasks);
        }
    }
}
