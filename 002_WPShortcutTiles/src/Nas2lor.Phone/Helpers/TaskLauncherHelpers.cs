/*
 * Opens one of the phone's own screens per call. Each method creates a fresh task object from
 * Microsoft.Phone.Tasks, sets the fields it needs and calls Show at once, so control passes to a
 * system screen. The four connection-settings methods differ only in the page they choose, and
 * they share one private helper. The other methods build their task directly, some with fixed
 * choices such as the marketplace content type. No state is kept between calls, so the methods can
 * be called in any order.
 */
using System;
using Microsoft.Phone.Tasks;

namespace Nas2lor.Phone.Helpers
{
    public static class TaskLauncherHelpers
    {
        #region Connection settings

        public static void ConnectionSettingsCellular()
        {
            ConnectionSettings(ConnectionSettingsType.Cellular);
        }

        public static void ConnectionSettingsWifi()
        {
            ConnectionSettings(ConnectionSettingsType.WiFi);
        }

        public static void ConnectionSettingsBlueTooth()
        {
            ConnectionSettings(ConnectionSettingsType.Bluetooth);
        }

        public static void ConnectionSettingsAirPlane()
        {
            ConnectionSettings(ConnectionSettingsType.AirplaneMode);
        }

        /// <summary>
        /// This is the one place that builds a ConnectionSettingsTask; the four public methods
        /// above pass only the ConnectionSettingsType, such as WiFi for the Wi-Fi page.
        /// </summary>
        private static void ConnectionSettings(ConnectionSettingsType type)
        {
            new ConnectionSettingsTask { ConnectionSettingsType = type }.Show();
        }

        #endregion

        #region Email, sms and status

        public static void EmailCompose()
        {
            new EmailComposeTask().Show();
        }

        /// <summary>
        /// Only To and Subject are filled in, and the body is left empty for the user;
        /// EmailComposeBody below fills in the body alone instead.
        /// </summary>
        public static void EmailCompose(string to, string subject)
        {
            new EmailComposeTask { To = to, Subject = subject }.Show();
        }

        public static void EmailComposeBody(string body)
        {
            new EmailComposeTask { Body = body }.Show();
        }

        public static void SmsCompose()
        {
            new SmsComposeTask().Show();
        }

        public static void SmsComposeBody(string body)
        {
            new SmsComposeTask { Body = body }.Show();
        }

        public static void ShareStatus()
        {
            new ShareStatusTask().Show();
        }

        public static void ShareStatus(string status)
        {
            new ShareStatusTask { Status = status }.Show();
        }

        #endregion

        #region Marketplace and browser

        public static void MarketPlaceLaunchMusic()
        {
            new MarketplaceHubTask { ContentType = MarketplaceContentType.Music }.Show();
        }

        public static void MarketPlaceReview()
        {
            new MarketplaceReviewTask().Show();
        }

        /// <summary>
        /// ContentType is fixed to Applications, so the search terms match apps and not music or
        /// other marketplace content.
        /// </summary>
        public static void MarketPlaceSearchApp(string searchTerms)
        {
            new MarketplaceSearchTask { ContentType = MarketplaceContentType.Applications, SearchTerms = searchTerms }.Show();
        }

        public static void WebBrowserGoto(Uri uri)
        {
            new WebBrowserTask { Uri = uri }.Show();
        }

        #endregion
    }
}
