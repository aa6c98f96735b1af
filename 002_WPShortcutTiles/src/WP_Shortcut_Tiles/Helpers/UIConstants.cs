/*
 * Defines the navigation targets, launcher keys, tile icon names, tile titles and back-of-tile
 * texts for the shortcut tiles, and turns them into relative URIs and StandardTileData. A launcher
 * key such as LaunchWifi selects three things: an icon name through MakeDefaultTileUri, a tile
 * identity URI through MakeLauncherUri, and a title and back text from the Name* and Text*
 * members. PinEngineUpdate combines these for each listed launcher and passes each URI and tile
 * data pair to ShellTileHelpersCore.Update. Cellular and Wi-Fi icons and texts read
 * DeviceNetworkInformation on every access, so they reflect the radio state at the moment the
 * tiles are refreshed. ShellTileHelpersUI builds the tile data and also forwards pin queries to
 * ShellTileHelpersCore.
 */
using Microsoft.Phone.Net.NetworkInformation;
using ShortcutTilesUpdateAgent;
using ShortcutTilesUpdateAgent.ShellTiles;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Nas2lor.Phone.Resources;
using WP_Shortcut_Tiles.Localization;
using System;

namespace WP_Shortcut_Tiles
{
    /// <summary>
    /// Holds page paths, launcher keys, icon names and localized tile strings, plus helpers that
    /// build URIs and refresh the pinned tiles.
    /// </summary>
    public static class UIConstants
    {
        /// <summary>
        /// Relative page paths used as the base of every launcher URI; MakeLauncherUri always
        /// targets LaunchView.
        /// </summary>
        public static readonly string LaunchView = "/Views/Launcher.xaml";
        public static readonly string HomePage = "/Views/MainPage.xaml";
        public static readonly string AboutView = "/Views/AboutView.xaml";
        public static readonly string PositionView = "/Views/PositionView.xaml";

        /// <summary>
        /// Launcher keys are the values placed after "LauncherType=" in a tile URI and are the
        /// switch labels in MakeDefaultTileUri, so each must stay unique and constant.
        /// </summary>
        public const string LaunchCellular = "Cellular";
        public const string LaunchWifi = "Wifi";
        public const string LaunchAirplane = "Airplane";
        public const string LaunchBluetooth = "BlueTooth";
        public const string LaunchNewMail = "Mail";
        public const string LaunchNewSms = "Sms";
        public const string LaunchShareStatus = "ShareStatus";
        public const string LaunchShareLink = "ShareLink";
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
        /// With AffStatus on, returns "CellularOn" or "CellularOff" depending on whether cellular
        /// data is enabled right now; otherwise returns the static key "Cellular".
        /// MakeDefaultTileUri uses the result as the PNG file name, so both state images must
        /// exist.
        /// </summary>
        public static string iconCellular
        {
            get
            {
                if (AppSettings.AffStatus)
                {
                    return DeviceNetworkInformation.IsCellularDataEnabled ? "CellularOn" : "CellularOff";
                }
                return LaunchCellular;
            }
        }

        /// <summary>
        /// Works the same way as iconCellular but uses the Wi-Fi radio state, giving "WifiOn",
        /// "WifiOff" or the plain "Wifi".
        /// </summary>
        public static string iconWifi
        {
            get
            {
                if (AppSettings.AffStatus)
                {
                    return DeviceNetworkInformation.IsWiFiEnabled ? "WifiOn" : "WifiOff";
                }
                return LaunchWifi;
            }
        }

        /// <summary>
        /// Icon names are PNG file names without extension under /Image/Tiles/&lt;theme&gt;/, and
        /// each matches its launcher key.
        /// </summary>
        public const string iconAirplane = "Airplane";
        public const string iconBluetooth = "BlueTooth";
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
        /// These static field initializers run once, when UIConstants is first used, so the titles
        /// keep the language that was active at that moment. The Text* properties further down
        /// rebuild their strings on every read.
        /// </summary>
        public static string NameCellular = LocalizationStrings.LinkCellular;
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
        /// Combined tile titles join two localized link names with a single space.
        /// </summary>
        public static string NameBluetoothWifi = LocalizationStrings.LinkBluetooth + " " + LocalizationStrings.LinkWifi;
        public static string NameCellularBluetooth = LocalizationStrings.LinkCellular + " " + LocalizationStrings.LinkBluetooth;

        public static string TextAirplane = LocalizationStrings.TileMessageAirplane;
        public static string TextBluetooth = LocalizationStrings.TileMessageBluetooth;
        public static string TextNewMail = LocalizationStrings.TileMessageMail;
        public static string TextNewSms = LocalizationStrings.TileMessageSms;
        public static string TextShareStatus = LocalizationStrings.TileMessageStatus;
        public static string TextShareLink = "Share a Link";
        public static string TextMusicStore = LocalizationStrings.TileMessageMusicStore;
        public static string TextLocation = LocalizationStrings.TileMessageLocation;

