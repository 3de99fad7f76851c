using AvalonLibrary.Services;
using App.Strings;
using Presentation;
using JaldeMex.SesuUtilities;
using JaldeMex.SoftwareUpdate;
using JaldeMex.SoftwareUpdate.Utilities;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;
using Serilog;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

public sealed class SettingsViewModel : NotifyBase
{
    private static SettingsViewModel instance;

    private SettingsViewModelBase currentSettingsView;

    private bool enableResetAllSettings = true;

    private UpdateCheckSettingsViewModel notificationSettingsView;

    private DownloadSettingsViewModel downloadBehaviour;

    private DownloadFolderSettingsViewModel downloadSettings;

    private ProxySettingsViewModel proxySettings;

    private LanguageSettingsViewModel languageSettingsViewModel;

    private ObservableCollection<SettingsViewModelBase> settings = null;

    private bool categoryListboxEnable = true;

    private Visibility visibilityOfSettingsDisabledTextBox = Visibility.Collapsed;

    /// <summary>
    ///     Initializes a new instance of the <see cref="SettingsViewModel" /> class.
    /// </summary>
    private SettingsViewModel()
    {
        DownloadManager.GFA_DownloadSucceededEvent += DisableResetSettingsOption;
        DownloadManager.GFA_ResumeDownloadEvent += EnableResetSettingsOption;

        enableResetAllSettings = true;

        NotificationSettings = new UpdateCheckSettingsViewModel();
        DownloadBehaviour = new DownloadSettingsViewModel();
        DownloadSettings = new DownloadFolderSettingsViewModel();
        ProxySettings = new ProxySettingsViewModel();

        LanguageSettings = new LanguageSettingsViewModel();

        if (DownloadBehaviour.IsAutoDownloadActive())
        {
            DownloadSettings.ResetLegacyDownloadLocation();
            Log.Information(Resources.SWU_SettingsViewModel_InitializeDownloadLocation);
        }
        Log.Information(Resources.SWU_SettingsViewModel_Initialize + DownloadBehaviour.IsCheckedAutomaticDownload);

        Settings = new ObservableCollection<SettingsViewModelBase>
        {
            NotificationSettings,
            new ManagedProductsViewModel(), // Contructor has no parameters => no reference variable
            DownloadSettings,
            DownloadBehaviour,
            ProxySettings,
            new ImprovementProgramSettingsViewModel(), // Contructor has no parameters => no reference variable
            new LogFolderSettingsViewModel(), // Contructor has no parameters => no reference variable
            LanguageSettings,
            new AboutPageViewModel() // Contructor has no parameters => no reference variable
        };

        // Default selected setting to show the detail pane
        currentSettingsView = Settings[0];
    }

    public static SettingsViewModel GetInstance()
    {
        return instance ?? (instance = new SettingsViewModel());
    }

    public static bool HasInstance()
    {
        return instance != null;
    }

    /// <summary>
    ///     Gets the notification settings.
    /// </summary>
    /// <value>
    ///     The notification settings.
    /// </value>
    public UpdateCheckSettingsViewModel NotificationSettings
    {
        get
        {
            return notificationSettingsView;
        }

        private set
        {
            notificationSettingsView = value;
        }
    }

    /// <summary>
    ///     Gets the DownloadBehaviour
    /// </summary>
    /// <value>
    ///     The DownloadBehaviour
    /// </value>
    public DownloadSettingsViewModel DownloadBehaviour
    {
        get
        {
            return downloadBehaviour;
        }

        private set
        {
            downloadBehaviour = value;
        }
    }

    /// <summary>
    ///     Gets the download settings.
    /// </summary>
    /// <value>
    ///     The download settings.
    /// </value>
    public DownloadFolderSettingsViewModel DownloadSettings
    {
        get
        {
            return downloadSettings;
        }

        private set
        {
            downloadSettings = value;
        }
    }

    /// <summary>
    ///     Gets the proxy settings
    /// </summary>
    /// <value>
    ///     The proxy settings
    /// </value>
    public ProxySettingsViewModel ProxySettings
    {
        get
        {
            return proxySettings;
        }

        private set
        {
            proxySettings = value;
        }
    }

    /// <summary>
    ///     Gets or sets the language settings.
    /// </summary>
    private LanguageSettingsViewModel LanguageSettings
    {
        get
        {
            return languageSettingsViewModel;
        }

        set
        {
            languageSettingsViewModel = value;
        }
    }

