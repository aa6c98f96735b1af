/*
 * Holds page paths, tile names and messages, image and launcher codes, and builds the navigation
 * and image URIs for launcher tiles. A launcher code such as "Wifi" is the key for every tile.
 * MakeLauncherUri turns it into the tile's navigation URI, and MakeDefaultTileUri maps it through
 * the icon constants to an image path. The Text properties describe the current network state.
 * PinEngineUpdate, which ScheduledAgent.OnInvoke calls, rebuilds a fixed list of tiles from these
 * pieces. Every tile is passed through ShellTileHelpersCore.Update, so only tiles already pinned
 * change.
 */
using System;
using Microsoft.Phone.Net.NetworkInformation;
using ShortcutTilesUpdateAgent.Localization;
using ShortcutTilesUpdateAgent.ShellTiles;

namespace ShortcutTilesUpdateAgent
{
    public static class UIConstants
    {
        /// <summary>
        /// Relative page paths; LaunchView is the target page of every launcher tile URI.
        /// </summary>
        public static readonly string LaunchView = "/Views/Launcher.xaml";
        public static readonly string HomePage = "/Views/MainPage.xaml";
        public static readonly string AboutView = "/Views/AboutView.xaml";
        public static readonly string PositionView = "/Views/PositionView.xaml";
 
        //Names actions tiles
        public static string NameCellular = LocalizationStrings.LinkCellular;
        /// <summary>
        /// These static fields read LocalizationStrings once, when the class first initialises, so
        /// a later change of language isn't picked up until the process restarts.
        /// </summary>
        public static string NameWifi = LocalizationStrings.LinkWifi;
        public static string NameAirplane = LocalizationStrings.LinkAirplaneMode;
        public static string NameBluetooth = LocalizationStrings.LinkBluetooth;
        public static string NameNewMail = LocalizationStrings.LinkNewMail;
        public static string NameNewSms = LocalizationStrings.LinkNewSms;
        public static string NameShareStatus = LocalizationStrings.LinkShareStatus;
        public static string NameShareLink = "Share Link";
        public static string NameCellularWifi = LocalizationStrings.LinkCellularToWifi;
        public static string NameWifiCellular = LocalizationStrings.LinkWifiToCellular;
        public static string NameMusicStore = LocalizationStrings.LinkMusicStore;
        public static string NameLocation = LocalizationStrings.LinkLocation;
        /// <summary>
        /// Combined names are the two localized link names joined by one space.
        /// </summary>
        public static string NameBluetoothWifi = LocalizationStrings.LinkBluetooth + " " + LocalizationStrings.LinkWifi;
        public static string NameCellularBluetooth = LocalizationStrings.LinkCellular + " " + LocalizationStrings.LinkBluetooth;

        //Tile Message content
        public static string TextAirplane = LocalizationStrings.TileMessageAirplane;
        public static string TextBluetooth = LocalizationStrings.TileMessageBluetooth;
        public static string TextNewMail = LocalizationStrings.TileMessageMail;
        public static string TextNewSms = LocalizationStrings.TileMessageSms;
        public static string TextShareStatus = LocalizationStrings.TileMessageStatus;
        /// <summary>
        /// Unlike its neighbours, this text and NameShareLink are fixed English literals rather
        /// than localized strings.
        /// </summary>
        public static string TextShareLink = "Share a Link";
        public static string TextMusicStore = LocalizationStrings.TileMessageMusicStore;
        public static string TextLocation = LocalizationStrings.TileMessageLocation;
        public static string TextBluetoothWifi = LocalizationStrings.TileMessageBluetoothWifi;
        public static string TextCellularBluetooth = LocalizationStrings.TileMessageCellularBluetooth;


