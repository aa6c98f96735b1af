/*
 * Opens the Position page through its Launcher URI and checks what it does with the phone's
 * location. The page first asks whether it may track, and OpenPosition queues that answer.
 * phone.Position then feeds the coordinates, which fill the text boxes, the map centre and its
 * single pushpin, and an address line. That address is what the sms, email and social buttons hand
 * to their tasks. Network, tracking and location service states change what is filled and what
 * message appears.
 */
using System.Device.Location;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls.Maps;
using Microsoft.Phone.Tasks;
using Xunit;

namespace WPShortcutTiles.Tests
{
    // The Position page, opened from the Location shortcut's tile.
    public class PositionViewTests : PhoneTest
    {
        private void OpenPosition(MessageBoxResult tracking = MessageBoxResult.OK)
        {
            // The question is asked during launch, so its answer must be queued before Start.
            phone.Answers.Enqueue(tracking);
            phone.Start("/Views/Launcher.xaml?LauncherType=Position");
        }

        private string Text(string name)
        {
            return Element<TextBox>(name).Text;
        }

        [Fact]
        public void ThePhonesPositionFillsThePageAndTheMap()
        {
            phone.Position = new GeoCoordinate(48.8584, 2.2945, 35);

            OpenPosition();

            // The tracking question is the only message, and it is matched by its end.
            Assert.EndsWith("For the Location tile you will need to differentiate LAT and LON: do you allow this app to use your location?", phone.Messages.Single());
            // Coordinates are written with four decimals, so an altitude of 35 reads "35.0000".
            // The address line gives three decimals with a hemisphere letter.
            Assert.Equal("48.8584", Text("LatitudeTxtBox"));
            Assert.Equal("2.2945", Text("LongitudeTxtBox"));
            Assert.Equal("35.0000", Text("AltitudeTxtBox"));
            Assert.Equal("48.858° N 2.295° E, 98622", Text("LocationTxtBox"));
            Assert.Equal("receiving data", Element<TextBlock>("infoTbx").Text);
            var map = Element<Map>("MapPositionPicker");
            // The map centres on the position at zoom 15, with exactly one pushpin there.
            Assert.Equal(48.8584, map.Center.Latitude);
            Assert.Equal(15, map.ZoomLevel);
            Assert.Equal(2.2945, ((Pushpin)map.Children.Single()).Location.Longitude);
            // The loading bar stops once position data has arrived.
            Assert.False(Element<ProgressBar>("lodingBar").IsIndeterminate);
        }

        [Fact]
        public void ATapOnTheMapPicksThatPoint()
        {
            phone.Position = new GeoCoordinate(48.8584, 2.2945, 35);
            OpenPosition();
            var map = Element<Map>("MapPositionPicker");

            // Tapping the map centre picks the same latitude. A picked point carries no altitude,
            // so the altitude box shows 0.0000.
            phone.Tap("MapPositionPicker", map.Width / 2, map.Height / 2);
            Assert.Equal("48.8584", Text("LatitudeTxtBox"));
            Assert.Equal("0.0000", Text("AltitudeTxtBox"));

            // The top-left corner lies north and west of the centre. The single pin moves there,
            // and the text boxes follow the pin.
            phone.Tap("MapPositionPicker", 0, 0);
            var pin = (Pushpin)map.Children.Single();
            Assert.True(pin.Location.Latitude > 48.8584 && pin.Location.Longitude < 2.2945);
            Assert.Equal(pin.Location.Latitude.ToString("0.0000"), Text("LatitudeTxtBox"));
            Assert.StartsWith(pin.Location.Latitude.ToString("0.000") + "° N", Text("LocationTxtBox"));
        }

        [Fact]
        public void TheMapModeButtonSwitchesRoadAndAerial()
        {
            OpenPosition();
            var map = Element<Map>("MapPositionPicker");

            // Each click toggles the mode, so two clicks return to road.
            phone.Click("map mode");
            Assert.IsType<AerialMode>(map.Mode);
            phone.Click("map mode");
            Assert.IsType<RoadMode>(map.Mode);
        }

        [Fact]
        public void TheAddressIsSharedBySmsEmailAndSocialStatus()
        {
            // A southern latitude loses its sign in the address: -33.8568 rounds to "33.857° S".
            phone.Position = new GeoCoordinate(-33.8568, 151.2153, 5);
            OpenPosition();
            string address = Text("LocationTxtBox");

            // Each click shows a task and Back returns, so the tasks come in sms, email, social
            // order.
            foreach (string item in new[] { "sms", "email", "social" })
            {
                phone.Click(item);
                phone.Back();
            }

            Assert.Equal("33.857° S 151.215° E, 22912", address);
            Assert.Equal(address, Assert.IsType<SmsComposeTask>(phone.Tasks[0]).Body);
            Assert.Equal(address, Assert.IsType<EmailComposeTask>(phone.Tasks[1]).Body);
            Assert.Equal(address, Assert.IsType<ShareStatusTask>(phone.Tasks[2]).Status);
        }

        [Fact]
        public void WithoutTrackingThereIsNoAddressToShare()
        {
            phone.Position = new GeoCoordinate(48.8584, 2.2945, 35);

            // With tracking refused, the text boxes stay null and the share buttons show no task.
            // The tracking question is the only message.
            OpenPosition(MessageBoxResult.Cancel);
            phone.Click("sms");
            phone.Click("email");
            phone.Click("social");

            Assert.Single(phone.Messages);
            Assert.Null(Text("LatitudeTxtBox"));
            Assert.Empty(phone.Tasks);
        }

        [Fact]
        public void WithoutNetworkTheAddressCantBeHad()
        {
            phone.Position = new GeoCoordinate(48.8584, 2.2945, 35);
            // Without network, the coordinates are still filled but the address stays null and a
            // network message is shown.
            phone.NetworkAvailable = false;

            OpenPosition();

            Assert.Equal("A network connection is required, please check your network connection and try again", phone.Messages.Last());
            Assert.Null(Text("LocationTxtBox"));
            Assert.Equal("48.8584", Text("LatitudeTxtBox"));
        }

        [Fact]
        public void AfterTheLocationButtonOneWatcherFollowsThePhone()
        {
            phone.Position = new GeoCoordinate(48.8584, 2.2945, 35);
            phone.NetworkAvailable = false;
            OpenPosition();
            // With the network off, each position update adds the network message. Exactly one
            // message after the move means only one watcher handled it, and the latitude box
            // follows the new position.
            phone.Click("location");
            phone.Messages.Clear();

            phone.Position = new GeoCoordinate(48.86, 2.295, 35);

            Assert.Single(phone.Messages);
            Assert.Equal("48.8600", Text("LatitudeTxtBox"));
        }

        [Fact]
        public void TheLocationServiceStatusShows()
        {
            // No position was set, so the status reads "data unavailable".
            OpenPosition();
            Assert.Equal("data unavailable", Element<TextBlock>("infoTbx").Text);

            // With location off, the location button reports the service as unsupported in the
            // status text and shows no message box.
            phone.LocationOff = true;
            phone.Click("location");
            Assert.Equal("location is unsupported on this device", Element<TextBlock>("infoTbx").Text);
            Assert.Empty(phone.Messages);
        }
    }
}
