/*
 * Runs the system task named by the launcher-type query value and decides what to do each time the
 * user returns to this page. AppSettings.LauncherStarted separates the first arrival, which starts
 * a task and sets the flag, from later arrivals after that task returns. Two-step shortcuts open
 * the first settings screen and store the second step in AppSettings.MultipleTaskName. The next
 * arrival runs that step and clears the name, and an arrival with nothing pending closes the
 * application.
 */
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
            // Runs on every arrival, before the query value is read.
            UIConstants.PinEngineUpdate();
            string launcherType = "";
            // A missing launcher-type value raises an exception rather than showing an empty page.
            if (!NavigationHelpers.SafeGetQueryParam(NavigationContext, UIConstants.LauncherTypeQueryParam, ref launcherType))
            {
                // Not allowed
                throw new Exception("Launcher not found");
            }
            else if (AppSettings.LauncherStarted == false)
            {
                // An unrecognised value matches no case, so nothing is launched and
                // LauncherStarted stays false.
                switch (launcherType)
                {
                    case UIConstants.LaunchCellular:
                        TaskLauncherHelpers.ConnectionSettingsCellular();
                        AppSettings.LauncherStarted = true;
                        break;
                    case UIConstants.LaunchAirplane:
                        TaskLauncherHelpers.ConnectionSettingsAirPlane();
                        AppSettings.LauncherStarted = true;
                        break;
                    case UIConstants.LaunchWifi:
                        TaskLauncherHelpers.ConnectionSettingsWifi();
                        AppSettings.LauncherStarted = true;
                        break;
                    case UIConstants.LaunchBluetooth:
                        TaskLauncherHelpers.ConnectionSettingsBlueTooth();
                        AppSettings.LauncherStarted = true;
                        break;
                    case UIConstants.LaunchNewMail:
                        TaskLauncherHelpers.EmailCompose();
                        AppSettings.LauncherStarted = true;
                        break;
                    case UIConstants.LaunchNewSms:
                        TaskLauncherHelpers.SmsCompose();
                        AppSettings.LauncherStarted = true;
                        break;
                    case UIConstants.LaunchShareStatus:
                        TaskLauncherHelpers.ShareStatus();
                        AppSettings.LauncherStarted = true;
                        break;

                    // Traced: LaunchWifiCellular stores LaunchCellular and opens Wi-Fi settings.
                    // On return, the else branch opens cellular settings and clears the name. On
                    // the following return the name is empty and the app exits.
                    case UIConstants.LaunchWifiCellular:
                        AppSettings.MultipleTaskName = UIConstants.LaunchCellular;
                        TaskLauncherHelpers.ConnectionSettingsWifi();
                        AppSettings.LauncherStarted = true;
                        break;

                    case UIConstants.LaunchCellularWifi:
                        AppSettings.MultipleTaskName = UIConstants.LaunchWifi;
                        TaskLauncherHelpers.ConnectionSettingsCellular();
                        AppSettings.LauncherStarted = true;
                        break;
                    case UIConstants.LaunchMusicStore:
                        TaskLauncherHelpers.MarketPlaceLaunchMusic();
                        AppSettings.LauncherStarted = true;
                        break;
                    case UIConstants.LaunchBluetoothWifi:
                        AppSettings.MultipleTaskName = UIConstants.LaunchWifi;
                        TaskLauncherHelpers.ConnectionSettingsBlueTooth();
                        AppSettings.LauncherStarted = true;
                        break;
                    case UIConstants.LaunchCellularBluetooth:
                        AppSettings.MultipleTaskName = UIConstants.LaunchBluetooth;
                        TaskLauncherHelpers.ConnectionSettingsCellular();
                        AppSettings.LauncherStarted = true;
                        break;
                    case UIConstants.LaunchLocation:
                        // Location stays inside the app by navigating to PositionView instead of
                        // launching a system task.
                        NavigationService.Navigate(UIConstants.MakeUri(UIConstants.PositionView));
                        AppSettings.LauncherStarted = true;
                        break;

                }
            }
            else
            {
                // A pending second step from a two-step shortcut takes priority over exiting.
                if (AppSettings.MultipleTaskName != "")
                {
                    switch (AppSettings.MultipleTaskName)
                    {
                        case UIConstants.LaunchCellular:
                            TaskLauncherHelpers.ConnectionSettingsCellular();
                            AppSettings.LauncherStarted = true;
                            AppSettings.MultipleTaskName = "";
                            break;
                        case UIConstants.LaunchWifi:
                            TaskLauncherHelpers.ConnectionSettingsWifi();
                            AppSettings.LauncherStarted = true;
                            AppSettings.MultipleTaskName = "";
                            break;
                        case UIConstants.LaunchBluetooth:
                            TaskLauncherHelpers.ConnectionSettingsBlueTooth();
                            AppSettings.LauncherStarted = true;
                            AppSettings.MultipleTaskName = "";
                            break;
                        // An unrecognised pending name is discarded without launching anything.
                        default:
                            AppSettings.MultipleTaskName = "";
                            break;
                    }

                    // The name is cleared again whichever case ran, so the next arrival takes the
                    // exit path.
                    AppSettings.MultipleTaskName = "";
                }
                else
                {
                    // With nothing pending, calling Exit on an XNA Game instance closes the
                    // application instead of leaving the launcher page open.
                    Microsoft.Xna.Framework.Game game = new Microsoft.Xna.Framework.Game();
                    game.Exit();
                }
            }
        }
    }
}