        //Tile icons
        public static string iconCellular
        {
            get
            {
                // With AffStatus on, the image reflects whether cellular data is enabled when the
                // getter runs, so each PinEngineUpdate can switch between the CellularOn and
                // CellularOff images.
                if (AppSettings.AffStatus)
                {
                    if (DeviceNetworkInformation.IsCellularDataEnabled)
                        return "CellularOn";
                    else
                        return "CellularOff";
                }
                // With AffStatus off, the fallback is the launcher code itself, so the plain image
                // file shares the code's name.
                return LaunchCellular;
            }
        }
        public const string iconAirplane = "Airplane";
        public const string iconBluetooth = "BlueTooth";
        public static string iconWifi
        {
            get
            {
                if (AppSettings.AffStatus)
                {
                    if (DeviceNetworkInformation.IsWiFiEnabled)
                        return "WifiOn";
                    else
                        return "WifiOff";
                }
                // Same fallback rule as iconCellular, giving the plain Wifi image.
                return LaunchWifi;
                
            }
        }
        public const string iconNewMail = "Mail";
        public const string iconNewSms = "Sms";
        public const string iconShareStatus = "ShareStatus";
        public const string iconShareLink = "ShareLink";
        public const string iconCellularWifi = "CellularWifi";
        public const string iconWifiCellular = "WifiCellular";
        public const string iconMusicStore = "MusicStore";
        public const string iconPosition = "Position";
        public const string iconBluetoothWifi = "BluetoothWifi";
        public const string iconCellularBluetooth = "CellularBluetooth";


       
       
        /// <summary>
        /// Launcher codes are the switch labels in MakeDefaultTileUri and the LauncherType query
        /// value, so each must stay a compile-time constant and be distinct from the others.
        /// </summary>
        public const string LaunchCellular = "Cellular";
        public const string LaunchWifi = "Wifi";
        public const string LaunchAirplane = "Airplane";
        public const string LaunchBluetooth = "BlueTooth";
        public const string LaunchNewMail = "Mail";
        public const string LaunchNewSms = "Sms";
        public const string LaunchShareStatus = "ShareStatus";
        public const string LaunchShareLink = "ShareLink";
        /// <summary>
        /// MakeUri and MakeLauncherUri use only index 0 ('?') and index 1 ('='), so reordering this
        /// array changes every generated navigation URI.
        /// </summary>
        public static readonly char[] QUERYSTRINGSEPARATORS = new[] {'?', '=', '&'};
        public const string LaunchAbout = "questionmark";
        public const string LaunchUnpinTiles = "UnpinTile";
        public const string LaunchShareApp = "share";
        public const string LaunchCellularWifi = "CellularWifi";
        public const string LaunchWifiCellular = "WifiCellular";
        public const string LaunchMusicStore = "MusicStore";
        public const string LaunchLocation = "Position";
        public const string LaunchBluetoothWifi = "BluetoothWifi";
        public const string LaunchCellularBluetooth = "CellularBluetooth";
        /// <summary>
        /// Query parameter names used as keys in generated URIs; the value after '=' is the
        /// launcher code or id.
        /// </summary>
        public const string LauncherTypeQueryParam = "LauncherType";
        public const string LauncherAboutSettingsIdQueryParam = "LauncherAboutSettingsId";


        public static string TextCellular
        {
            get
            {
                // Evaluated on every read, so it reflects the current state; for example, it reads
                // the cellular link name, "is", then the enabled or disabled word, joined by
                // single spaces.
                return LocalizationStrings.LinkCellular + " " + LocalizationStrings.CommonIs + " " + ((DeviceNetworkInformation.IsCellularDataEnabled) ? LocalizationStrings.CommonEnabled : LocalizationStrings.CommonDisabled);
            }
        }
        public static string TextWifi
        {
            get
            {
                return LocalizationStrings.LinkWifi + " " + LocalizationStrings.CommonIs + " " + ((DeviceNetworkInformation.IsWiFiEnabled) ? LocalizationStrings.CommonEnabled : LocalizationStrings.CommonDisabled);
            }  
        }
        public static string TextCellularWifi
        {
            get
            {
                string c1 = LocalizationStrings.LinkCellular + " " + LocalizationStrings.CommonIs + " " + ((DeviceNetworkInformation.IsCellularDataEnabled) ? LocalizationStrings.CommonEnabled : LocalizationStrings.CommonDisabled);
                string c2 = LocalizationStrings.LinkWifi + " " + LocalizationStrings.CommonIs + " " + ((DeviceNetworkInformation.IsWiFiEnabled) ? LocalizationStrings.CommonEnabled : LocalizationStrings.CommonDisabled);
                // Two status sentences joined by a newline, cellular first, used as multi-line
                // tile back content.
                return c1 + "\n" + c2;
            }
        }
        public static string TextWifiCellular
        {
            get
            {
                // Same sentences as TextCellularWifi in the opposite order, wifi first.
                string c1 = LocalizationStrings.LinkWifi + " " + LocalizationStrings.CommonIs + " " + ((DeviceNetworkInformation.IsWiFiEnabled) ? LocalizationStrings.CommonEnabled : LocalizationStrings.CommonDisabled);
                string c2 = LocalizationStrings.LinkCellular + " " + LocalizationStrings.CommonIs + " " + ((DeviceNetworkInformation.IsCellularDataEnabled) ? LocalizationStrings.CommonEnabled : LocalizationStrings.CommonDisabled);
                return c1 + "\n" + c2;
            }
        }


