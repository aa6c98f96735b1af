using Xunit;

namespace WPShortcutTiles.Tests
{
    public class AgentTests : PhoneTest
    {
        [Fact]
        public void TheScheduledAgentRefreshesPinnedTilesFromTheRadios()
        {
            phone.Start();
            TapAndAnswer("WifiBt");
            phone.Tap("InfoBt");
            phone.Tap("InfoTwo");
            phone.Tap("AgentToggle");
            phone.Back();
            phone.Back();
            phone.WiFiEnabled = false;

            Assert.True(phone.RunAgent());

            Assert.Equal("/Image/Tiles/White/WifiOff.png", Tile("Wifi").Data.BackgroundImage.OriginalString);
            Assert.Equal("Wifi settings Is Disabled", Tile("Wifi").Data.BackContent);
        }

        [Fact]
        public void TheAgentReadsTheSettingsTheAppSaved()
        {
            phone.Start();
            TapAndAnswer("CellularBt");
            phone.Tap("InfoBt");
            phone.Tap("InfoTwo");
            phone.Tap("LiveTileToggle");
            phone.Tap("StatusToggle");
            phone.Tap("AgentToggle");
            phone.Back();
            phone.Back();
            phone.CellularDataEnabled = false;

            Assert.True(phone.RunAgent());

            Assert.Equal("/Image/Tiles/White/Cellular.png", Tile("Cellular").Data.BackgroundImage.OriginalString);
            Assert.Equal("", Tile("Cellular").Data.BackContent);
        }
    }
}
