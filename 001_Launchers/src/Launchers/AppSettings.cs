/*
 * Persists the app's user preferences as typed static properties over IsoStoreSettingsHelpersCore,
 * and opens the platform share tasks for the app. Each property pairs a string key with a default.
 * The getter returns the default until something is stored, and also when the stored value can't
 * be cast. The setter writes and saves at once, and its success flag is discarded, so a failed
 * write passes silently. Other code reads these flags directly, such as AffStatus for tile icons
 * and UseLiveTile for back content.
 */
using System;
using System.IO.IsolatedStorage;
using Microsoft.Phone.Tasks;
using ShortcutTilesUpdateAgent;
using ShortcutTilesUpdateAgent.Localization;
using ShortcutTilesUpdateAgent.Settings;



namespace ShortcutTilesUpdateAgent
{
    public class AppSettings
    {

        /* Developper Settings */

        public static string DevelopperDevName = "Jane Doe - (janedoe)";
        public static string DevelopperName = "Jane Doe";
        public static string DevelopperMail = "janedoe@mail.example";
        public static string DevelopperTwitter = "janedoe";
        public static string DevelopperBlog = "janedoe.blog.example";
        public static string AppName = "WP Shortcut Tiles";
        public static string AppVersion = "3.0";


        #region App Settings
        /// <summary>
        /// The stored key is the string value, so renaming it orphans values already saved under
        /// the old text; unlike the other keys this one is a non-const field and can be reassigned
        /// inside the assembly.
        /// </summary>
        internal static string SettingIndex = "SettingIndex";
        /// <summary>
        /// Index property
        /// </summary>
        public static int Index
        {
            // Returns 0 until a value is first set.
            get { return IsoStoreSettingsHelpersCore.GetDataValue<int>(SettingIndex,0); }
            set { IsoStoreSettingsHelpersCore.SetDataValue<int>(SettingIndex, value); }
        }

        #endregion

        #region local settings

        private const string launcherStarted = "LauncherStarted";
        /// <summary>
        /// LauncherStarted property
        /// </summary>
        public static bool LauncherStarted
        {
            get { return IsoStoreSettingsHelpersCore.GetDataValue<bool>(launcherStarted,false); }
            set { IsoStoreSettingsHelpersCore.SetDataValue<bool>(launcherStarted,value); }
        }

        private const string affStatus = "AffStatus";
        /// <summary>
        /// Afficher statue tiles
        /// </summary>
        public static bool AffStatus
        {
            // When true, the tile icon getters in UIConstants pick On/Off images from the live
            // network state instead of the plain launcher image; defaults to true.
            get { return IsoStoreSettingsHelpersCore.GetDataValue(affStatus, true); }
            set { IsoStoreSettingsHelpersCore.SetDataValue(affStatus, value); }
        }

        private const string useLiveTile = "UseLiveTile";


        /// <summary>
        /// Show the back content on the tiles
        /// </summary>
        public static bool UseLiveTile
        {
            // When false, ShellTileHelpersUI.TileDatatMaker drops the back content of every tile
            // it builds; defaults to true.
            get { return IsoStoreSettingsHelpersCore.GetDataValue(useLiveTile, true); }
            set { IsoStoreSettingsHelpersCore.SetDataValue(useLiveTile, value); }
        }

        private const string agentTile = "AgentTile";


        /// <summary>
        /// Utiliser l'agent Background
        /// </summary>
        public static bool AgentTile
        {
            get { return IsoStoreSettingsHelpersCore.GetDataValue(agentTile, false); }
            set { IsoStoreSettingsHelpersCore.SetDataValue(agentTile, value); }
        }


        private const string trackLocation = "TrackLocation";

        /// <summary>
        /// TrackLocation property
        /// </summary>
        public static bool TrackLocation
        {
            get { return IsoStoreSettingsHelpersCore.GetDataValue(trackLocation, false); }
            set { IsoStoreSettingsHelpersCore.SetDataValue(trackLocation, value); }
        }

        #endregion

        //Live tile options
        private const string multipleTaskName = "MultipleTaskName";

        /// <summary>
        /// Multiple Task Name
        /// </summary>
        public static string MultipleTaskName
        {
            // Defaults to an empty string when no value has been stored.
            get { return IsoStoreSettingsHelpersCore.GetDataValue(multipleTaskName, ""); }
            set { IsoStoreSettingsHelpersCore.SetDataValue(multipleTaskName, value); }
        }

        #region Share

        /// <summary>
        /// Post the app's share message as a social status
        /// </summary>
        public static void ShareApp()
        {
            // Show opens the system share screen; the status text comes from the localized
            // resources.
            new ShareStatusTask { Status = LocalizationStrings.AppConfigShareMessage }.Show();
        }

        /// <summary>
        /// Share a link to the developer's blog with the app's share message
        /// </summary>
        public static void ShareAppLink()
        {
            new ShareLinkTask
            {
                Title = LocalizationStrings.AppConfigShareMessageHeader,
                Message = LocalizationStrings.AppConfigShareMessage,
                LinkUri = new Uri("https://" + DevelopperBlog)
            }.Show();
        }

        #endregion



    }


}
