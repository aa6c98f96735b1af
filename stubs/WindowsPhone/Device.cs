// Stand-in for the phone's radios, settings store and location service on Windows Phone 7.1
// (Microsoft.Phone.Net.NetworkInformation, System.IO.IsolatedStorage, System.Device.Location): each reads
// the stand-in phone, whose state the host or a test sets.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Phone;

namespace Microsoft.Phone.Net.NetworkInformation
{
    public enum NetworkInterfaceType { Wireless80211, MobileBroadbandGsm }
    public enum ConnectState { Disconnected, Connected }

    public static class DeviceNetworkInformation
    {
        public static bool IsWiFiEnabled { get { return Phone.Current.WiFiEnabled; } }
        public static bool IsCellularDataEnabled { get { return Phone.Current.CellularDataEnabled; } }
        public static bool IsNetworkAvailable { get { return Phone.Current.NetworkAvailable; } }
        public static string CellularMobileOperator { get { return Phone.Current.MobileOperator; } }
    }

    public class NetworkInterfaceInfo
    {
        public string InterfaceName { get; internal set; }
        public NetworkInterfaceType InterfaceType { get; internal set; }
        public ConnectState InterfaceState { get; internal set; }
    }

    // The phone's network interfaces: the Wi-Fi one is connected to the phone's Wi-Fi network while Wi-Fi is on.
    public class NetworkInterfaceList : IEnumerable<NetworkInterfaceInfo>
    {
        public IEnumerator<NetworkInterfaceInfo> GetEnumerator()
        {
            Phone phone = Phone.Current;
            yield return new NetworkInterfaceInfo
            {
                InterfaceName = phone.WiFiNetwork,
                InterfaceType = NetworkInterfaceType.Wireless80211,
                InterfaceState = phone.WiFiEnabled && phone.WiFiNetwork != null ? ConnectState.Connected : ConnectState.Disconnected
            };
            yield return new NetworkInterfaceInfo
            {
                InterfaceName = phone.MobileOperator,
                InterfaceType = NetworkInterfaceType.MobileBroadbandGsm,
                InterfaceState = phone.CellularDataEnabled ? ConnectState.Connected : ConnectState.Disconnected
            };
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace System.IO.IsolatedStorage
{
    // One store on the phone for the app and its agent.
    public sealed class IsolatedStorageSettings
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal IsolatedStorageSettings() { }

        public static IsolatedStorageSettings ApplicationSettings { get { return Phone.Current.Settings; } }

        public object this[string key]
        {
            get { return values[key]; }
            set { values[key] = value; }
        }

        public bool Contains(string key) { return values.ContainsKey(key); }
        public void Add(string key, object value) { values.Add(key, value); }
        public bool Remove(string key) { return values.Remove(key); }
        /// <summary>
        /// Writes nothing in this stub, so the values live only in memory; on Windows Phone, Save
        /// persists the settings to the app's isolated storage.
        /// </summary>
        public void Save() { }
    }
}

namespace System.Device.Location
{
    public enum GeoPositionAccuracy { Default, High }
    public enum GeoPositionStatus { Ready, Initializing, NoData, Disabled }

    public class GeoCoordinate
    {
        public GeoCoordinate() { }
        /// <summary>
        /// This stub has no range check, unlike System.Device.Location, where a latitude outside
        /// -90..90 or a longitude outside -180..180 throws ArgumentOutOfRangeException.
        /// </summary>
        public GeoCoordinate(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public GeoCoordinate(double latitude, double longitude, double altitude) : this(latitude, longitude) { Altitude = altitude; }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
    }

    public class GeoPosition<T>
    {
        public GeoPosition(DateTimeOffset timestamp, T location) { Timestamp = timestamp; Location = location; }
        public DateTimeOffset Timestamp { get; private set; }
        public T Location { get; private set; }
    }

    public class GeoPositionChangedEventArgs<T> : EventArgs
    {
        public GeoPositionChangedEventArgs(GeoPosition<T> position) { Position = position; }
        public GeoPosition<T> Position { get; private set; }
    }

    public class GeoPositionStatusChangedEventArgs : EventArgs
    {
        public GeoPositionStatusChangedEventArgs(GeoPositionStatus status) { Status = status; }
        public GeoPositionStatus Status { get; private set; }
    }

    // Reports the stand-in phone's position when started, and again each time the phone moves, until stopped.
    public class GeoCoordinateWatcher : IDisposable
    {
        public GeoCoordinateWatcher(GeoPositionAccuracy desiredAccuracy) { }

        /// <summary>
        /// Stored but never read: each set of Phone.Position reports to every started watcher
        /// however small the move, where the real watcher waits for this distance to be passed.
        /// </summary>
        public double MovementThreshold { get; set; }
        public event EventHandler<GeoPositionStatusChangedEventArgs> StatusChanged;
        public event EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>> PositionChanged;

        public void Start()
        {
            Phone.Current.Watchers.Add(this);
            // Reports at once, before Start returns, where the real watcher reports later, once
            // the location service answers.
            Report();
        }

        public void Stop()
        {
            Phone.Current.Watchers.Remove(this);
        }

        public void Dispose()
        {
            Stop();
        }

        internal void Report()
        {
            Phone phone = Phone.Current;
            GeoCoordinate position = phone.Position;
            var status = phone.LocationOff ? GeoPositionStatus.Disabled : position == null ? GeoPositionStatus.NoData : GeoPositionStatus.Ready;
            if (StatusChanged != null) StatusChanged(this, new GeoPositionStatusChangedEventArgs(status));
            if (status == GeoPositionStatus.Ready && PositionChanged != null)
                PositionChanged(this, new GeoPositionChangedEventArgs<GeoCoordinate>(new GeoPosition<GeoCoordinate>(DateTimeOffset.Now,
                    new GeoCoordinate(position.Latitude, position.Longitude, position.Altitude))));
        }
    }
}
