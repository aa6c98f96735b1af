/*
 * Drives the main page. Each shortcut button asks whether to pin its tile, or to remove it once
 * pinned, and TapAndAnswer queues the answer. Tiles are then checked in ShellTile.ActiveTiles.
 * Tile icons and back texts follow the phone's radios and the Settings switches. The info bubble
 * menu offers unpinning all tiles, sharing, review and store search, and each of these shows a
 * question or a task the phone records.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;
using Xunit;

namespace WPShortcutTiles.Tests
{
    // Jobs 1 to 4 and 8: the main page, pinning and unpinning, its menu.
    public class MainPageTests : PhoneTest
    {
        /// <summary>
        /// Each row holds the button name, the launcher type in the tile URI, the tile title, and
        /// the icon name under /Image/Tiles/White/. For example WifiBt pins the tile at
        /// LauncherType=Wifi, titled "Wifi settings", with WifiOn.png.
        /// </summary>
        private static readonly string[][] Shortcuts =
        {
            new[] { "CellularBt", "Cellular", "Cellular settings", "CellularOn" },
            new[] { "WifiBt", "Wifi", "Wifi settings", "WifiOn" },
            new[] { "BluetoothBt", "BlueTooth", "Bluetooth", "BlueTooth" },
            new[] { "AirplaneBt", "Airplane", "Airplane mode", "Airplane" },
            new[] { "MailBt", "Mail", "New email", "Mail" },
            new[] { "SmsBt", "Sms", "New message", "Sms" },
            new[] { "ShareStatusBt", "ShareStatus", "Social status", "ShareStatus" },
            new[] { "WifiCellularBt", "WifiCellular", "Wifi to Cellular", "WifiCellular" },
            new[] { "CellularWifieBt", "CellularWifi", "Cellular to Wifi", "CellularWifi" },
            new[] { "MusicStoreBt", "MusicStore", "Music+videos", "MusicStore" },
            new[] { "LocationBt", "Position", "Location", "Position" },
            new[] { "BluetoothWifiBt", "BluetoothWifi", "Bluetooth Wifi settings", "BluetoothWifi" },
            new[] { "CellularBluetoothBt", "CellularBluetooth", "Cellular settings Bluetooth", "CellularBluetooth" },
        };

        [Fact]
        public void StartShowsTheShortcutsAndRefreshesPinnedTiles()
        {
            phone.Start();
            TapAndAnswer("WifiBt");
            phone.Back();
            // Turns Wi-Fi off while the app is closed. The next Start must refresh the pinned tile
            // to WifiOff.png.
            phone.WiFiEnabled = false;

            phone.Start();

            Assert.IsType<WP_Shortcut_Tiles.MainPage>(phone.Page);
            Assert.Equal("By Jane Doe - (janedoe)", Element<TextBlock>("ApplicationTitle").Text);
            Assert.Equal("Wifi settings", Element<TextBlock>("wifiText").Text);
            Assert.Equal("Cellular settings Bluetooth", Element<TextBlock>("CellularBluetoothText").Text);
            Assert.Equal("/Image/Tiles/White/WifiOff.png", Tile("Wifi").Data.BackgroundImage.OriginalString);
        }

        [Fact]
        public void EachShortcutPinsItsLauncherTile()
        {
            phone.Start();
            // Pins every row in one run, answering OK to each question.
            foreach (string[] shortcut in Shortcuts)
            {
                TapAndAnswer(shortcut[0]);

                ShellTile tile = Tile(shortcut[1]);
                Assert.Equal(shortcut[2], tile.Data.Title);
                Assert.Equal("/Image/Tiles/White/" + shortcut[3] + ".png", tile.Data.BackgroundImage.OriginalString);
            }
            // Thirteen rows give thirteen distinct tiles, none replacing another.
            Assert.Equal(13, ShellTile.ActiveTiles.Count());
            // Messages[1] is the question for the second row, WifiBt, built as the tile title
            // followed by the question text.
            Assert.Equal("Wifi settings: Do you want to pin it on start ?", phone.Messages[1]);
            Assert.Equal("Wifi settings Is Enabled HomeNetwork", Tile("Wifi").Data.BackContent);
            // A two-step tile lists both radios, one per line, in the tile's order.
            Assert.Equal("Cellular settings Is Enabled\nWifi settings Is Enabled", Tile("CellularWifi").Data.BackContent);
        }

        [Fact]
        public void StatusIconsAndBackTextsFollowTheRadiosAndSettings()
        {
            // Both radios are off before launch, so the pinned tiles get the Off icons and "Is
            // Disabled" texts.
            phone.CellularDataEnabled = false;
            phone.WiFiEnabled = false;
            phone.Start();
            TapAndAnswer("CellularBt");
            TapAndAnswer("WifiBt");

            Assert.Equal("/Image/Tiles/White/CellularOff.png", Tile("Cellular").Data.BackgroundImage.OriginalString);
            Assert.Equal("Cellular settings Is Disabled", Tile("Cellular").Data.BackContent);
            Assert.Equal("Wifi settings Is Disabled", Tile("Wifi").Data.BackContent);

            phone.Tap("InfoBt");
            phone.Tap("InfoTwo");
            // Turning off status and live tile updates the already pinned tiles at once: plain
            // icons and empty back text.
            phone.Tap("StatusToggle");
            phone.Tap("LiveTileToggle");

            Assert.Equal("/Image/Tiles/White/Cellular.png", Tile("Cellular").Data.BackgroundImage.OriginalString);
            Assert.Equal("/Image/Tiles/White/Wifi.png", Tile("Wifi").Data.BackgroundImage.OriginalString);
            Assert.Equal("", Tile("Wifi").Data.BackContent);

            phone.Back();
            // A tile pinned after the switches were turned off also gets empty back text.
            TapAndAnswer("MailBt");
            Assert.Equal("", Tile("Mail").Data.BackContent);
        }

        [Fact]
        public void TappingAPinnedShortcutUnpinsIt()
        {
            phone.Start();
            TapAndAnswer("WifiBt");

            // The second tap on a pinned shortcut asks to remove it instead. The removal toast
            // stays until tapped.
            TapAndAnswer("WifiBt");

            Assert.Null(Tile("Wifi"));
            Assert.Equal("Wifi settings: Do you want to remove it on start ?", phone.Messages.Last());
            Assert.Contains("\"Wifi settings\" Removed!", phone.Screen());
            phone.Tap("toast");
            Assert.DoesNotContain("\"Wifi settings\" Removed!", phone.Screen());
        }

        [Fact]
        public void CancelAtAQuestionChangesNoTile()
        {
            phone.Start();
            TapAndAnswer("WifiBt", MessageBoxResult.Cancel);
            Assert.Null(Tile("Wifi"));

            TapAndAnswer("SmsBt");
            TapAndAnswer("SmsBt", MessageBoxResult.Cancel);
            phone.Tap("InfoBt");
            TapAndAnswer("InfoOne", MessageBoxResult.Cancel);

            Assert.NotNull(Tile("Sms"));
            // Four questions were asked (pin Wifi, pin Sms, remove Sms, unpin all), and each
            // counts even when it was cancelled.
            Assert.Equal(4, phone.Messages.Count);
        }

        [Fact]
        public void UnpinTilesRemovesEveryShortcutTile()
        {
            phone.Start();
            TapAndAnswer("WifiBt");
            TapAndAnswer("LocationBt");
            phone.Tap("InfoBt");

            // InfoOne unpins all, removing both the Wifi and Location tiles after a single
            // question.
            TapAndAnswer("InfoOne");

            Assert.Empty(ShellTile.ActiveTiles);
            Assert.Equal("Shortcut Tiles: Do you want to unpin all the tiles of Shortcut Tiles?", phone.Messages.Last());
            Assert.Contains("All tiles unpinned !", phone.Screen());
        }

        [Fact]
        public void TheInfoButtonOpensTheMenuAndTheBackKeyOrAnotherTapClosesIt()
        {
            phone.Start();
            var bubble = Element<ContentControl>("infoBubble");

            // InfoBt toggles the bubble open and closed.
            phone.Tap("InfoBt");
            Assert.Equal(Visibility.Visible, bubble.Visibility);
            phone.Tap("InfoBt");
            Assert.Equal(Visibility.Collapsed, bubble.Visibility);

            phone.Tap("InfoBt");
            // Back with the bubble open only closes it, and the app stays running.
            phone.Back();
            Assert.Equal(Visibility.Collapsed, bubble.Visibility);
            Assert.True(phone.IsRunning);

            phone.Tap("InfoBt");
            // Tapping a shortcut while the bubble is open also closes it.
            TapAndAnswer("SmsBt", MessageBoxResult.Cancel);
            Assert.Equal(Visibility.Collapsed, bubble.Visibility);

            // Back with the bubble closed leaves the app.
            phone.Back();
            Assert.False(phone.IsRunning);
        }

        [Fact]
        public void MenuItemsShareReviewAndSearchTheDevelopersApps()
        {
            phone.Start();
            foreach (string item in new[] { "InfoFour", "InfoFive", "InfoSix", "InfoSeven" })
            {
                // Reopens the bubble only when an earlier tap or return has collapsed it.
                if (Element<ContentControl>("infoBubble").Visibility == Visibility.Collapsed) phone.Tap("InfoBt");
                phone.Tap(item);
                phone.Back();
            }

            // Tasks follow tap order: InfoFour shares status, InfoFive shares a link, InfoSix
            // opens review and InfoSeven opens store search.
            var status = Assert.IsType<ShareStatusTask>(phone.Tasks[0]);
            Assert.Equal("Shortcut Tiles - a new WP8 app. #WPapps", status.Status);
            var link = Assert.IsType<ShareLinkTask>(phone.Tasks[1]);
            Assert.Equal("Shortcut Tiles - A new WP8 app", link.Title);
            Assert.Equal("Shortcut Tiles - a new WP8 app. #WPapps", link.Message);
            // Uri.ToString adds "/" to an address with an empty path, hence the trailing slash.
            Assert.Equal("https://janedoe.blog.example/", link.LinkUri.ToString());
            Assert.IsType<MarketplaceReviewTask>(phone.Tasks[2]);
            var search = Assert.IsType<MarketplaceSearchTask>(phone.Tasks[3]);
            Assert.Equal("Jane Doe - (janedoe)", search.SearchTerms);
            Assert.Equal(MarketplaceContentType.Applications, search.ContentType);
        }
    }
}
