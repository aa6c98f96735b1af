// Stand-in for Microsoft.Phone.Tasks of Windows Phone 7.1: Show() hands the task, with its fields, to the
// stand-in phone, which shows it and deactivates the app until the user comes back.
using System;

namespace Microsoft.Phone.Tasks
{
    public enum ConnectionSettingsType { WiFi, Bluetooth, Cellular, AirplaneMode }
    public enum MarketplaceContentType { Applications = 1, Music = 2 }

    public abstract class PhoneTask
    {
        public void Show()
        {
            Phone.Current.ShowTask(this);
        }
    }

    public sealed class ConnectionSettingsTask : PhoneTask
    {
        public ConnectionSettingsType ConnectionSettingsType { get; set; }
    }

    public sealed class EmailComposeTask : PhoneTask
    {
        /// <summary>
        /// The real EmailComposeTask also has Cc, Bcc and CodePage; this one has only these three.
        /// </summary>
        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }

    public sealed class SmsComposeTask : PhoneTask
    {
        public string To { get; set; }
        public string Body { get; set; }
    }

    public sealed class ShareStatusTask : PhoneTask
    {
        public string Status { get; set; }
    }

    public sealed class ShareLinkTask : PhoneTask
    {
        public string Title { get; set; }
        public Uri LinkUri { get; set; }
        public string Message { get; set; }
    }

    public sealed class MarketplaceHubTask : PhoneTask
    {
        public MarketplaceContentType ContentType { get; set; }
    }

    public sealed class MarketplaceReviewTask : PhoneTask
    {
    }

    public sealed class MarketplaceSearchTask : PhoneTask
    {
        public MarketplaceContentType ContentType { get; set; }
        public string SearchTerms { get; set; }
    }

    public sealed class WebBrowserTask : PhoneTask
    {
        public Uri Uri { get; set; }
    }
}
