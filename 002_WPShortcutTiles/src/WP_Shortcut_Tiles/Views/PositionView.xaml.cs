/*
 * Shows the device's current position or a tapped map point as coordinates, a map pushpin and a
 * reverse-geocoded address, and lets the user send that address by SMS, email or a status update.
 * A GeoCoordinateWatcher is started when the page loads and restarted by the current-location
 * button. Its status and position events are forwarded to the UI thread, where the status text and
 * coordinate boxes are updated. Each new position or map tap first checks the TrackLocation
 * setting and asks for consent while it is off. It then moves the single pushpin and starts an
 * asynchronous Bing reverse-geocode request, whose completion fills LocationTxtBox. The aerialmode
 * field holds the map-mode toggle, and the share menu items read whatever address text is
 * currently shown.
 */
using System;
using System.Device.Location;
using System.Xml.Linq;
using System.Windows;
using Microsoft.Phone.Controls.Maps;
using Microsoft.Phone.Controls.Maps.Core;
using Microsoft.Phone.Controls.Maps.Platform;
using Nas2lor.Phone.Helpers;
using ShortcutTilesUpdateAgent;
using WP_Shortcut_Tiles.Localization;
using WP_Shortcut_Tiles.GeocodeService;
using GeoCoordinate = System.Device.Location.GeoCoordinate;

namespace WP_Shortcut_Tiles
{
    public partial class PositionView
    {
        /// <summary>
        /// Only one watcher is kept. StartLocationService stops and disposes the previous one
        /// before creating a new one.
        /// </summary>
        private GeoCoordinateWatcher watcher;
        /// <summary>
        /// Replaced on every position update or tap. The map's children are cleared first, so at
        /// most one pushpin is shown.
        /// </summary>
        private Pushpin mapPushpin;
        /// <summary>
        /// True while the map is in aerial mode; mapModeBt_Click flips it after switching the mode.
        /// </summary>
        private bool aerialmode = false;
        /// <summary>
        /// Sent as the ApplicationId of every reverse-geocode request.
        /// </summary>
        private string myBingCredential = "YOUR_BING_MAPS_KEY";

        public PositionView()
        {
                    
            InitializeComponent();

            LocationTxt.Text = LocalizationStrings.LocationName;
            LatitudeTxt.Text = LocalizationStrings.Latitude;
            LongitudeTxt.Text = LocalizationStrings.Longitude;
            AltitudeTxt.Text = LocalizationStrings.Altitude;

            // The location service starts on Loaded rather than in the constructor.
            Loaded += PositionView_Loaded;
        }

        void PositionView_Loaded(object sender, RoutedEventArgs e)
        {
            StartLocationService(GeoPositionAccuracy.High);
        }

        private void InappToast_OnClicked(object sender, EventArgs e)
        {
            toast.Hide();
        }

        /// <summary>
        /// Can be called repeatedly. Each call swaps in a new watcher with the given accuracy, and
        /// the old one is stopped and disposed first so that its events stop arriving.
        /// MovementThreshold of 20 means position events fire only after the device moves at least
        /// 20 metres.
        /// </summary>
        void StartLocationService(GeoPositionAccuracy accuracy)
        {
            if (watcher != null)
            {
                watcher.Stop();
                watcher.Dispose();
            }
            watcher = new GeoCoordinateWatcher(accuracy);
            watcher.MovementThreshold = 20;
            watcher.StatusChanged += (watcher_StatusChanged);
            watcher.PositionChanged += (watcher_PositionChanged);

            watcher.Start();
        }

        void watcher_StatusChanged(object sender, GeoPositionStatusChangedEventArgs e)
        {
            // The watcher raises its events off the UI thread, so the handler is queued on the
            // dispatcher before it touches any text box.
            Deployment.Current.Dispatcher.BeginInvoke(() => MyStatusChanged(e));
        }

        private void MyStatusChanged(GeoPositionStatusChangedEventArgs e)
        {
            switch (e.Status)
            {
                case GeoPositionStatus.Disabled:
                    // the application does not have the right capability or the location master switch is off
                    infoTbx.Text = "location is unsupported on this device";                   
                    break;
                case GeoPositionStatus.Initializing:
                    // the location service is initializing
                    infoTbx.Text = "initializing location service";                    
                    break;
                case GeoPositionStatus.NoData:
                    // the location service is working, but it cannot get location data
                    infoTbx.Text = "data unavailable";                    
                    break;
                case GeoPositionStatus.Ready:
                    // the location service is working and is receiving location data
                    infoTbx.Text = "receiving data";                                       
                    break;
            }
        }

        void watcher_PositionChanged(object sender, GeoPositionChangedEventArgs<GeoCoordinate> e)
        {
            Deployment.Current.Dispatcher.BeginInvoke(() => MyPositionChanged(e));
        }