        public static string TextBluetoothWifi = LocalizationStrings.TileMessageBluetoothWifi;
        public static string TextCellularBluetooth = LocalizationStrings.TileMessageCellularBluetooth;

        /// <summary>
        /// Builds the text from the localized pieces in this order: LinkCellular, space, CommonIs,
        /// space, then either CommonEnabled plus a space and the mobile operator name, or
        /// CommonDisabled. It reads the current radio state on each call.
        /// </summary>
        public static string TextCellular
        {
            get
            {
                string texte = LocalizationStrings.LinkCellular + " " + LocalizationStrings.CommonIs + " ";

                texte += DeviceNetworkInformation.IsCellularDataEnabled ?
                         (LocalizationStrings.CommonEnabled + " " +  DeviceNetworkInformation.CellularMobileOperator) :
                         (LocalizationStrings.CommonDisabled);

                return texte;
            }
        }

        /// <summary>
        /// Works like TextCellular, but the enabled branch appends the name returned by
        /// GetSSIDName, which may be "&lt;Not connected&gt;" when Wi-Fi is enabled but no wireless
        /// interface is connected.
        /// </summary>
        public static string TextWifi 
        {
            get
            {
                string texte = LocalizationStrings.LinkWifi + " " + LocalizationStrings.CommonIs + " ";

                texte += DeviceNetworkInformation.IsWiFiEnabled ?
                         (LocalizationStrings.CommonEnabled + " " + GetSSIDName()) :
                         (LocalizationStrings.CommonDisabled);

                return texte;
            }
        }

        /// <summary>
        /// Returns two lines, cellular state first and Wi-Fi state second, separated by "\n".
        /// Neither line includes an operator or network name.
        /// </summary>
        public static string TextCellularWifi
        {
            get 
            {
                string texte = LocalizationStrings.LinkCellular + " " + LocalizationStrings.CommonIs + " ";

                texte += DeviceNetworkInformation.IsCellularDataEnabled ?
                         (LocalizationStrings.CommonEnabled) :
                         (LocalizationStrings.CommonDisabled);

                string texte2 = LocalizationStrings.LinkWifi + " " + LocalizationStrings.CommonIs + " ";

                texte2 += DeviceNetworkInformation.IsWiFiEnabled ?
                         (LocalizationStrings.CommonEnabled ) :
                         (LocalizationStrings.CommonDisabled);

                return texte + "\n"  + texte2;
            }        
        }

        /// <summary>
        /// Returns the same two status lines as TextCellularWifi in the opposite order, with Wi-Fi
        /// first.
        /// </summary>
        public static string TextWifiCellular
        {
            get
            {
                string texte = LocalizationStrings.LinkWifi + " " + LocalizationStrings.CommonIs + " ";

                texte += DeviceNetworkInformation.IsWiFiEnabled ?
                         (LocalizationStrings.CommonEnabled) :
                         (LocalizationStrings.CommonDisabled);

                string texte2 = LocalizationStrings.LinkCellular + " " + LocalizationStrings.CommonIs + " ";

                texte2 += DeviceNetworkInformation.IsCellularDataEnabled ?
                         (LocalizationStrings.CommonEnabled) :
                         (LocalizationStrings.CommonDisabled);

                return texte + "\n" + texte2;
            }
        }

        /// <summary>
        /// Enumerates the device's network interfaces and returns the InterfaceName of the first
        /// connected 802.11 wireless one. If none qualifies, it returns the literal "&lt;Not
        /// connected&gt;".
        /// </summary>
        public static string GetSSIDName()
        {
            var networkInterfaceList = new NetworkInterfaceList();
            foreach (var n in networkInterfaceList)
            {
                if (n.InterfaceType == NetworkInterfaceType.Wireless80211 && n.InterfaceState == ConnectState.Connected)
                {
                    return n.InterfaceName;
                }
            }

            return "<Not connected>";
        }

        /// <summary>
        /// Index 0 ('?') starts the query and index 1 ('=') separates a name from its value; the
        /// URI builders below use only these two.
        /// </summary>
        public static readonly char[] QUERYSTRINGSEPARATORS = new char[] { '?', '=', '&' };

        public static Uri MakeUri(string uri)
        {
            return new Uri(uri, UriKind.Relative);
        }

        /// <summary>
        /// Appends a single query pair with no escaping. For example, ("/Views/AboutView.xaml",
        /// "id", "3") gives the relative URI "/Views/AboutView.xaml?id=3".
        /// </summary>
        public static Uri MakeUri(string uri, string queryParam, string id)
        {
            return new Uri(string.Format("{0}{1}{2}{3}{4}",
                                         uri,
                                         QUERYSTRINGSEPARATORS[0],
                                         queryParam,
                                         QUERYSTRINGSEPARATORS[1],
                                         id),
                                         UriKind.Relative);
        }

