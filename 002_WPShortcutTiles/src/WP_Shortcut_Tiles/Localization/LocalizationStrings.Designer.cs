namespace WP_Shortcut_Tiles.Localization {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LocalizationStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizationStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WP_Shortcut_Tiles.Localization.LocalizationStrings", typeof(LocalizationStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à About.
        /// </summary>
        public static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version.
        /// </summary>
        public static string AboutViewAboutItemByTxt {
            get {
                return ResourceManager.GetString("AboutViewAboutItemByTxt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mail us.
        /// </summary>
        public static string AboutViewAboutItemFeedbackTxt {
            get {
                return ResourceManager.GetString("AboutViewAboutItemFeedbackTxt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à About.
        /// </summary>
        public static string AboutViewAboutItemHeader {
            get {
                return ResourceManager.GetString("AboutViewAboutItemHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hungry ?.
        /// </summary>
        public static string AboutViewAboutItemMoreAppTxt {
            get {
                return ResourceManager.GetString("AboutViewAboutItemMoreAppTxt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Review.
        /// </summary>
        public static string AboutViewAboutItemReviewTxt {
            get {
                return ResourceManager.GetString("AboutViewAboutItemReviewTxt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à About.
        /// </summary>
        public static string AboutViewAboutItemVersionTxt {
            get {
                return ResourceManager.GetString("AboutViewAboutItemVersionTxt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Update(s).
        /// </summary>
        public static string AboutViewNewItemHeader {
            get {
                return ResourceManager.GetString("AboutViewNewItemHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} • {1}.
        /// </summary>
        public static string AboutViewNewItemVersionTxt {
            get {
                return ResourceManager.GetString("AboutViewNewItemVersionTxt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Next feature(s).
        /// </summary>
        public static string AboutViewNextItemHeader {
            get {
                return ResourceManager.GetString("AboutViewNextItemHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Settings.
        /// </summary>
        public static string AboutViewSettingsItemHeader {
            get {
                return ResourceManager.GetString("AboutViewSettingsItemHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A post will be made and visible to your friend(s) if the Shortc [nom de chaîne tronqué]&quot;;.
        /// </summary>
        public static string AboutViewSettingsItemTextOne {
            get {
                return ResourceManager.GetString("AboutViewSettingsItemTextOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Application automatically locks after 7 days of Inactivity..
        /// </summary>
        public static string AboutViewSettingsItemTextThree {
            get {
                return ResourceManager.GetString("AboutViewSettingsItemTextThree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vibrate if application lock triggered..
        /// </summary>
        public static string AboutViewSettingsItemTextTwo {
            get {
                return ResourceManager.GetString("AboutViewSettingsItemTextTwo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Shortcut message.
        /// </summary>
        public static string AboutViewSettingsItemTitleOne {
            get {
                return ResourceManager.GetString("AboutViewSettingsItemTitleOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inactivity.
        /// </summary>
        public static string AboutViewSettingsItemTitleThree {
            get {
                return ResourceManager.GetString("AboutViewSettingsItemTitleThree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vibration.
        /// </summary>
        public static string AboutViewSettingsItemTitleTwo {
            get {
                return ResourceManager.GetString("AboutViewSettingsItemTitleTwo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saving your data....
        /// </summary>
        public static string AddThingViewSavingData {
            get {
                return ResourceManager.GetString("AddThingViewSavingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Description.
        /// </summary>
        public static string AgentDescription {
            get {
                return ResourceManager.GetString("AgentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Manual Lock.
        /// </summary>
        public static string AgentUserLock {
            get {
                return ResourceManager.GetString("AgentUserLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Altitude: .
        /// </summary>
        public static string Altitude {
            get {
                return ResourceManager.GetString("Altitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Shortcut Tiles - a new WP8 app. #WPapps.
        /// </summary>
        public static string AppConfigShareMessage {
            get {
                return ResourceManager.GetString("AppConfigShareMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Shortcut Tiles - A new WP8 app.
        /// </summary>
        public static string AppConfigShareMessageHeader {
            get {
                return ResourceManager.GetString("AppConfigShareMessageHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à All.
        /// </summary>
        public static string CommonAll {
            get {
                return ResourceManager.GetString("CommonAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Disabled.
        /// </summary>
        public static string CommonDisabled {
            get {
                return ResourceManager.GetString("CommonDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enabled.
        /// </summary>
        public static string CommonEnabled {
            get {
                return ResourceManager.GetString("CommonEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Is.
        /// </summary>
        public static string CommonIs {
            get {
                return ResourceManager.GetString("CommonIs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à None.
        /// </summary>
        public static string CommonNone {
            get {
                return ResourceManager.GetString("CommonNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Removed.
        /// </summary>
        public static string CommonRemoved {
            get {
                return ResourceManager.GetString("CommonRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Latitude : .
        /// </summary>
        public static string Latitude {
            get {
                return ResourceManager.GetString("Latitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Airplane mode.
        /// </summary>
        public static string LinkAirplaneMode {
            get {
                return ResourceManager.GetString("LinkAirplaneMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bluetooth.
        /// </summary>
        public static string LinkBluetooth {
            get {
                return ResourceManager.GetString("LinkBluetooth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cellular settings.
        /// </summary>
        public static string LinkCellular {
            get {
                return ResourceManager.GetString("LinkCellular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cellular to Wifi.
        /// </summary>
        public static string LinkCellularToWifi {
            get {
                return ResourceManager.GetString("LinkCellularToWifi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Location.
        /// </summary>
        public static string LinkLocation {
            get {
                return ResourceManager.GetString("LinkLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Music+videos.
        /// </summary>
        public static string LinkMusicStore {
            get {
                return ResourceManager.GetString("LinkMusicStore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à New email.
        /// </summary>
        public static string LinkNewMail {
            get {
                return ResourceManager.GetString("LinkNewMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à New message.
        /// </summary>
        public static string LinkNewSms {
            get {
                return ResourceManager.GetString("LinkNewSms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Social status.
        /// </summary>
        public static string LinkShareStatus {
            get {
                return ResourceManager.GetString("LinkShareStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Wifi settings.
        /// </summary>
        public static string LinkWifi {
            get {
                return ResourceManager.GetString("LinkWifi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Wifi to Cellular.
        /// </summary>
        public static string LinkWifiToCellular {
            get {
                return ResourceManager.GetString("LinkWifiToCellular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Live tiles.
        /// </summary>
        public static string LiveTiles {
            get {
                return ResourceManager.GetString("LiveTiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à In between then and now data :.
        /// </summary>
        public static string LocationName {
            get {
                return ResourceManager.GetString("LocationName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longitude : .
        /// </summary>
        public static string Longitude {
            get {
                return ResourceManager.GetString("Longitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à About.
        /// </summary>
        public static string MainPageViewaboutTxt {
            get {
                return ResourceManager.GetString("MainPageViewaboutTxt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à All tiles unpinned !.
        /// </summary>
        public static string MainPageViewAllRemoved {
            get {
                return ResourceManager.GetString("MainPageViewAllRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à By.
        /// </summary>
        public static string MainPageViewByTxt {
            get {
                return ResourceManager.GetString("MainPageViewByTxt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à unpin tiles.
        /// </summary>
        public static string MainPageViewRemoveAllTxt {
            get {
                return ResourceManager.GetString("MainPageViewRemoveAllTxt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à me.
        /// </summary>
        public static string Me {
            get {
                return ResourceManager.GetString("Me", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Do you want to pin it on start ?.
        /// </summary>
        public static string QuestionPin {
            get {
                return ResourceManager.GetString("QuestionPin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Do you want to remove it on start ?.
        /// </summary>
        public static string QuestionUnPin {
            get {
                return ResourceManager.GetString("QuestionUnPin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Do you want to unpin all the tiles of Shortcut Tiles?.
        /// </summary>
        public static string QuestionUnpinAll {
            get {
                return ResourceManager.GetString("QuestionUnpinAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Review.
        /// </summary>
        public static string ReviewApp {
            get {
                return ResourceManager.GetString("ReviewApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Settings.
        /// </summary>
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Share.
        /// </summary>
        public static string Share {
            get {
                return ResourceManager.GetString("Share", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  •  Airplane mode is { 0 }.
        /// </summary>
        public static string TileMessageAirplane {
            get {
                return ResourceManager.GetString("TileMessageAirplane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  •  Bluetooth is { 0 }.
        /// </summary>
        public static string TileMessageBluetooth {
            get {
                return ResourceManager.GetString("TileMessageBluetooth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  • Hotspot ON •  BT: { 0 }.
        /// </summary>
        public static string TileMessageBluetoothWifi {
            get {
                return ResourceManager.GetString("TileMessageBluetoothWifi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  • Hotspot ON •  { 0 } • BT: { 1 }.
        /// </summary>
        public static string TileMessageCellularBluetooth {
            get {
                return ResourceManager.GetString("TileMessageCellularBluetooth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à In between then and now : • LAT: : •  LON: : •  ACC: : •  ALT: : •  ADDRESS: : …
        /// </summary>
        public static string TileMessageLocation {
            get {
                return ResourceManager.GetString("TileMessageLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} New ? {1}.
        /// </summary>
        public static string TileMessageMail {
            get {
                return ResourceManager.GetString("TileMessageMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}.
        /// </summary>
        public static string TileMessageMusicStore {
            get {
                return ResourceManager.GetString("TileMessageMusicStore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} New ? {1}.
        /// </summary>
        public static string TileMessageSms {
            get {
                return ResourceManager.GetString("TileMessageSms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Post your new status...forgetful friend :).
        /// </summary>
        public static string TileMessageStatus {
            get {
                return ResourceManager.GetString("TileMessageStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à For the Location tile you will need to differentiate LAT and L [nom de chaîne tronqué]&quot;;.
        /// </summary>
        public static string TrackLocationAsk {
            get {
                return ResourceManager.GetString("TrackLocationAsk", resourceCulture);
            }
        }
    }
}
