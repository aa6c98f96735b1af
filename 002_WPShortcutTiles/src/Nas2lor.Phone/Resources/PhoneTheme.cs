using System.Windows;

namespace Nas2lor.Phone.Resources
{
    public static class PhoneTheme
    {
        /// <summary>
        /// Whether the phone's theme has a black background (the dark theme)
        /// </summary>
        public static bool IsPhoneBackgroundColorBlack()
        {
            return (Visibility)Application.Current.Resources["PhoneDarkThemeVisibility"] == Visibility.Visible;
        }
    }
}
