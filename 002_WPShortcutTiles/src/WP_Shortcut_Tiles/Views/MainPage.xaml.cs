/*
 * Main page that lists the shortcut tiles the user can pin to Start. The constructor fills every
 * label from LocalizationStrings, and each tile button handler passes a matching name, launcher
 * and text triple from UIConstants to PinEngine. PinEngine asks for confirmation and then pins or
 * unpins, depending on whether a tile with that launcher URI already exists. The menu handlers
 * give a 10 ms vibration before navigating to AboutView, sharing, or opening the marketplace. The
 * infoBubble panel is shown by the Info button and hidden when it loses focus or when Back is
 * pressed; OnNavigatedTo empties the back stack on every arrival.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Net.NetworkInformation;
using ShortcutTilesUpdateAgent;
using ShortcutTilesUpdateAgent.ShellTiles;
using System.Threading;
using Microsoft.Devices;
using WP_Shortcut_Tiles.Localization;
using Nas2lor.Phone.Helpers;
using Microsoft.Phone.Tasks;


namespace WP_Shortcut_Tiles
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Shared by every menu handler for a short 10 ms haptic tick; it is only assigned at the
        /// end of the constructor.
        /// </summary>
        private VibrateController vibrator;


        public MainPage()
        {
            // Fixes the resource lookups to the thread's formatting culture (CurrentCulture);
            // while Culture is null the ResourceManager would use CurrentUICulture instead. It
            // must run before the label assignments below so that they all use the same culture.
            LocalizationStrings.Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Creates the named XAML elements; every text assignment below depends on it having
            // run first.
            InitializeComponent();

            //Initialisation textes
            ApplicationTitle.Text = LocalizationStrings.MainPageViewByTxt + " " +
                AppSettings.DevelopperDevName;
            wifiText.Text = LocalizationStrings.LinkWifi;
            cellularText.Text = LocalizationStrings.LinkCellular;
            wifiToCellularText.Text = LocalizationStrings.LinkWifiToCellular;
            cellularToWifiText.Text = LocalizationStrings.LinkCellularToWifi;
            // Labels for the combined tiles are two link strings joined by a space; with the
            // neutral resources, Cellular plus Bluetooth reads "Cellular settings Bluetooth".
            CellularBluetoothText.Text = LocalizationStrings.LinkCellular + " "
                + LocalizationStrings.LinkBluetooth;
            BluetoothWifiText.Text = LocalizationStrings.LinkBluetooth + " " +
                LocalizationStrings.LinkWifi;
            bluetoothText.Text = LocalizationStrings.LinkBluetooth;
            airplaneText.Text = LocalizationStrings.LinkAirplaneMode;
            statusText.Text = LocalizationStrings.LinkShareStatus;
            musicStoreText.Text = LocalizationStrings.LinkMusicStore;
            locationText.Text = LocalizationStrings.LinkLocation;
            smsText.Text = LocalizationStrings.LinkNewSms;
            mailText.Text = LocalizationStrings.LinkNewMail;

            // Labels of the info bubble entries. InfoFour and InfoFive both get the Share text,
            // matching the two share handlers (Share and ShareLink).
            InfoOne.Text = LocalizationStrings.MainPageViewRemoveAllTxt;
            InfoTwo.Text = LocalizationStrings.Settings;
            InfoThree.Text =LocalizationStrings.About;
            InfoFour.Text = LocalizationStrings.Share;
            InfoFive.Text = LocalizationStrings.Share;
            InfoSix.Text = LocalizationStrings.ReviewApp;
            InfoSeven.Text = LocalizationStrings.AboutViewAboutItemMoreAppTxt;
           


            // The tile refresh is attached to Loaded rather than run here, so it happens once the
            // page's visual tree exists.
            this.Loaded += MainPage_Loaded;
            

            vibrator = VibrateController.Default;
        }

        //Si l'écran info est ouvert, on backkey pour le refermer
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            // While the info bubble is open, Back only closes it and cancels the navigation.
            // Otherwise the default handling runs, and because OnNavigatedTo emptied the back
            // stack there is no earlier page in this app to return to.
            if (infoBubble.Visibility == Visibility.Visible)
            {
                infoBubble.Visibility = Visibility.Collapsed;
                e.Cancel = true;
            }
            else
            {
                base.OnBackKeyPress(e);
            }

        }

        /// <summary>
        /// Permet a la notification d'etre fermé avc un click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void InappToast_OnClicked(object sender, EventArgs e)
        {
            // Lets a tap on the in-app toast dismiss it instead of waiting for it to close on its
            // own.
            toast.Hide();
        }

        #region navigation

        /// <summary>
        /// Fonction lancée juste après la navigation. On retire ses entrées de l'historique
        /// </summary>
        /// <param name="e"></param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Removes back entries one at a time until CanGoBack is false, so no page that led
            // here can be reached with the back key.
            while (NavigationService.CanGoBack) { NavigationService.RemoveBackEntry(); }

        }



        #endregion


        #region Methodes gestion des tiles


        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Delegates the refresh of pinned tiles to UIConstants each time the Loaded event
            // fires.
            UIConstants.PinEngineUpdate();
        }

        //  Fonction qui permet d'obtenir l'image en fonction de son nom pour le programme.
        private BitmapImage GetImageSource(string name)
        {
            // Wraps the default tile image URI for a name in a BitmapImage so it can be used as an
            // image source.
            return new BitmapImage()
            {
                UriSource = UIConstants.MakeDefaultTileUri(name)
            };
        }


        /**************************************
        // Fonction qui permet de Pin ou de unPin une tile
        //à l'aide du nom , du launcher de l'údentifiant et du texte
        **************************************/
        private void PinEngine(string name, string laucher, string text)
        {
            // The launcher URI identifies the tile: the same UIConstants.MakeLauncherUri(laucher)
            // value is used for the check, the unpin and the pin. In both branches the
            // confirmation box uses the tile name as its title, and Cancel leaves everything
            // unchanged.
            if (ShellTileHelpersCore.IsPinned(UIConstants.MakeLauncherUri(laucher)))
            {
                if (MessageBox.Show(LocalizationStrings.QuestionUnPin,
                    name, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    ShellTileHelpersCore.UnPin(UIConstants.MakeLauncherUri(laucher));
                    // Confirms the removal in the toast; a name of Bluetooth with the neutral
                    // CommonRemoved text gives "Bluetooth" Removed!.
                    toast.Show(string.Format("\"{0}\" {1}!", name, LocalizationStrings.CommonRemoved));
                }
            }
            else
            {
                if (MessageBox.Show(LocalizationStrings.QuestionPin,
                    name, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {

                    // The tile takes name as its title, an image chosen by the launcher key (not
                    // by the name), a count of 0 and text as its extra content; the last two
                    // arguments are left null.
                    ShellTileHelpersCore.Pin(
                        UIConstants.MakeLauncherUri(laucher),
                        ShellTileHelpersUI.TileDatatMaker(
                        name,
                        UIConstants.MakeDefaultTileUri(laucher),
                        0,
                        text,
                        null,
                        null));

                }
            }
        }

        #endregion

        #region Appel des fonctions d'epinglage
        /// <summary>
        /// Each handler in this region passes only its own Name, Launch and Text constants to
        /// PinEngine; the pin or unpin decision is made there.
        /// </summary>
        private void CellularBt_MouseLeftButtonUp(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PinEngine(UIConstants.NameCellular, UIConstants.LaunchCellular, UIConstants.TextCellular);
        }

        private void AirplaneBt_MouseLeftButtonUp(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PinEngine(UIConstants.NameAirplane, UIConstants.LaunchAirplane, UIConstants.TextAirplane);
        }

        private void WifiBt_MouseLeftButtonUp(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PinEngine(UIConstants.NameWifi, UIConstants.LaunchWifi, UIConstants.TextWifi);
        }

        private void BluetoothBt_MouseLeftButtonUp(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PinEngine(UIConstants.NameBluetooth, UIConstants.LaunchBluetooth, UIConstants.TextBluetooth);
        }

        private void MailBt_MouseLeftButtonUp(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PinEngine(UIConstants.NameNewMail, UIConstants.LaunchNewMail, UIConstants.TextNewMail);
        }

        private void SmsBt_MouseLeftButtonUp(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PinEngine(UIConstants.NameNewSms, UIConstants.LaunchNewSms, UIConstants.TextNewSms);
        }
        private void ShareStatusBt_MouseLeftButtonUp(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PinEngine(UIConstants.NameShareStatus, UIConstants.LaunchShareStatus, UIConstants.TextShareStatus);
        }

        #endregion

        #region navigation Info
        //Fonction qui affiche l'écran à propos quand on clique le bouton
        private void About_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Opens AboutView with the settings query parameter set to "1".
            // Setting_MouseLeftButtonUp opens the same view with "0", so that value is the only
            // difference between the two entries.
            vibrator.Start(TimeSpan.FromMilliseconds(10));
            NavigationService.Navigate(UIConstants.MakeUri(UIConstants.AboutView, UIConstants.LauncherAboutSettingsIdQueryParam, "1"));
            
        }


        //Fonction qui affiche l'écran pour partager l'app
        private void Share_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            vibrator.Start(TimeSpan.FromMilliseconds(10));
            // Shares through AppSettings.ShareApp, while ShareLink_MouseLeftButtonUp uses
            // AppSettings.ShareAppLink instead.
            AppSettings.ShareApp();
        }

        private void ShareLink_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            vibrator.Start(TimeSpan.FromMilliseconds(10));
            AppSettings.ShareAppLink();
        }


        //Fonction qui affiche l'écran des paramètres quand on clique le bouton
        public void Setting_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            vibrator.Start(TimeSpan.FromMilliseconds(10));
            // Same target as About_MouseLeftButtonUp, but with "0" as the query value.
            NavigationService.Navigate(UIConstants.MakeUri(UIConstants.AboutView, UIConstants.LauncherAboutSettingsIdQueryParam, "0"));

        }

        #endregion

        //Fonction qui démarre le market pour review l'applis
        public void Review_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            vibrator.Start(TimeSpan.FromMilliseconds(10));
            // Opens the store review for this app after the haptic tick.
            TaskLauncherHelpers.MarketPlaceReview();

        }

        //Fonction qui démare le marketapp avec la recherche sur devname
        public void MoreApp_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            vibrator.Start(TimeSpan.FromMilliseconds(10));
            // Searches the store using the same developer name that the constructor shows in
            // ApplicationTitle.
            TaskLauncherHelpers.MarketPlaceSearchApp(AppSettings.DevelopperDevName);
        }

        #region menu
        //Fonction qui retire l'ensemble des tiles du programmes
        public void UnpinTiles_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Vibration and unpinning happen only after OK. The 13 launcher URIs below match the
            // 13 tile handlers on this page, so a new tile must be added here too. The toast is
            // shown whether or not any of those tiles was actually pinned.
            if (MessageBox.Show(LocalizationStrings.QuestionUnpinAll,
                   "Shortcut Tiles", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                vibrator.Start(TimeSpan.FromMilliseconds(10));
                ShellTileHelpersCore.UnPin(UIConstants.MakeLauncherUri(UIConstants.LaunchCellular));
                ShellTileHelpersCore.UnPin(UIConstants.MakeLauncherUri(UIConstants.LaunchWifi));
                ShellTileHelpersCore.UnPin(UIConstants.MakeLauncherUri(UIConstants.LaunchBluetooth));
                ShellTileHelpersCore.UnPin(UIConstants.MakeLauncherUri(UIConstants.LaunchAirplane));
                ShellTileHelpersCore.UnPin(UIConstants.MakeLauncherUri(UIConstants.LaunchNewMail));
                ShellTileHelpersCore.UnPin(UIConstants.MakeLauncherUri(UIConstants.LaunchNewSms));
                ShellTileHelpersCore.UnPin(UIConstants.MakeLauncherUri(UIConstants.LaunchShareStatus));
                ShellTileHelpersCore.UnPin(UIConstants.MakeLauncherUri(UIConstants.LaunchWifiCellular));
                ShellTileHelpersCore.UnPin(UIConstants.MakeLauncherUri(UIConstants.LaunchCellularWifi));
                ShellTileHelpersCore.UnPin(UIConstants.MakeLauncherUri(UIConstants.LaunchMusicStore));
                ShellTileHelpersCore.UnPin(UIConstants.MakeLauncherUri(UIConstants.LaunchLocation));
                ShellTileHelpersCore.UnPin(UIConstants.MakeLauncherUri(UIConstants.LaunchBluetoothWifi));
                ShellTileHelpersCore.UnPin(UIConstants.MakeLauncherUri(UIConstants.LaunchCellularBluetooth));
                toast.Show(LocalizationStrings.MainPageViewAllRemoved);
                
            }
        }
        #endregion

        #region command pour les autres tiles
        /// <summary>
        /// These handlers follow the same pattern as the earlier pin region; each uses its own
        /// matching constant triple.
        /// </summary>
        public void LocationBt_MouseLeftButtonUp(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PinEngine(UIConstants.NameLocation, UIConstants.LaunchLocation, UIConstants.TextLocation);
        }


        public void MusicStoreBt_MouseLeftButtonUp(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PinEngine(UIConstants.NameMusicStore, UIConstants.LaunchMusicStore, UIConstants.TextMusicStore);
        }

        public void CellularWifieBt_MouseLeftButtonUp(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PinEngine(UIConstants.NameCellularWifi, UIConstants.LaunchCellularWifi, UIConstants.TextCellularWifi);

        }

        public void WifiCellularBt_MouseLeftButtonUp(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PinEngine(UIConstants.NameWifiCellular, UIConstants.LaunchWifiCellular, UIConstants.TextWifiCellular);
        }

        private void BluetoothWifiBt_MouseLeftButtonUp(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PinEngine(UIConstants.NameBluetoothWifi, UIConstants.LaunchBluetoothWifi, UIConstants.TextBluetoothWifi);
        }

        private void CellularBluetoothBt_MouseLeftButtonUp(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PinEngine(UIConstants.NameCellularBluetooth, UIConstants.LaunchCellularBluetooth, UIConstants.TextCellularBluetooth);
        }

        #endregion

        //Fonction qui gere l'affichage ou non du recapitulatif de l'info
        public void Info_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Toggles the bubble. Giving it focus when it opens lets infoBubble_LostFocus collapse
            // it once the user taps elsewhere.
            infoBubble.Visibility = infoBubble.Visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;

            if (infoBubble.Visibility == Visibility.Visible)
            {
                infoBubble.Focus();
            }
        }

        //Fonction qui cache le recapitulatif de l'info lors du changment de focus
        private void infoBubble_LostFocus(object sender, RoutedEventArgs e)
        {
            // Closes the bubble as soon as focus moves away, so it never stays open behind other
            // interaction.
            infoBubble.Visibility = Visibility.Collapsed;
        }

        #region fonctions listbox
        /// <summary>
        /// Fonction qui s'execute lors du click sur un item de la liste.
        /// </summary>
        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The cast assumes that this handler is attached only to ListBox controls.
            ListBox parentListBox = (ListBox)sender;

            // Clearing the selection lets a tap on the same item fire SelectionChanged again. The
            // reset raises one more SelectionChanged, which sets -1 again without a change, so it
            // stops there.
            parentListBox.SelectedIndex = -1;
        }
        #endregion


    }
}