        /// <summary>
        /// Create a relative Uri from the specified string
        /// </summary>
        public static Uri MakeUri(string uri)
        {
            // Relative URIs only; an absolute string here makes the Uri constructor throw.
            return new Uri(uri, UriKind.Relative);
        }

      
        public static Uri MakeUri(string uri, string queryParam, string id)
        {

            // The id is inserted unescaped; for example, ("/Views/AboutView.xaml",
            // "LauncherAboutSettingsId", "5") gives
            // "/Views/AboutView.xaml?LauncherAboutSettingsId=5".
            string navigationUri = string.Format("{0}{1}{2}{3}{4}", uri, QUERYSTRINGSEPARATORS[0], queryParam, QUERYSTRINGSEPARATORS[1], id);
            return new Uri(navigationUri, UriKind.Relative);
        }

        /// <summary>
        /// Create a uri in case of launcher tile
        /// </summary>
        /// <param name="laucher"></param>
        /// <returns></returns>
        public static Uri MakeLauncherUri(string laucher)
        {
            // For example, LaunchWifi gives "/Views/Launcher.xaml?LauncherType=Wifi";
            // PinEngineUpdate relies on this exact text to find each tile again.
            string navigationUri = string.Format("{0}{1}{2}{3}{4}", LaunchView, QUERYSTRINGSEPARATORS[0],LauncherTypeQueryParam,QUERYSTRINGSEPARATORS[1],laucher);
            return new Uri(navigationUri, UriKind.Relative);
        }

        /// <summary>
        /// Create  a uri for default tile image
        /// </summary>
        /// <param name="launcher"></param>
        /// <returns></returns>
        public static Uri MakeDefaultTileUri(string launcher)
        {
            // The image folder is always White; no theme check is made.
            string theme = "White";
            string image = "";
            // The switch maps a launcher code to an image name; a code not listed here, such as
            // LaunchShareLink, leaves image as the empty string it started with.
            switch (launcher)
            {
                
                case LaunchCellular:
                    // Cellular and Wifi go through the state-aware getters, so the same launcher
                    // can map to different images on successive calls.
                    image = iconCellular;
                    break;
                
                case LaunchAirplane:
                    image = iconAirplane;
                    break;
                
                case LaunchWifi:
                    image = iconWifi;
                    break;
                
                case LaunchBluetooth:
                    image = iconBluetooth;
                    break;
                
                case LaunchNewMail:
                    image = iconNewMail;
                    break;
                
                case LaunchNewSms:
                    image = iconNewSms;
                    break;
                
                case LaunchShareStatus:
                    image = iconShareStatus;
                    break;
                
                case LaunchWifiCellular:
                    image = iconWifiCellular;
                    break;
                
                case LaunchCellularWifi:
                    image = iconCellularWifi;
                    break;

                case LaunchMusicStore:
                    image = iconMusicStore;
                    break;
                
                case LaunchLocation:
                    image = iconPosition;
                    break;
                
                case LaunchBluetoothWifi:
                    image = iconBluetoothWifi;
                    break;

                case LaunchCellularBluetooth:
                    image = iconCellularBluetooth;
                    break;


            }

            // For example, LaunchWifi with AffStatus on and Wi-Fi enabled gives
            // "/Image/Tiles/White/WifiOn.png".
            return new Uri(string.Format("/Image/Tiles/{0}/{1}.png", theme, image), UriKind.Relative);
           
        }