        /// <summary>
        /// If tracking is off, the user is asked again on every position event until they accept
        /// with OK. Coordinates are shown with four decimals, so a latitude of 48.856613 displays
        /// as "48.8566". The map is then centered at zoom level 15 and the pushpin is moved.
        /// </summary>
        private void MyPositionChanged(GeoPositionChangedEventArgs<GeoCoordinate> e)
        {
            if (!AppSettings.TrackLocation)
            {
                if (MessageBox.Show(LocalizationStrings.TrackLocationAsk, AppSettings.AppName, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    AppSettings.TrackLocation = true;
                }
            }
            if (AppSettings.TrackLocation)
            {
                LatitudeTxtBox.Text = e.Position.Location.Latitude.ToString("0.0000");
                LongitudeTxtBox.Text = e.Position.Location.Longitude.ToString("0.0000");
                AltitudeTxtBox.Text = e.Position.Location.Altitude.ToString("0.0000");

                getAdress(e.Position.Location);

                double zoomLevel = 15;
                MapPositionPicker.SetView(e.Position.Location, zoomLevel);

                mapPushpin = new Pushpin();
                mapPushpin.Location = e.Position.Location;
                MapPositionPicker.Children.Clear();
                MapPositionPicker.Children.Add(mapPushpin);
            }
        }

        /// <summary>
        /// Repeats the consent check so it also works when called from a tap. It shows the
        /// indeterminate loading bar, then sends an asynchronous reverse-geocode request using the
        /// named binding configuration "BasicHttpBinding_IGeocodeService".
        /// </summary>
        private void getAdress(GeoCoordinate position)
        {
            if (!AppSettings.TrackLocation)
            {
                if (MessageBox.Show(LocalizationStrings.TrackLocationAsk, AppSettings.AppName, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    AppSettings.TrackLocation = true;
                }
            }
            if (AppSettings.TrackLocation)
            {
                Dispatcher.BeginInvoke(() => lodingBar.IsIndeterminate = true);
                ReverseGeocodeRequest request = new ReverseGeocodeRequest();
                request.Credentials = new Credentials();
                request.Credentials.ApplicationId = myBingCredential;
                request.Location = position;

                GeocodeServiceClient client = new GeocodeServiceClient("BasicHttpBinding_IGeocodeService");

                client.ReverseGeocodeCompleted += geocodeService_ReverseGeocodeCompleted;
                client.ReverseGeocodeAsync(request);
            }
        }

        /// <summary>
        /// Unsubscribes and closes the client before reading the result, so each client handles one
        /// reply only. Reading e.Result throws when the call failed, and the catch block reports
        /// that as a network problem. The loading bar is stopped on both paths. If the result holds
        /// no addresses, LocationTxtBox keeps its previous text.
        /// </summary>
        void geocodeService_ReverseGeocodeCompleted(object sender, ReverseGeocodeCompletedEventArgs e)
        {
            GeocodeServiceClient client = (GeocodeServiceClient)sender;
            client.ReverseGeocodeCompleted -= geocodeService_ReverseGeocodeCompleted;
            client.CloseAsync();
            try
            {
                if (e.Result.Results.Count > 0)
                {
                    var address = e.Result.Results[0].Address;
                    // Only the first result is used, shown as "AddressLine, PostalCode".
                    LocationTxtBox.Text = address.AddressLine + ", " + address.PostalCode;
                }
                Dispatcher.BeginInvoke(() => lodingBar.IsIndeterminate = false);
            }
            catch (Exception)
            {
                MessageBox.Show("A network connection is required, please check your network connection and try again");
                Dispatcher.BeginInvoke(() => lodingBar.IsIndeterminate = false);               
            }
        }

        /// <summary>
        /// Restarts the watcher, which produces a fresh position event and so re-centers the map on
        /// the device.
        /// </summary>
        private void currentLocationBt_Click(object sender, EventArgs e)
        {
            StartLocationService(GeoPositionAccuracy.High);
        }

        private void mapModeBt_Click(object sender, EventArgs e)
        {
            if (aerialmode)
            {
                MapPositionPicker.Mode = new RoadMode();
            }
            else
            {
                MapPositionPicker.Mode = new AerialMode();
            }
            aerialmode = !aerialmode;
        }

        /// <summary>
        /// Converts the tap point in map coordinates to a geographic location, clears the pushpins,
        /// requests the address for that point and places a new pin there. Altitude is set to 0 on
        /// the same GeoCoordinate the pin uses, so the altitude box shows "0.0000".
        /// </summary>
        private void GestureListener_Tap(object sender, Microsoft.Phone.Controls.GestureEventArgs e)
        {
            if (!AppSettings.TrackLocation)
            {
                if (MessageBox.Show(LocalizationStrings.TrackLocationAsk, AppSettings.AppName, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    AppSettings.TrackLocation = true;
                }
            }
            if (AppSettings.TrackLocation)
            {
                Point hitPoint = e.GetPosition(MapPositionPicker);

                GeoCoordinate location = MapPositionPicker.ViewportPointToLocation(hitPoint);

                MapPositionPicker.Children.Clear();

                getAdress(location);

                mapPushpin = new Pushpin();
                mapPushpin.Location = location;
                location.Altitude = 0;
                MapPositionPicker.Children.Add(mapPushpin);

                LatitudeTxtBox.Text = location.Latitude.ToString("0.0000");
                LongitudeTxtBox.Text = location.Longitude.ToString("0.0000");
                AltitudeTxtBox.Text = location.Altitude.ToString("0.0000");
            }
        }

        /// <summary>
        /// Each share item acts only when the address box holds non-blank text, which means a
        /// geocode reply must have arrived; otherwise nothing is launched.
        /// </summary>
        private void ApplicationBarMenuItemSms_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(LocationTxtBox.Text) && !string.IsNullOrWhiteSpace(LocationTxtBox.Text))
            {
                TaskLauncherHelpers.SmsComposeBody(LocationTxtBox.Text);
            }
        }

        private void ApplicationBarMenuItemEmail_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(LocationTxtBox.Text) && !string.IsNullOrWhiteSpace(LocationTxtBox.Text))
            {
                TaskLauncherHelpers.EmailComposeBody(LocationTxtBox.Text);
            }
        }

        private void ApplicationBarMenuItemSocial_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(LocationTxtBox.Text) && !string.IsNullOrWhiteSpace(LocationTxtBox.Text))
            {
                TaskLauncherHelpers.ShareStatus(LocationTxtBox.Text);
            }
        }
    }
}
