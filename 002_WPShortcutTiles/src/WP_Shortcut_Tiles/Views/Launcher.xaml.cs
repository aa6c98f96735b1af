using System;
using System.Windows;
using Microsoft.Phone.Controls;
using WP_Shortcut_Tiles.Localization;
using Nas2lor.Phone.Helpers;
using ShortcutTilesUpdateAgent;

namespace WP_Shortcut_Tiles
{
    public partial class Launcher : PhoneApplicationPage
    {
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            UIConstants.PinEngineUpdate();
            string launcherType = "";
            if (!NavigationHelpers.SafeGetQueryParam(NavigationContext, "LauncherType", ref launcherType))
            {
                // Not allowed
                throw new Exception("Launcher not found");
            }
            else if (AppSettings.LauncherStarted == false)
            {
                string type = launcherType;

                switch (type)
                {
                    case "Cellular":
                        TaskLauncherHelpers.ConnectionSettingsCellular();
                        AppSettings.LauncherStarted = true;
                        break;
                    case "Airplane":
                        TaskLauncherHelpers.ConnectionSettingsAirPlane();
                        AppSettings.LauncherStarted = true;
                        break;
                    case "Wifi":
                        TaskLauncherHelpers.ConnectionSettingsWifi();
                        AppSettings.LauncherStarted = true;
                        break;
                    case "BlueTooth":
                        TaskLauncherHelpers.ConnectionSettingsBlueTooth();
                        AppSettings.LauncherStarted = true;
                        break;
                    case "Mail":
                        TaskLauncherHelpers.EmailCompose();
                        AppSettings.LauncherStarted = true;
                        break;
                    case "Sms":
                        TaskLauncherHelpers.SmsCompose();
                        AppSettings.LauncherStarted = true;
                        break;
                    case "ShareStatus":
                        TaskLauncherHelpers.ShareStatus();
                        AppSettings.LauncherStarted = true;
                        break;

                    case "WifiCellular":
                        AppSettings.MultipleTaskName = "Cellular";
                        TaskLauncherHelpers.ConnectionSettingsWifi();
                        AppSettings.LauncherStarted = true;
                        break;

                    case "CellularWifi":
                        AppSettings.MultipleTaskName = "Wifi";
                        TaskLauncherHelpers.ConnectionSettingsCellular();
                        AppSettings.LauncherStarted = true;
                        break;
                    case "MusicStore":
                        TaskLauncherHelpers.MarketPlaceLaunchMusic();
                        AppSettings.LauncherStarted = true;
                        break;
                    case "BluetoothWifi":
                        AppSettings.MultipleTaskName = "Wifi";
                        TaskLauncherHelpers.ConnectionSettingsBlueTooth();
                        AppSettings.LauncherStarted = true;
                        break;
                    case "CellularBluetooth":
                        AppSettings.MultipleTaskName = "BlueTooth";
                        TaskLauncherHelpers.ConnectionSettingsCellular();
                        AppSettings.LauncherStarted = true;
                        break;
                    case "Position":
                        NavigationService.Navigate(UIConstants.MakeUri("/Views/PositionView.xaml"));
                        AppSettings.LauncherStarted = true;
                        break;

                }
            }
            else
            {
                if (AppSettings.MultipleTaskName != "")
                {
                    switch (AppSettings.MultipleTaskName)
                    {
                        case "Cellular":
                            TaskLauncherHelpers.ConnectionSettingsCellular();
                            AppSettings.LauncherStarted = true;
                            AppSettings.MultipleTaskName = "";
                            break;
                        case "Wifi":
                            TaskLauncherHelpers.ConnectionSettingsWifi();
                            AppSettings.LauncherStarted = true;
                            AppSettings.MultipleTaskName = "";
                            break;
                        case "BlueTooth":
                            TaskLauncherHelpers.ConnectionSettingsBlueTooth();
                            AppSettings.LauncherStarted = true;
                            AppSettings.MultipleTaskName = "";
                            break;
                        default:
                            AppSettings.MultipleTaskName = "";
                            break;
                    }

                    AppSettings.MultipleTaskName = "";
                }
                else
                {
                    Microsoft.Xna.Framework.Game game = new Microsoft.Xna.Framework.Game();
                    game.Exit();
                }
            }
        }
    }
}