        /// <summary>
        /// Refreshes 13 launcher tiles in turn, each with count 0, its default image and its status
        /// or message text as back content. Unpinned tiles are skipped inside Update, so the full
        /// list is safe to run every time. Share Link isn't in the list.
        /// </summary>
        public static void PinEngineUpdate()
        {
            // Text properties are recomputed on each call, so the Cellular, Wifi and combined
            // tiles pick up the network state at the time this runs.
            ShellTileHelpersCore.Update(MakeLauncherUri(LaunchCellular), ShellTileHelpersUI.TileDatatMaker(NameCellular, MakeDefaultTileUri(LaunchCellular), 0, TextCellular));
            ShellTileHelpersCore.Update(MakeLauncherUri(LaunchWifi), ShellTileHelpersUI.TileDatatMaker(NameWifi, MakeDefaultTileUri(LaunchWifi), 0, TextWifi));
            ShellTileHelpersCore.Update(MakeLauncherUri(LaunchBluetooth), ShellTileHelpersUI.TileDatatMaker(NameBluetooth, MakeDefaultTileUri(LaunchBluetooth), 0, TextBluetooth));
            ShellTileHelpersCore.Update(MakeLauncherUri(LaunchAirplane), ShellTileHelpersUI.TileDatatMaker(NameAirplane, MakeDefaultTileUri(LaunchAirplane), 0, TextAirplane));
            ShellTileHelpersCore.Update(MakeLauncherUri(LaunchNewMail), ShellTileHelpersUI.TileDatatMaker(NameNewMail, MakeDefaultTileUri(LaunchNewMail), 0, TextNewMail));
            ShellTileHelpersCore.Update(MakeLauncherUri(LaunchNewSms), ShellTileHelpersUI.TileDatatMaker(NameNewSms, MakeDefaultTileUri(LaunchNewSms), 0, TextNewSms));
            ShellTileHelpersCore.Update(MakeLauncherUri(LaunchShareStatus), ShellTileHelpersUI.TileDatatMaker(NameShareStatus, MakeDefaultTileUri(LaunchShareStatus), 0, TextShareStatus));
            ShellTileHelpersCore.Update(MakeLauncherUri(LaunchWifiCellular), ShellTileHelpersUI.TileDatatMaker(NameWifiCellular, MakeDefaultTileUri(LaunchWifiCellular), 0, TextWifiCellular));
            ShellTileHelpersCore.Update(MakeLauncherUri(LaunchCellularWifi), ShellTileHelpersUI.TileDatatMaker(NameCellularWifi, MakeDefaultTileUri(LaunchCellularWifi), 0, TextCellularWifi));
            ShellTileHelpersCore.Update(MakeLauncherUri(LaunchMusicStore), ShellTileHelpersUI.TileDatatMaker(NameMusicStore, MakeDefaultTileUri(LaunchMusicStore), 0, TextMusicStore));
            ShellTileHelpersCore.Update(MakeLauncherUri(LaunchLocation), ShellTileHelpersUI.TileDatatMaker(NameLocation, MakeDefaultTileUri(LaunchLocation), 0, TextLocation));
            ShellTileHelpersCore.Update(MakeLauncherUri(LaunchBluetoothWifi), ShellTileHelpersUI.TileDatatMaker(NameBluetoothWifi, MakeDefaultTileUri(LaunchBluetoothWifi), 0, TextBluetoothWifi));
            ShellTileHelpersCore.Update(MakeLauncherUri(LaunchCellularBluetooth), ShellTileHelpersUI.TileDatatMaker(NameCellularBluetooth, MakeDefaultTileUri(LaunchCellularBluetooth), 0, TextCellularBluetooth));
        }
    }
}
