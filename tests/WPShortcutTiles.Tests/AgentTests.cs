/*
 * Pins a tile with the app, turns the Settings switches the app saves, and leaves the app. The
 * test then changes a radio on the phone and runs the background agent through phone.RunAgent. The
 * pinned tile must then reflect both the radio and the saved switches, although the app itself is
 * no longer running.
 */
using Xunit;

namespace WPShortcutTiles.Tests
{
    // The background agent, scheduled from Settings, refreshes the pinned tiles.
    public class AgentTests : PhoneTest
    {
        // Pins the shortcut, turns the Settings switches, then leaves the app.
        private void PinAndSwitch(string shortcut, params string[] switches)
        {
            phone.Start();
            // Answers OK to the pin question, so the tile exists before the agent runs.
            TapAndAnswer(shortcut);
            phone.Tap("InfoBt");
            phone.Tap("InfoTwo");
            foreach (string name in switches) phone.Tap(name);
            // The first Back closes the Settings page and the second leaves the main page, so the
            // app is not running when the agent runs.
            phone.Back();
            phone.Back();
        }

        [Fact]
        public void TheScheduledAgentRefreshesPinnedTilesFromTheRadios()
        {
            PinAndSwitch("WifiBt", "AgentToggle");
            phone.WiFiEnabled = false;

            // RunAgent returns true only when an agent was scheduled and ran.
            Assert.True(phone.RunAgent());

            Assert.Equal("/Image/Tiles/White/WifiOff.png", Tile("Wifi").Data.BackgroundImage.OriginalString);
            Assert.Equal("Wifi settings Is Disabled", Tile("Wifi").Data.BackContent);
        }

        [Fact]
        public void TheAgentReadsTheSettingsTheAppSaved()
        {
            PinAndSwitch("CellularBt", "LiveTileToggle", "StatusToggle", "AgentToggle");
            phone.CellularDataEnabled = false;

            // Cellular is off, but with the live tile and status switches off the agent keeps the
            // plain icon and clears the back text.
            Assert.True(phone.RunAgent());

            Assert.Equal("/Image/Tiles/White/Cellular.png", Tile("Cellular").Data.BackgroundImage.OriginalString);
            Assert.Equal("", Tile("Cellular").Data.BackContent);
        }
    }
}
