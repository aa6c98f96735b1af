// Stand-in for the Bing Maps geocode service (the app's service reference WP_Shortcut_Tiles.GeocodeService):
// answers a reverse geocode with one address computed from the request's location; without the phone's
// network the call fails, and reading the answer's Result throws, as a failed call does.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Device.Location;
using System.Globalization;
using System.Windows;
using Microsoft.Phone.Controls.Maps.Platform;
using Microsoft.Phone.Net.NetworkInformation;

namespace WP_Shortcut_Tiles.GeocodeService
{
    public class ReverseGeocodeRequest
    {
        public Credentials Credentials { get; set; }
        public GeoCoordinate Location { get; set; }
    }

    public class Address
    {
        public string AddressLine { get; set; }
        public string PostalCode { get; set; }
    }

    public class GeocodeResult
    {
        public Address Address { get; set; }
    }

    public class GeocodeResponse
    {
        public List<GeocodeResult> Results { get; set; }
    }

    public class ReverseGeocodeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly GeocodeResponse result;

        internal ReverseGeocodeCompletedEventArgs(GeocodeResponse result, Exception error) : base(error, false, null)
        {
            this.result = result;
        }

        public GeocodeResponse Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return result;
            }
        }
    }

    public class GeocodeServiceClient
    {
        /// <summary>
        /// The endpoint name is ignored here. A generated WCF client loads that endpoint's address
        /// and binding from the client configuration.
        /// </summary>
        public GeocodeServiceClient(string endpointConfigurationName) { }

        public event EventHandler<ReverseGeocodeCompletedEventArgs> ReverseGeocodeCompleted;

        public void ReverseGeocodeAsync(ReverseGeocodeRequest request)
        {
            ReverseGeocodeCompletedEventArgs args = DeviceNetworkInformation.IsNetworkAvailable
                ? new ReverseGeocodeCompletedEventArgs(new GeocodeResponse { Results = new List<GeocodeResult> { Locate(request.Location) } }, null)
                : new ReverseGeocodeCompletedEventArgs(null, new InvalidOperationException("The remote server returned an error: NotFound."));
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                if (ReverseGeocodeCompleted != null) ReverseGeocodeCompleted(this, args);
            });
        }

        // The stand-in holds no connection, so closing has nothing to release.
        public void CloseAsync() { }

        // The address of a location: its rounded coordinates, and a postal code of its tenth-of-a-degree cell.
        private static GeocodeResult Locate(GeoCoordinate location)
        {
            int cell = (int)Math.Floor((location.Latitude + 90) * 10) * 3600 + (int)Math.Floor((location.Longitude + 180) * 10);
            string line = string.Format(CultureInfo.InvariantCulture, "{0:0.000}° {1} {2:0.000}° {3}",
                Math.Abs(location.Latitude), location.Latitude < 0 ? "S" : "N", Math.Abs(location.Longitude), location.Longitude < 0 ? "W" : "E");
            return new GeocodeResult { Address = new Address { AddressLine = line, PostalCode = (cell % 100000).ToString("D5") } };
        }
    }
}
