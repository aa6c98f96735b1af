// Stand-in for Microsoft.Phone.Shell of Windows Phone 7.1: the application's lifetime events, the application bar
// and the start screen's tiles, which live on the stand-in phone.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Phone.Shell
{
    public class LaunchingEventArgs : EventArgs { }
    public class ActivatedEventArgs : EventArgs { }
    public class DeactivatedEventArgs : EventArgs { }
    public class ClosingEventArgs : EventArgs { }

    public class PhoneApplicationService
    {
        public PhoneApplicationService() { Current = this; }

        public static PhoneApplicationService Current { get; private set; }
        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
        public event EventHandler<ClosingEventArgs> Closing;

        internal void OnLaunching() { if (Launching != null) Launching(this, new LaunchingEventArgs()); }
        internal void OnActivated() { if (Activated != null) Activated(this, new ActivatedEventArgs()); }
        internal void OnDeactivated() { if (Deactivated != null) Deactivated(this, new DeactivatedEventArgs()); }
        internal void OnClosing() { if (Closing != null) Closing(this, new ClosingEventArgs()); }
    }

    public class ApplicationBar
    {
        public ApplicationBar()
        {
            Buttons = new List<ApplicationBarIconButton>();
            MenuItems = new List<ApplicationBarMenuItem>();
        }

        /// <summary>
        /// IsVisible and IsMenuEnabled start false in this stub, unlike the phone's ApplicationBar,
        /// where both start true.
        /// </summary>
        public bool IsVisible { get; set; }
        public bool IsMenuEnabled { get; set; }
        public List<ApplicationBarIconButton> Buttons { get; private set; }
        public List<ApplicationBarMenuItem> MenuItems { get; private set; }
    }

    public class ApplicationBarMenuItem
    {
        public string Text { get; set; }
        public event EventHandler Click;
        internal void OnClick() { if (Click != null) Click(this, EventArgs.Empty); }
    }

    public class ApplicationBarIconButton : ApplicationBarMenuItem
    {
        public Uri IconUri { get; set; }
    }

    public abstract class ShellTileData
    {
        public string Title { get; set; }
    }

    public class StandardTileData : ShellTileData
    {
        public Uri BackgroundImage { get; set; }
        public int? Count { get; set; }
        public string BackTitle { get; set; }
        public string BackContent { get; set; }
        public Uri BackBackgroundImage { get; set; }
    }

    public sealed class ShellTile
    {
        private ShellTile(Uri navigationUri) { NavigationUri = navigationUri; Data = new StandardTileData(); }

        public Uri NavigationUri { get; private set; }
        // What the start screen shows of the tile.
        public StandardTileData Data { get; private set; }

        public static IEnumerable<ShellTile> ActiveTiles { get { return Phone.Current.Tiles.ToList(); } }

        /// <summary>
        /// The app stays in the foreground in this stub; on the phone, creating a tile takes the
        /// user to the start screen and deactivates the app.
        /// </summary>
        public static void Create(Uri navigationUri, ShellTileData initialData)
        {
            if (ActiveTiles.Any(t => t.NavigationUri == navigationUri))
                throw new InvalidOperationException("Tiles can only be created once for a navigation URI");
            var tile = new ShellTile(navigationUri);
            tile.Update(initialData);
            Phone.Current.Tiles.Add(tile);
        }

        // As the phone does, only the fields that are set change.
        public void Update(ShellTileData data)
        {
            var standard = data as StandardTileData ?? new StandardTileData();
            Data.Title = data.Title ?? Data.Title;
            Data.BackgroundImage = standard.BackgroundImage ?? Data.BackgroundImage;
            Data.Count = standard.Count ?? Data.Count;
            Data.BackTitle = standard.BackTitle ?? Data.BackTitle;
            Data.BackContent = standard.BackContent ?? Data.BackContent;
            Data.BackBackgroundImage = standard.BackBackgroundImage ?? Data.BackBackgroundImage;
        }

        public void Delete()
        {
            Phone.Current.Tiles.Remove(this);
        }
    }
}
