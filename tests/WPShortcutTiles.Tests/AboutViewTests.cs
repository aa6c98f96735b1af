using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Scheduler;
using Microsoft.Phone.Tasks;
using Xunit;

namespace WPShortcutTiles.Tests
{
    // Jobs 6 and 7: the Settings and About pivot items of AboutView.
    public class AboutViewTests : PhoneTest
    {
        /// <summary>
        /// The settings page schedules its background agent under this name.
        /// ScheduledActionService.Find returns null once the agent is removed or was never added.
        /// </summary>
        private const string AgentName = "WP_Shortcut_Tiles_Update_Agent";

        /// <summary>
        /// Starts the app, opens the info bubble and taps a menu entry. InfoTwo lands on pivot
        /// index 0 (Settings) and InfoThree on index 1.
        /// </summary>
        private void OpenFromMenu(string item)
        {
            phone.Start();
            phone.Tap("InfoBt");
            phone.Tap(item);
        }

        [Fact]
        public void SettingsSwitchesAreSavedAndTheAgentScheduled()
        {
            OpenFromMenu("InfoTwo");
            Assert.Equal(0, Element<Pivot>("myPivot").SelectedIndex);
            Assert.Contains("<Settings>", phone.Screen());

            // Each tap flips a switch from its starting state. Afterwards AffStatus and
            // UseLiveTile read false and AgentTile reads true, so the first two start on and the
            // agent switch starts off.
            phone.Tap("StatusToggle");
            phone.Tap("LiveTileToggle");
            phone.Tap("AgentToggle");

            var settings = System.IO.IsolatedStorage.IsolatedStorageSettings.ApplicationSettings;
            Assert.False((bool)settings["AffStatus"]);
            Assert.False((bool)settings["UseLiveTile"]);
            Assert.True((bool)settings["AgentTile"]);
            // The status switch labels itself by its state: after it is turned off, its Content
            // reads "Disabled".
            Assert.Equal("Disabled", Element<ToggleSwitch>("StatusToggle").Content);
            Assert.Equal("Description", ScheduledActionService.Find(AgentName).Description);

            // A second tap removes the scheduled action and stores false again.
            phone.Tap("AgentToggle");
            Assert.Null(ScheduledActionService.Find(AgentName));
            Assert.False((bool)settings["AgentTile"]);
        }

        [Fact]
        public void BlockedBackgroundAgentsTurnTheSwitchBackOff()
        {
            // With agents blocked, the phone refuses to schedule the agent. The app then shows
            // "Manual Lock" and turns the switch back off.
            phone.AgentsBlocked = true;
            OpenFromMenu("InfoTwo");

            phone.Tap("AgentToggle");

            Assert.Equal("Manual Lock", phone.Messages.Last());
            Assert.False(Element<ToggleSwitch>("AgentToggle").IsChecked);
            Assert.Null(ScheduledActionService.Find(AgentName));

            // Turns the agent on while scheduling is allowed, leaves the page, then blocks agents
            // before reopening Settings. The switch must read off, and "Manual Lock" must still
            // have appeared only once, so reopening the page shows no second message.
            phone.AgentsBlocked = false;
            phone.Tap("AgentToggle");
            phone.Back();
            phone.AgentsBlocked = true;
            phone.Tap("InfoBt");
            phone.Tap("InfoTwo");
            Assert.False(Element<ToggleSwitch>("AgentToggle").IsChecked);
            Assert.Single(phone.Messages, m => m == "Manual Lock");
        }

        [Fact]
        public void AboutEntriesOpenTheirTasks()
        {
            OpenFromMenu("InfoThree");
            Assert.Equal(1, Element<Pivot>("myPivot").SelectedIndex);
            Assert.Contains("\"WP Shortcut Tiles\" Version Jane Doe", phone.Screen());
            Assert.Contains("janedoe@mail.example", phone.Screen());
            Assert.Contains("@janedoe", phone.Screen());

            // Each tap shows a task and Back returns to the app, so phone.Tasks[0..6] line up with
            // this array's order.
            foreach (string entry in new[] { "RateBt", "AppBt", "MailBt", "TwitterBt", "RssBt", "image1", "image1_Copy4" })
            {
                phone.Tap(entry);
                phone.Back();
            }

            // RateBt and both images give a review task. AppBt searches the store for the
            // developer's name.
            Assert.IsType<MarketplaceReviewTask>(phone.Tasks[0]);
            Assert.Equal("Jane Doe - (janedoe)", Assert.IsType<MarketplaceSearchTask>(phone.Tasks[1]).SearchTerms);
            var mail = Assert.IsType<EmailComposeTask>(phone.Tasks[2]);
            Assert.Equal("janedoe@mail.example", mail.To);
            Assert.Equal("[Mail us: WP Shortcut Tiles]", mail.Subject);
            // The Twitter entry opens a browser on a "#!" profile address. The RSS entry opens the
            // blog.
            Assert.Equal(new Uri("https://twitter.com/#!/janedoe"), Assert.IsType<WebBrowserTask>(phone.Tasks[3]).Uri);
            Assert.Equal(new Uri("https://janedoe.blog.example"), Assert.IsType<WebBrowserTask>(phone.Tasks[4]).Uri);
            Assert.IsType<MarketplaceReviewTask>(phone.Tasks[5]);
            Assert.IsType<MarketplaceReviewTask>(phone.Tasks[6]);
        }

        [Fact]
        public void TheCornerIconStepsThroughThePivotItems()
        {
            OpenFromMenu("InfoThree");
            // Each tap on imageAbout swaps its icon, giving these four in order. The fifth tap
            // reaches the page whose screen contains "<Update(s)>".
            string[] icons = { "add", "next", "settings", "questionmark" };

            foreach (string icon in icons)
            {
                phone.Tap("imageAbout");
                Assert.Equal("/Image/AboutIcons/" + icon + ".png",
                    ((BitmapImage)Element<Image>("imageAbout").Source).UriSource.OriginalString);
            }
            phone.Tap("imageAbout");
            Assert.Contains("<Update(s)>", phone.Screen());
            Assert.Equal("{0} • {1} 1.0", Element<TextBlock>("newVwersionOneText").Text);
        }
    }
}
