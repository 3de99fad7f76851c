using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using JaldeMex.SoftwareUpdate.ViewModels.TabHiddenUpdates;
using JaldeMex.SoftwareUpdate.ViewModels.TabUpdates;
using Serilog;

namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    /// The main window: updates, hidden updates, settings and update centre tabs. It joins the
    /// update engine's results to the tabs, the popups and the tray icon.
    /// </summary>
    public partial class MainWindow : Window, ISesuMainWindow
    {
        #region Fields

        private static volatile bool isShowing;
        private static volatile bool isInitialized;

        private readonly TabUpdatesViewModel tabUpdates;
        private readonly TabHiddenUpdatesViewModel tabHiddenUpdates;
        private readonly UpdateCenterViewModel updateCenter;
        private bool isExiting;
        private bool isCheckFromTray;

        #endregion

        #region Construct

        public MainWindow()
        {
            Instance = this;
            InitializeComponent();

            var settings = SettingsViewModel.GetInstance();
            UpdateManager.NotificationSettings = settings.NotificationSettings;
            UpdateManager.DownloadSettings = settings.DownloadBehaviour;

            tabUpdates = new TabUpdatesViewModel();
            tabHiddenUpdates = new TabHiddenUpdatesViewModel();
            updateCenter = new UpdateCenterViewModel();
            TabUpdatesTabItem.DataContext = tabUpdates;
            TabHiddenUpdatesTabItem.DataContext = tabHiddenUpdates;
            TabSettingsTabItem.DataContext = settings;
            TabUpdateCenterTabItem.DataContext = updateCenter;

            IsVisibleChanged += (_, _) => isShowing = IsVisible;
            LanguageSetting.AddLanguageChangedHandler(OnLanguageChanged);

            TrayIconManager.SetMainWindow(this);
            PopupViewModel.GetInstance().MainWindow = this;
            TrayIconManager.SubscribeToDownloadEvents();
            TrayIconManager.ApplyStoredTrayVisibility();
            DownloadManager.GFA_DownloadSucceededEvent += OnDownloadSucceeded;

            UpdateManager.StartOrStopCheckForUpdates += OnStartOrStopCheckForUpdates;
            isInitialized = true;

            tabUpdates.UpdateAllTabs(CheckForUpdatesResult.None);
            UpdateManager.StartCheckForUpdates();
            UpdateManager.StartCyclicTimer();
        }

        #endregion

        #region Accessors

        /// <summary>
        /// The main window (null before the start has made it).
        /// </summary>
        public static MainWindow Instance { get; private set; }

        public static bool IsMainWindowShowing()
        {
            return isShowing;
        }

        public static bool wasSuccessfullyInit()
        {
            return isInitialized;
        }

        #endregion

        #region ISesuMainWindow

        public void ShowWindow(bool show, bool showUpdatesTab)
        {
            if (!show)
            {
                Hide();
                return;
            }

            Show();
            if (WindowState == WindowState.Minimized)
            {
                WindowState = WindowState.Normal;
            }
            Activate();
            if (showUpdatesTab)
            {
                TabUpdatesTabItem.IsSelected = true;
            }
        }

        /// <summary>
        /// Starts a check; from the tray the result comes as a popup, else the window shows its progress.
        /// </summary>
        public void CheckAgainForUpdates(bool isCalledFromTray)
        {
            Log.Information("Check again for updates, from tray: " + isCalledFromTray);
            isCheckFromTray = isCalledFromTray && !isShowing;
            if (!isCalledFromTray)
            {
                ShowWindow(true, true);
            }
            if (!UpdateManager.StartCheckForUpdates())
            {
                Log.Information("A check for updates is already ongoing");
            }
        }

        /// <summary>
        /// Downloads the updates that the popup shows.
        /// </summary>
        public void StartDownload()
        {
            var popupUpdates = PopupManager.GetInstance().GetCurrentUpdates();
            foreach (var update in tabUpdates.Updates)
            {
                if (popupUpdates == null || popupUpdates.Contains(update.UpdateInfo[0]))
                {
                    update.IsChecked = true;
                }
            }
            tabUpdates.DownloadCheckedUpdates();
        }

        public void StartInstall(string updateId)
        {
            var update = tabUpdates.Updates.FirstOrDefault(u => u.UpdateInfo[0].Id == updateId);
            if (update != null && update.Install.CanExecute(null))
            {
                update.Install.Execute(null);
            }
            else
            {
                Log.Warning("Update cannot be installed now: " + updateId);
                ShowWindow(true, true);
            }
        }

        /// <summary>
        /// Shows the settings tab's about page.
        /// </summary>
        public void ShowAbout()
        {
            ShowWindow(true, false);
            TabSettingsTabItem.IsSelected = true;
            SettingsViewModel.GetInstance().SelectAboutPage();
        }

        #endregion

        #region Public

        public void ShowProxySettings()
        {
            ShowWindow(true, false);
            TabSettingsTabItem.IsSelected = true;
            SettingsViewModel.GetInstance().SelectProxySettings();
        }

        /// <summary>
        /// Enables or disables the tabs other than the settings (disabled while a setting is invalid), and hides or shows
        /// the settings-locked text.
        /// </summary>
        public void EnterReady(bool isReady)
        {
            TabUpdatesTabItem.IsEnabled = isReady;
            TabHiddenUpdatesTabItem.IsEnabled = isReady;
            TabUpdateCenterTabItem.IsEnabled = isReady;
            SettingsViewModel.GetInstance().VisibilityOfSettingsDisabledTextbox = isReady ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Ends the program (closing the window only hides it to the tray).
        /// </summary>
        public void SesuExit()
        {
            Log.Information("Exiting");
            isExiting = true;
            DownloadManager.PauseAllDownloads();
            LanguageSetting.RemoveLanguageChangedHandler(OnLanguageChanged);
            PopupManager.GetInstance().HidePopup();
            Close();
            Application.Current.Shutdown(0);
        }

        #endregion

        #region Private

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!isExiting)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void OnExitClick(object sender, RoutedEventArgs e)
        {
            SesuExit();
        }

        /// <summary>
        /// Reloads the settings pages when the settings tab is chosen (e.g. the managed products after a check).
        /// </summary>
        private void OnTabSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource == sender && TabSettingsTabItem.IsSelected && SettingsViewModel.HasInstance())
            {
                foreach (var page in SettingsViewModel.GetInstance().Settings)
                {
                    page.LoadSettings();
                }
            }
        }

        private void OnLanguageChanged(object sender, EventArgs e)
        {
            // the new language is stored before the event
            App.ApplyStoredLanguage();
        }

        private void OnStartOrStopCheckForUpdates(object sender, StartOrStopCheckForUpdatesEventArgs e)
        {
            Dispatcher.BeginInvoke((Action)(() => ShowCheckState(e.WasStopped)));
        }

        /// <summary>
        /// Routes a check's start and end to the tabs, the popups and the tray icon.
        /// </summary>
        private void ShowCheckState(bool wasStopped)
        {
            updateCenter.NotifyCycleChanged();
            if (!wasStopped)
            {
                tabUpdates.ShowCheckInProgress();
                return;
            }

            var result = UpdateManager.LastCheckForUpdatesResult;
            Log.Information("Check for updates ended: " + result);
            tabUpdates.UpdateAllTabs(result);
            TrayIconManager.ShowUpdateStatus();

            if (isCheckFromTray && !isShowing)
            {
                if (result == CheckForUpdatesResult.NotDoneFailed)
                {
                    PopupManager.GetInstance().ShowCheckFailedPopup();
                }
                else if (UpdateManager.AvailableUpdates.Count == 1 && !UpdateManagerPersistent.IsFullyDownloaded(UpdateManager.AvailableUpdates[0]))
                {
                    PopupManager.GetInstance().ShowUpdatePopup(UpdateManager.AvailableUpdates[0]);
                }
                else
                {
                    PopupManager.GetInstance().ShowPopupsForKind(InformOnUpdateKind.ManageUpdates, false);
                }
            }
            isCheckFromTray = false;
        }

        private void OnDownloadSucceeded(object sender, EventArgs e)
        {
            Dispatcher.BeginInvoke((Action)(() =>
            {
                if (!isShowing)
                {
                    PopupManager.GetInstance().ShowUpdateAvailablePopup();
                }
            }));
        }

        #endregion
    }
}