    /// <summary>
    ///     Gets the command to reset all settings
    /// </summary>
    /// <value>
    ///     The reset all settings.
    /// </value>
    public ICommand ResetAllSettings
    {
        get
        {
            return new RelayCommand(AllSettingsReset);
        }
    }

    /// <summary>
    ///     Gets or sets the settings.
    /// </summary>
    /// <value>
    ///     The settings.
    /// </value>
    public ObservableCollection<SettingsViewModelBase> Settings
    {
        get
        {
            return settings;
        }

        set
        {
            settings = value;
        }
    }

    /// <summary>
    ///     Gets or sets the current settings view.
    /// </summary>
    /// <value>
    ///     The current settings view.
    /// </value>
    public SettingsViewModelBase CurrentSettingsView
    {
        get
        {
            return currentSettingsView;
        }

        set
        {
            currentSettingsView = value;
            if (currentSettingsView == LanguageSettings)
            {
                LanguageSettings.SelectedCulture = LanguageSettings.CultureFromRegistry;
                LanguageSettings.RestartButtonEnabled = false;
            }
            RaisePropertyChanged(SESU_Resources.SESU_SettingsViewModel_CurrentSettingsView);
        }
    }

    /// <summary>
    ///     Gets or sets a value indicating whether can reset settings.
    /// </summary>
    public bool ResetAllSettingsEnabled
    {
        get
        {
            return enableResetAllSettings;
        }

        set
        {
            enableResetAllSettings = value;
            RaisePropertyChanged(SESU_Resources.SESU_SettingsViewModel_ResetAllSettingsEnabled);
        }
    }
    public void SelectAboutPage()
    {
        foreach (SettingsViewModelBase settingsView in Settings)
        {
            if (settingsView is AboutPageViewModel)
            {
                CurrentSettingsView = settingsView;
                return;
            }
        }
    }

    public void SelectDownloadSettings()
    {
        foreach (SettingsViewModelBase settingsView in Settings)
        {
            if (settingsView is DownloadFolderSettingsViewModel)
            {
                CurrentSettingsView = settingsView;
                return;
            }
        }
    }

    public void SelectProxySettings()
    {
        foreach (SettingsViewModelBase settingsView in Settings)
        {
            if (settingsView is ProxySettingsViewModel)
            {
                CurrentSettingsView = settingsView;
                return;
            }
        }
    }

    public void SelectNotificationSettings()
    {
        foreach (SettingsViewModelBase settingsView in Settings)
        {
            if (settingsView is UpdateCheckSettingsViewModel)
            {
                CurrentSettingsView = settingsView;
                return;
            }
        }
    }

    public bool CategoryListboxEnable
    {
        get
        {
            return categoryListboxEnable;
        }

        set
        {
            categoryListboxEnable = value;
            RaisePropertyChanged(SESU_Resources.SESU_SettingsViewModel_CategoryListboxEnable);
        }
    }
    
    /// <summary>
    /// Listen for the DownloadSucceeded event of the download manger and disable the reset
    /// Settings option.
    /// </summary>
    private void DisableResetSettingsOption(object sender, EventArgs e)
    {
        ResetAllSettingsEnabled = false;
    }
    /// <summary>
    /// Listen for the event of the download manger and enable the reset
    /// Settings option.
    /// </summary>
    private void EnableResetSettingsOption(object sender, EventArgs e)
    {
        ResetAllSettingsEnabled = true;
    }

    /// <summary>
    /// Reset of all settings made in the SESU settings tab
    /// </summary>
    private void AllSettingsReset()
    {
        if (MessageDialog.ShowWarningDialog())
        {
            foreach (SettingsViewModelBase settingsView in Settings)
            {
                settingsView.ResetSetting();
            }

            GetInstance().CategoryListboxEnable = true;
            MainWindow.Instance.EnterReady(true);
            
            RestartSesu.RestartSesuWithArguments(string.Empty);
        }
    }

    public Visibility VisibilityOfSettingsDisabledTextbox
    {
        get
        {
            return visibilityOfSettingsDisabledTextBox;
        }

        set
        {
            visibilityOfSettingsDisabledTextBox = value;
            RaisePropertyChanged(SESU_Resources.SESU_SettingsViewModel_VisibilityOfSettingsDisabledTextbox);
        }
    }
}
