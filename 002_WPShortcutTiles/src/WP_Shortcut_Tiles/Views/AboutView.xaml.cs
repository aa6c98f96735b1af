/*
 * Drives a pivot page of settings and about information: it fills every label from localized
 * strings and app settings, mirrors three stored on/off settings in toggle switches, and registers
 * or removes one background periodic task under a fixed name. The constructor sets the toggles'
 * initial states, and the code-behind Checked/Unchecked handlers are attached only later, in
 * AboutView_Loaded. Each toggle handler stores the new value, updates the toggle's caption and
 * calls UIConstants.PinEngineUpdate. The agent toggle also adds or removes the scheduled task, and
 * a failed add rolls the setting and the toggle back to disabled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Scheduler;
using WP_Shortcut_Tiles.Localization;
using Nas2lor.Phone.Helpers;
using ShortcutTilesUpdateAgent;
using Microsoft.Devices;

namespace WP_Shortcut_Tiles
{
    public partial class AboutView : PhoneApplicationPage
    {
        /// <summary>
        /// The scheduler identifies the periodic task by this name, so the find, remove and add
        /// calls below must all use this same value.
        /// </summary>
        String updateTaskName = "WP_Shortcut_Tiles_Update_Agent";
        String updateTaskDescription = LocalizationStrings.AgentDescription;
        /// <summary>
        /// Message shown instead of the raw exception text when adding the task fails because the
        /// user has disabled the action.
        /// </summary>
        String updateTaskUserLockError = LocalizationStrings.AgentUserLock;

        public bool agentsAreEnabled = true;
        /// <summary>
        /// Gives a short pulse as tap feedback on each link button.
        /// </summary>
        private VibrateController vibrator;
        /// <summary>
        /// Holds whichever task the last start call found or created; it is reassigned on every
        /// call.
        /// </summary>
        private PeriodicTask periodicTask;

        // Constructeur
        public AboutView()
        {
            InitializeComponent();

            // These assignments run before AboutView_Loaded attaches the code-behind toggle
            // handlers, so setting the initial states does not write back to the settings.
            LiveTileToggle.IsChecked = AppSettings.UseLiveTile;
            StatusToggle.IsChecked = AppSettings.AffStatus;

            AgentToggle.IsChecked = AppSettings.AgentTile;

            // Re-registers the background task every time the page is built while the setting is
            // on. It uses the silent variant because the page is still being constructed, and a
            // failure only turns the setting off.
            if (AppSettings.AgentTile)
                StartPeriodicAgentLaunch();


            // Captions follow the stored values, not the toggles, though both come from the same
            // settings.
            LiveTileToggle.Content = AppSettings.UseLiveTile ? LocalizationStrings.CommonEnabled : LocalizationStrings.CommonDisabled;
            StatusToggle.Content = AppSettings.AffStatus ? LocalizationStrings.CommonEnabled : LocalizationStrings.CommonDisabled;
            AgentToggle.Content = AppSettings.AgentTile ? LocalizationStrings.CommonEnabled : LocalizationStrings.CommonDisabled;

            AboutItem.Header = LocalizationStrings.AboutViewAboutItemHeader;
            WhatNewItem.Header = LocalizationStrings.AboutViewNewItemHeader;
            SettingsItem.Header = LocalizationStrings.AboutViewSettingsItemHeader;
            WhatNextItem.Header = LocalizationStrings.AboutViewNextItemHeader;

            // Version numbers are literal text appended after the localized label.
            newVwersionOneText.Text = LocalizationStrings.AboutViewNewItemVersionTxt + " " + "1.0";
            newVwersionTwoText.Text = LocalizationStrings.AboutViewNewItemVersionTxt + " " + "2.0";

            SettingsItemTitleOne.Text = LocalizationStrings.AboutViewSettingsItemTitleOne;
            SettingsItemTextOne.Text = LocalizationStrings.AboutViewSettingsItemTextOne;

            SettingsItemTitleTwo.Text = LocalizationStrings.AboutViewSettingsItemTitleTwo;
            SettingsItemTextTwo.Text = LocalizationStrings.AboutViewSettingsItemTextTwo;

            SettingsItemTitleThree.Text = LocalizationStrings.AboutViewSettingsItemTitleThree;
            SettingsItemTextThree.Text = LocalizationStrings.AboutViewSettingsItemTextThree;

            // Reads as the quoted app name, the localized "by" text, then the developer name.
            AboutItemTiltleTxt.Text = "\"" + AppSettings.AppName + "\" " + LocalizationStrings.AboutViewAboutItemByTxt + " " + AppSettings.DevelopperName;
            AboutItemVersionTxt.Text = LocalizationStrings.AboutViewAboutItemVersionTxt + " " + AppSettings.AppVersion;

            AboutItemReviewTxt.Text = LocalizationStrings.AboutViewAboutItemReviewTxt;
            AboutItemAppNameTxt.Text = AppSettings.AppName;

            AboutItemMoreAppTxt.Text = LocalizationStrings.AboutViewAboutItemMoreAppTxt;
            AboutItemDevNameTxt.Text = AppSettings.DevelopperDevName;

            AboutItemFeedbackTxt.Text = LocalizationStrings.AboutViewAboutItemFeedbackTxt;
            AboutItemDevMailTxt.Text = AppSettings.DevelopperMail;

            // The handle is shown with an "@" prefix, while TwitterBt_Click builds the profile
            // address from the same setting without it.
            AboutItemDevTwitterTxt.Text = "@" + AppSettings.DevelopperTwitter;

            AboutItemDevBlogTxt.Text = AppSettings.DevelopperBlog;

            // Handler wiring is deferred to Loaded, after the initial toggle states above are set.
            Loaded += new RoutedEventHandler(AboutView_Loaded);
            vibrator = VibrateController.Default;
        }

        public void GotoWathsNew_Click(object sender, MouseButtonEventArgs e)
        {
            // Jumps straight to pivot index 1, which the icon logic pairs with the question-mark
            // image.
            myPivot.SelectedIndex = 1;
        }

        private void AboutView_Loaded(object sender, RoutedEventArgs e)
        {
            // Each subscription is removed before it is added. Loaded can fire again, for example
            // when navigating back to the page, and this leaves exactly one handler per event
            // instead of stacking duplicates.
            LiveTileToggle.Unchecked -= new EventHandler<RoutedEventArgs>(LiveTileToggle_Unchecked);
            LiveTileToggle.Checked -= new EventHandler<RoutedEventArgs>(LiveTileToggle_Checked);
            LiveTileToggle.Unchecked += new EventHandler<RoutedEventArgs>(LiveTileToggle_Unchecked);
            LiveTileToggle.Checked += new EventHandler<RoutedEventArgs>(LiveTileToggle_Checked);

            StatusToggle.Unchecked -= new EventHandler<RoutedEventArgs>(StatusToggle_Unchecked);
            StatusToggle.Checked -= new EventHandler<RoutedEventArgs>(StatusToggle_Checked);
            StatusToggle.Unchecked += new EventHandler<RoutedEventArgs>(StatusToggle_Unchecked);
            StatusToggle.Checked += new EventHandler<RoutedEventArgs>(StatusToggle_Checked);

            AgentToggle.Unchecked -= new EventHandler<RoutedEventArgs>(AgentToggle_Unchecked);
            AgentToggle.Checked -= new EventHandler<RoutedEventArgs>(AgentToggle_Checked);
            AgentToggle.Unchecked += new EventHandler<RoutedEventArgs>(AgentToggle_Unchecked);
            AgentToggle.Checked += new EventHandler<RoutedEventArgs>(AgentToggle_Checked);
            UIConstants.PinEngineUpdate();

            string launcherType = "";
            // An optional query value selects the starting pivot section. int.TryParse leaves
            // typeId at 0 for a non-number, so "2" opens index 2 and "abc" opens index 0.
            if (NavigationHelpers.SafeGetQueryParam(NavigationContext, UIConstants.LauncherAboutSettingsIdQueryParam, ref launcherType))
            {
                int typeId = 0;
                int.TryParse(launcherType, out typeId);
                myPivot.SelectedIndex = typeId;
            }
        }

        private void RateBt_Click(object sender, RoutedEventArgs e)
        {
            // 100000 ticks of 100 ns each make a 10 ms vibration before the external task is
            // launched.
            vibrator.Start(new TimeSpan(100000));
            TaskLauncherHelpers.MarketPlaceReview();
        }

        private void MailBt_Click(object sender, RoutedEventArgs e)
        {
            vibrator.Start(new TimeSpan(100000));
            // The body comes out as "[<feedback text>: <app name>]", so the recipient can tell
            // which app the mail is about.
            string emailBody = "[" + LocalizationStrings.AboutViewAboutItemFeedbackTxt + ": " + AppSettings.AppName + "]";
            TaskLauncherHelpers.EmailCompose(AppSettings.DevelopperMail, emailBody);
        }

        private void TwitterBt_Click(object sender, RoutedEventArgs e)
        {
            vibrator.Start(new TimeSpan(100000));
            // The profile address is built from the stored handle, without the "@" added to the
            // label.
            Uri goTo = new Uri("https://twitter.com/#!/" + AppSettings.DevelopperTwitter);
            TaskLauncherHelpers.WebBrowserGoto(goTo);
        }

        private void RssBt_Click(object sender, RoutedEventArgs e)
        {
            vibrator.Start(new TimeSpan(100000));
            Uri goTo = new Uri("https://" + AppSettings.DevelopperBlog);
            TaskLauncherHelpers.WebBrowserGoto(goTo);
        }

        private void AppBt_Click(object sender, RoutedEventArgs e)
        {
            vibrator.Start(new TimeSpan(100000));
            // Searches the marketplace by the developer name that is also shown on the page.
            TaskLauncherHelpers.MarketPlaceSearchApp(AppSettings.DevelopperDevName);
        }

        /// <summary>
        /// The status and live-tile handlers share one pattern: store the value, set the caption,
        /// then call PinEngineUpdate so it runs with the new setting.
        /// </summary>
        private void StatusToggle_Unchecked(object sender, RoutedEventArgs e)
        {
            AppSettings.AffStatus = false;
            StatusToggle.Content = LocalizationStrings.CommonDisabled;
            UIConstants.PinEngineUpdate();
        }

        private void StatusToggle_Checked(object sender, RoutedEventArgs e)
        {
            AppSettings.AffStatus = true;
            StatusToggle.Content = LocalizationStrings.CommonEnabled;
            UIConstants.PinEngineUpdate();
        }

        private void LiveTileToggle_Unchecked(object sender, RoutedEventArgs e)
        {
            AppSettings.UseLiveTile = false;
            LiveTileToggle.Content = LocalizationStrings.CommonDisabled;
            UIConstants.PinEngineUpdate();
        }

        private void LiveTileToggle_Checked(object sender, RoutedEventArgs e)
        {
            AppSettings.UseLiveTile = true;
            LiveTileToggle.Content = LocalizationStrings.CommonEnabled;
            UIConstants.PinEngineUpdate();
        }

        /// <summary>
        /// The setting is saved and captioned before scheduling. If scheduling fails,
        /// StartPeriodicAgent reverses these changes.
        /// </summary>
        private void AgentToggle_Checked(object sender, RoutedEventArgs e)
        {
            AppSettings.AgentTile = true;
            AgentToggle.Content = LocalizationStrings.CommonEnabled;
            UIConstants.PinEngineUpdate();
            StartPeriodicAgent();
        }

        private void AgentToggle_Unchecked(object sender, RoutedEventArgs e)
        {
            AppSettings.AgentTile = false;
            AgentToggle.Content = LocalizationStrings.CommonDisabled;
            UIConstants.PinEngineUpdate();
            // Removal uses the same fixed name that StartPeriodicAgent registers.
            RemoveAgent(updateTaskName);
        }

        /// <summary>
        /// Every exception from removal is swallowed, for example when nothing is registered under
        /// the name, so callers can remove unconditionally.
        /// </summary>
        private void RemoveAgent(string name)
        {
            try
            {
                ScheduledActionService.Remove(name);
            }
            catch (Exception)
            {
            }
        }

        private void StartPeriodicAgent()
        {
            // Any existing task with this name is removed first, because the scheduler does not
            // accept two actions under one name. A fresh task is then registered.
            periodicTask = ScheduledActionService.Find(updateTaskName) as PeriodicTask;

            if (periodicTask != null)
            {
                RemoveAgent(updateTaskName);
            }

            periodicTask = new PeriodicTask(updateTaskName);

            periodicTask.Description = updateTaskDescription;

            try
            {
                // On InvalidOperationException, the message text is matched to recognise the
                // user-disabled case and show the localized explanation. Any other failure shows
                // the raw message.
                ScheduledActionService.Add(periodicTask);
            }
            catch (InvalidOperationException exception)
            {
                if (exception.Message.Contains("BNS Error: The action is disabled"))
                {
                    MessageBox.Show(updateTaskUserLockError);
                }
                else
                {
                    MessageBox.Show(exception.Message);
                }
                AppSettings.AgentTile = false;
                // AgentToggle_Unchecked is attached by now, since this method runs only from
                // AgentToggle_Checked. Unchecking here therefore raises it too, which repeats the
                // disabled state and calls RemoveAgent.
                AgentToggle.IsChecked = AppSettings.AgentTile;
                AgentToggle.Content = LocalizationStrings.CommonDisabled;
                UIConstants.PinEngineUpdate();
            }
        }

        private void StartPeriodicAgentLaunch()
        {
            // This is the same replace-and-add sequence as StartPeriodicAgent, but called from the
            // constructor: failure shows no message and only resets the setting and the toggle.
            periodicTask = ScheduledActionService.Find(updateTaskName) as PeriodicTask;

            if (periodicTask != null)
            {
                RemoveAgent(updateTaskName);
            }

            periodicTask = new PeriodicTask(updateTaskName);

            periodicTask.Description = updateTaskDescription;

            try
            {
                ScheduledActionService.Add(periodicTask);
            }
            catch (InvalidOperationException)
            {
                AppSettings.AgentTile = false;
                // At this point AboutView_Loaded has not yet attached AgentToggle_Unchecked, so
                // only these lines take effect.
                AgentToggle.IsChecked = AppSettings.AgentTile;
                AgentToggle.Content = LocalizationStrings.CommonDisabled;
                UIConstants.PinEngineUpdate();
            }
        }

        private void ImageAbout_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Steps to the next pivot section and wraps past index 3 back to 0. From index 3, 3 +
            // 1 = 4 > 3, which gives 0.
            int idItem = myPivot.SelectedIndex;
            idItem = idItem + 1;
            if (idItem > 3)
                idItem = 0;

            myPivot.SelectedIndex = idItem;
            UIConstants.PinEngineUpdate();
        }

        private void myPivot_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The icon follows the selected section: 0 settings, 1 question mark, 2 add, 3 next.
            // Any other index, such as -1 with nothing selected, gets the plain circle.
            if (myPivot.SelectedIndex == 1)
            {
                imageAbout.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/Image/AboutIcons/questionmark.png", UriKind.Relative));
            }
            else if (myPivot.SelectedIndex == 0)
            {
                imageAbout.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/Image/AboutIcons/settings.png", UriKind.Relative));

            }
            else if (myPivot.SelectedIndex == 2)
            {
                imageAbout.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/Image/AboutIcons/add.png", UriKind.Relative));

            }
            else if (myPivot.SelectedIndex == 3)
            {
                imageAbout.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/Image/AboutIcons/next.png", UriKind.Relative));

            }
            else
            {
                imageAbout.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/Image/AboutIcons/basecircle.png", UriKind.Relative));
            }
        }

        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox newItemListBox = (ListBox)sender;

            // Clearing the selection at once lets list items act as tap targets without staying
            // highlighted. The reset raises this event once more, and that call only sets -1
            // again.
            newItemListBox.SelectedIndex = -1;
        }

        private void RateBt_Click(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Opens the marketplace review directly, without the vibration the buttons give.
        /// </summary>
        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TaskLauncherHelpers.MarketPlaceReview();
        }
    }
}