        public const string LauncherTypeQueryParam = "LauncherType";
        public const string LauncherAboutSettingsIdQueryParam = "LauncherAboutSettingsId";

        /// <summary>
        /// For example, "Wifi" gives "/Views/Launcher.xaml?LauncherType=Wifi". PinEngineUpdate uses
        /// this string as the identity of each tile, so changing its format changes which tiles the
        /// update matches.
        /// </summary>
        public static Uri MakeLauncherUri(string laucher)
        {
            return new Uri(string.Format("{0}{1}{2}{3}{4}",
                                                            LaunchView,
                                                            QUERYSTRINGSEPARATORS[0],
                                                            LauncherTypeQueryParam,
                                                            QUERYSTRINGSEPARATORS[1],
                                                            laucher),
                                                            UriKind.Relative);
        }

        /// <summary>
        /// Maps a launcher key to its icon name, then to a relative image URI under /Image/Tiles.
        /// </summary>
        public static Uri MakeDefaultTileUri(string launcher)
        {
            string theme = PhoneTheme.IsPhoneBackgroundColorBlack() ? ("Black") : ("White");

            theme = "White";
            string launchIcon = "";
            // Keys without a case here, such as LaunchShareLink or LaunchAbout, keep the empty
            // icon name.
            switch (launcher)
            {
                case LaunchCellular:
                    launchIcon = UIConstants.iconCellular;
                    break;
                case LaunchAirplane:
                    launchIcon = UIConstants.iconAirplane;
                    break;
                case LaunchWifi:
                    launchIcon = UIConstants.iconWifi;
                    break;
                case LaunchBluetooth:
                    launchIcon = UIConstants.iconBluetooth;
                    break;
                case LaunchNewMail:
                    launchIcon = UIConstants.iconNewMail;
                    break;
                case LaunchNewSms:
                    launchIcon = UIConstants.iconNewSms;
                    break;
                case LaunchShareStatus:
                    launchIcon = UIConstants.iconShareStatus;
                    break;
                case LaunchWifiCellular:
                    launchIcon = UIConstants.iconWifiCellular;
                    break;
                case LaunchCellularWifi:
                    launchIcon = UIConstants.iconCellularWifi;
                    break;
                case LaunchMusicStore:
                    launchIcon = UIConstants.iconMusicStore;
                    break;
                case LaunchLocation:
                    launchIcon = UIConstants.iconPosition;
                    break;

                case LaunchBluetoothWifi:
                    launchIcon = UIConstants.iconBluetoothWifi;
                    break;
                case LaunchCellularBluetooth:
                    launchIcon = UIConstants.iconCellularBluetooth;
                    break;
            }
            // For example, LaunchAirplane gives "/Image/Tiles/White/Airplane.png", and
            // LaunchCellular with AffStatus on and data off gives
            // "/Image/Tiles/White/CellularOff.png".
            return new Uri("/Image/Tiles/" + theme + "/" + launchIcon + ".png", UriKind.Relative);            
        }

        /// <summary>
        /// Sends fresh tile data for each of the thirteen launchers listed below, each with count
        /// 0. Because the icon and Text* members for cellular and Wi-Fi read live radio state,
        /// calling this again after a network change updates those tiles. ShareLink, About,
        /// UnpinTile and share are not refreshed here.
        /// </summary>
        public static void PinEngineUpdate()
        {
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

    /// <summary>
    /// Page and tile helpers that build StandardTileData and forward pin queries to
    /// ShellTileHelpersCore.
    /// </summary>
    public static class ShellTileHelpersUI
    {
        /// <summary>
        /// Passes the page's current navigation source URI, including any query string, to
        /// ShellTileHelpersCore.IsPinned.
        /// </summary>
        public static bool IsPinned(this PhoneApplicationPage page)
        {
            return ShellTileHelpersCore.IsPinned(page.NavigationService.CurrentSource);
        }

        public static void UnPin(Uri uri)
        {
            ShellTileHelpersCore.UnPin(uri);
        }

        public static void UnPinAll()
        {
        }

        /// <summary>
        /// The back content is used only when UseLiveTile is on; otherwise it is replaced by an
        /// empty string, so the back shows no text whatever backContent holds. All other arguments
        /// are copied into the tile data unchanged.
        /// </summary>
        public static StandardTileData TileDatatMaker(string tile, Uri backgroundImage,
                                                      int count = 0, string backContent = null,
                                                      string backTitle = null, Uri backBackgroundImage = null)
        {
            string content = "";

            if (AppSettings.UseLiveTile)
            {
                content = backContent;
            }
            return new StandardTileData
            {
                BackgroundImage = backgroundImage,
                Title = tile,
                BackBackgroundImage = backBackgroundImage,
                BackContent = content,
                BackTitle = backTitle,
                Count = count
            };
        }

        public static void PinThingType(string type)
        {
        }
    }
}
