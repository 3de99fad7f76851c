/*
 * Binds the download-size and update switches on a settings page to four registry-backed settings,
 * which are static and so shared by every instance. It also supplies the update manager with a
 * byte cap for downloads that start without asking. Text typed into the limit box is checked on
 * every change. Bad input shows the error border and disables page navigation and the main
 * window's ready state until a positive whole number is entered.
 */
namespace Presentation {

public sealed class DownloadSettingsViewModel : SettingsViewModelBase, JaldeMex.SoftwareUpdate.IDownloadSettings {
    /// <summary>
    /// Static initializers run before any instance exists, so limitSetting is already built when
    /// this field reads its stored value.
    /// </summary>
    private string downloadBigFilesLimit = limitSetting.SettingsValue;
    private bool behaviorSwitchesEnabled = true;
    private System.Windows.Visibility errorBorderVisibility = System.Windows.Visibility.Collapsed;
    private string errorText = string.Empty;
    public DownloadSettingsViewModel() : 
            base(ResourceStrings.LocalizedMessage120(), new System.Collections.ObjectModel.Collection<RegistrySetting>() {
                    forcedUpdateSetting,
                    autoDownloadSetting,
                    bigFilesSetting,
                    limitSetting}) {
        // The update manager calls this static method when it needs the cap; each new instance
        // re-registers the same method.
        JaldeMex.SoftwareUpdate.UpdateManagerPersistent.GetMaxImplicitDownloadSizeCallback = new JaldeMex.SoftwareUpdate.UpdateManagerPersistent.GetMaxSize(GetMaxImplicitDownloadSize);
    }

    private static readonly ForcedUpdateSetting forcedUpdateSetting = new ForcedUpdateSetting();
    private static readonly AutoDownloadSetting autoDownloadSetting = new AutoDownloadSetting();
    private static readonly BigFilesSetting bigFilesSetting = new BigFilesSetting();
    private static readonly LimitSetting limitSetting = new LimitSetting();

    public bool IsCheckedForcedUpdate {
        get {
            return forcedUpdateSetting.IsActivated;
        }
        set {
            forcedUpdateSetting.IsActivated = value;
            this.RaisePropertyChanged(App.Strings.StringTable.GetString735());
        }
    }

    public bool IsAutoDownloadActive() {
        return autoDownloadSetting.EnsureDefaultValue();
    }

    public bool IsCheckedAutomaticDownload {
        get {
            return autoDownloadSetting.IsActivated;
        }
        set {
            autoDownloadSetting.IsActivated = value;
            this.RaisePropertyChanged(App.Strings.StringTable.GetString736());
        }
    }

    /// <summary>
    /// Reads and writes the same setting as IsCheckedForcedUpdate; each setter raises only its own
    /// change notification.
    /// </summary>
    public bool AreAutomaticUpdatesAllowed {
        get {
            return forcedUpdateSetting.IsActivated;
        }
        set {
            forcedUpdateSetting.IsActivated = value;
            this.RaisePropertyChanged(App.Strings.StringTable.GetString737());
        }
    }

    public bool IsCheckedDownloadBigFilesAllowed {
        get {
            return bigFilesSetting.IsActivated;
        }
        set {
            bigFilesSetting.IsActivated = value;
            // Turning big files on sends the default limit through the validating setter, which
            // clears any error and re-enables the switches. Then it deletes the stored limit
            // entry.
            if (value) {
                this.DownloadBigFilesLimit = limitSetting.DefaultValue;
                limitSetting.DeleteSettingInRegistry();
                this.RaisePropertyChanged(App.Strings.StringTable.GetString738());
            }
            this.RaisePropertyChanged(App.Strings.StringTable.GetString739());
        }
    }

    public string DownloadBigFilesLimit {
        get {
            return downloadBigFilesLimit;
        }
        set {
            // The raw text is kept first, so invalid input stays visible in the box while the
            // error shows.
            downloadBigFilesLimit = value;
            int parsedLimit;
            // A valid value is written back in normalized form, e.g. "007" becomes "7". Values
            // such as "0", "-5", "abc" or one too large for int fail, and the stored limit is left
            // unchanged.
            if ((int.TryParse(value, out parsedLimit) && (parsedLimit > 0))) {
                downloadBigFilesLimit = parsedLimit.ToString();
                limitSetting.SettingsValue = downloadBigFilesLimit;
                this.ErrorText = string.Empty;
                this.ErrorBorderVisibility = System.Windows.Visibility.Collapsed;
                this.EnableBehaviorSwitches();
            }
            else {
                this.ErrorText = ResourceStrings.LocalizedMessage213();
                this.ErrorBorderVisibility = System.Windows.Visibility.Visible;
                this.DisableBehaviorSwitches();
            }
            this.RaisePropertyChanged(App.Strings.StringTable.GetString738());
        }
    }

    private void EnableBehaviorSwitches() {
        // Without a running WPF application, the app-wide singletons are skipped and only the
        // local flag changes.
        if ((System.Windows.Application.Current != null)) {
            SettingsViewModel.GetInstance().CategoryListboxEnable = true;
            JaldeMex.SoftwareUpdate.MainWindow.Instance.EnterReady(true);
        }
        this.behaviorSwitchesEnabled = true;
        this.RaisePropertyChanged(App.Strings.StringTable.GetString740());
    }

    private void DisableBehaviorSwitches() {
        if ((System.Windows.Application.Current != null)) {
            SettingsViewModel.GetInstance().CategoryListboxEnable = false;
            JaldeMex.SoftwareUpdate.MainWindow.Instance.EnterReady(false);
        }
        this.behaviorSwitchesEnabled = false;
        this.RaisePropertyChanged(App.Strings.StringTable.GetString740());
    }

    public bool BehaviorSwitchesEnabled {
        get {
            return behaviorSwitchesEnabled;
        }
    }

    public System.Windows.Visibility ErrorBorderVisibility {
        get {
            return errorBorderVisibility;
        }
        set {
            errorBorderVisibility = value;
            this.RaisePropertyChanged(App.Strings.StringTable.GetString741());
        }
    }

    public string ErrorText {
        get {
            return errorText;
        }
        set {
            errorText = value;
            this.RaisePropertyChanged(App.Strings.StringTable.GetString742());
        }
    }

    public override void RefreshSettings() {
        base.RefreshSettings();
        // Passing the stored value back through the setter rechecks it, so the error state matches
        // whatever was persisted.
        this.DownloadBigFilesLimit = limitSetting.SettingsValue;
        this.RaisePropertyChanged(App.Strings.StringTable.GetString736());
        this.RaisePropertyChanged(App.Strings.StringTable.GetString739());
    }

    public static bool IsDownloadSizeLimited() {
        // The cap applies only when the big-files setting holds this exact stored string.
        return (bigFilesSetting.SettingsValue == App.Strings.StringTable.GetString743());
    }

    public static long GetMaxImplicitDownloadSize() {
        long maxSize = long.MaxValue;
        long limitInMegabytes;
        // Falls back to no cap (long.MaxValue) when unlimited or when the stored megabytes are
        // missing, non-numeric or not positive. For example, "5" gives 5 × 1024 × 1024 = 5242880
        // bytes.
        if ((IsDownloadSizeLimited() && (long.TryParse(limitSetting.SettingsValue, out limitInMegabytes) && (limitInMegabytes > 0)))) {
            maxSize = (limitInMegabytes * 1024) * 1024;
        }
        return maxSize;
    }
}
}
