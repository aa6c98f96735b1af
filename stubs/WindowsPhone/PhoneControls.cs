// Stand-in for the phone's own controls and devices on Windows Phone 7.1: Pivot, the toolkit's ToggleSwitch and
// gestures, the Bing Maps control (Microsoft.Phone.Controls.Maps), Expression's SketchBorderSL, the vibrator and
// XNA's Game.Exit. Each holds its values; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Device.Location;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls.Maps.Core;

namespace Microsoft.Phone.Controls
{
    public class PivotItem : ContentControl
    {
        public object Header { get; set; }
    }

    public class Pivot : System.Windows.Controls.Primitives.Selector
    {
        public Pivot() { selectedIndex = 0; }
    }

    public class ToggleSwitch : ContentControl
    {
        private bool? isChecked = false;

        public event EventHandler<RoutedEventArgs> Checked;
        public event EventHandler<RoutedEventArgs> Unchecked;

        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                // A null value raises Unchecked in this stub, unlike the toolkit's ToggleSwitch,
                // which raises its Indeterminate event for null.
                var handler = value == true ? Checked : Unchecked;
                if (handler != null) handler(this, new RoutedEventArgs { OriginalSource = this });
            }
        }

        internal override void OnTap(object source, Point point)
        {
            base.OnTap(source, point);
            IsChecked = IsChecked != true;
        }
    }

    public class GestureEventArgs : EventArgs
    {
        private readonly Point point;
        internal GestureEventArgs(Point point) { this.point = point; }
        /// <summary>
        /// relativeTo is ignored in this stub, so every element gets the same point back, unlike
        /// the toolkit, which gives the position relative to that element.
        /// </summary>
        public Point GetPosition(UIElement relativeTo) { return point; }
    }

    public class GestureListener
    {
        public event EventHandler<GestureEventArgs> Tap;
        internal void OnTap(Point point) { if (Tap != null) Tap(this, new GestureEventArgs(point)); }
    }

    public static class GestureService
    {
        public static GestureListener GetGestureListener(DependencyObject obj)
        {
            var element = (UIElement)obj;
            return element.Listener ?? (element.Listener = new GestureListener());
        }

        public static void SetGestureListener(DependencyObject obj, GestureListener value)
        {
            ((UIElement)obj).Listener = value;
        }
    }
}

namespace Microsoft.Phone.Controls.Maps.Core
{
    public abstract class MapMode
    {
    }
}

namespace Microsoft.Phone.Controls.Maps.Platform
{
    public class Credentials
    {
        public string ApplicationId { get; set; }
    }
}

namespace Microsoft.Phone.Controls.Maps
{
    public class RoadMode : MapMode
    {
    }

    public class AerialMode : MapMode
    {
    }

    public class Pushpin : ContentControl
    {
        public GeoCoordinate Location { get; set; }
    }

    // A Web Mercator map of the map control's size, centred on Center at ZoomLevel.
    public class Map : Control
    {
        private const double TileSize = 256;

        public Map()
        {
            Children = new ElementCollection<UIElement>(this);
            Mode = new RoadMode();
            Center = new GeoCoordinate(0, 0);
            ZoomLevel = 1;
            Width = 456;
            Height = 400;
        }

        public ElementCollection<UIElement> Children { get; private set; }
        public MapMode Mode { get; set; }
        /// <summary>
        /// Center and ZoomLevel can be set only through SetView in this stub, while the Bing Maps
        /// control also lets each be set directly.
        /// </summary>
        public GeoCoordinate Center { get; private set; }
        public double ZoomLevel { get; private set; }
        public double Width { get; set; }
        public double Height { get; set; }

        internal override IEnumerable<UIElement> LogicalChildren { get { return Children; } }

        public void SetView(GeoCoordinate center, double zoomLevel)
        {
            Center = center;
            ZoomLevel = zoomLevel;
        }

        public GeoCoordinate ViewportPointToLocation(Point viewportPoint)
        {
            double world = TileSize * Math.Pow(2, ZoomLevel);
            double sin = Math.Sin(Center.Latitude * Math.PI / 180);
            double x = (Center.Longitude + 180) / 360 * world + viewportPoint.X - Width / 2;
            double y = (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * world + viewportPoint.Y - Height / 2;
            double longitude = x / world * 360 - 180;
            double latitude = 90 - 360 * Math.Atan(Math.Exp((y / world - 0.5) * 2 * Math.PI)) / Math.PI;
            return new GeoCoordinate(latitude, longitude);
        }
    }
}

namespace Microsoft.Expression.Prototyping.SketchControls
{
    // A sketch border holding its content.
    public class SketchBorderSL : ContentControl
    {
    }
}

namespace Microsoft.Devices
{
    public sealed class VibrateController
    {
        public static readonly VibrateController Default = new VibrateController();
        /// <summary>
        /// Does nothing in this stub; on the phone, Start vibrates the device for the given
        /// duration.
        /// </summary>
        public void Start(TimeSpan duration) { }
    }
}

namespace Microsoft.Xna.Framework
{
    public class Game
    {
        // Closes the app.
        public void Exit()
        {
            Microsoft.Phone.Phone.Current.Exit();
        }
    }
}
