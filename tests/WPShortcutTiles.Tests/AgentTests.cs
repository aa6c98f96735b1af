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
    }
}
