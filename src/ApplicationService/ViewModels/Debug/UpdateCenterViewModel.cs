using System;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Input;
using App.Strings;
using JaldeMex.SesuBrick.DAD;
using JaldeMex.SoftwareUpdate;
using JaldeMex.SoftwareUpdate.ViewModels.TabUpdates;
using Serilog;

public sealed class UpdateCenterViewModel : NotifyBase
{
    #region Construct

    public UpdateCenterViewModel()
    {
        UpdateManager.StartOrStopCheckForUpdates += (UpdateStart);
        UpdateManager.ProgressCheckForUpdates += (UpdateProgress);
        UpdateManagerPersistent.SavePerformed += ((_, _) => NotifyInformationChanges());
        ShowPopupForNewCritical = ShowPopupForAvailableCritical = ShowPopupForNewNormal = true;
    }

    #endregion

    #region Properties

    public static bool IsCheckOngoing => UpdateManager.IsCheckForUpdatesOngoing;

    public static string CycleTimeStatus =>
        "Cyclic check will refetch data every " + UpdateManager.CycleTimeInSec + " seconds";

    public void NotifyCycleChanged()
    {
        RaisePropertyChanged(StringTable.GetString544());
    }

    public static string CyclicTimerState => UpdateManager.IsCyclicTimerActive
        ? "Visible"
        : "Collapsed";

    #region Console Output

    private string _currentProduct;
    private int _progress;

    public string CurrentProduct
    {
        get => _currentProduct;
        private set => _currentProduct = value;
    }

    public int Progress
    {
        get => _progress;
        private set => _progress = value;
    }

    #endregion

    #region Persist

    public string LastNewCritical => UpdateManagerPersistent.LastInfoOnNewCriticalUpdates
        .ToString(CultureInfo.InvariantCulture);

    public string LastAvailableCritical => UpdateManagerPersistent.LastInfoOnAvailableCriticalUpdates
        .ToString(CultureInfo.InvariantCulture);

    public string LastNewNormal => UpdateManagerPersistent.LastInfoOnNewNormalUpdates
        .ToString(CultureInfo.InvariantCulture);

    public string LastSuccessfulCheck => UpdateManager.LastSuccessfulCheckForUpdatesEndTime
        .ToString(CultureInfo.InvariantCulture);

    public int FailedCounter
    {
        get => UpdateManagerPersistent.CheckForUpdatesFailedCounter;
        set
        {
            UpdateManagerPersistent.CheckForUpdatesFailedCounter = value;
            UpdateManagerPersistent.Save();
        }
    }

    public string FailedLastIncreased
    {
        get => UpdateManagerPersistent.CheckForUpdatesFailedLastIncreased
            .ToString(CultureInfo.InvariantCulture);
        set
        {
            if (!DateTime.TryParse(value, out var time))
            {
                return;
            }

            UpdateManagerPersistent.CheckForUpdatesFailedLastIncreased = time;
            UpdateManagerPersistent.Save();
        }
    }

    #endregion
    #endregion

    #region RelayCommands

    public ICommand ToggleCyclicTimer => new RelayCommand(() =>
    {
        UpdateManager.ToggleCyclicTimer();
        RaisePropertyChanged(nameof(CyclicTimerState));
    });

    public ICommand ThrowUnhandledException => new RelayCommand(() => throw new InvalidOperationException());
    
    public ICommand SetAllUpdatesToNew => new RelayCommand(() =>
    {
        UpdateManagerPersistent.SetAllUpdatesToNew();
        UpdateManager.PrepareFetchedUpdatesForUse();
        TabUpdatesViewModel.TabUpdatesInstance.UpdateUpdates();
        MainWindow.Instance.TabUpdatesTabItem.IsSelected = true;
    });

    public ICommand ClearDownloadPaths => new RelayCommand(() =>
    {
        UpdateManagerPersistent.ClearLastSuccessfulDownloadPaths();
        UpdateManagerPersistent.Save();
    });

    public ICommand DeleteDownloadedFiles => new RelayCommand(() =>
    {
        UpdateManagerPersistent.DeleteDownloadedFiles();
        UpdateManagerPersistent.Save();
    });

    public ICommand ResetAllImplicitDownloadErrors => new RelayCommand(() =>
    {
        UpdateManagerPersistent.ResetAllImplicitDownloadErrors();
        UpdateManagerPersistent.Save();
    });

    public ICommand ResetLastSuccessfulCheckTime => new RelayCommand(() =>
    {
        UpdateManager.ResetLastSuccessfulCheckForUpdatesEndTime();
        RaisePropertyChanged(nameof(LastSuccessfulCheck));
    });

    public ICommand KillSesu => new RelayCommand(() => { Application.Current.Shutdown(0); });

    public ICommand RestartSesuCommand => new RelayCommand(() =>
    {
        RestartSesu.RestartSesuWithArguments(StringTable.GetString157());
    });

    /// <summary>
    /// Set the timestamps back to be able to check interactively.
    /// </summary>
    public ICommand ResetLastTime => new RelayCommand<string>(type =>
    {
        if (type == StringTable.GetString549() || type == StringTable.GetString550())
        {
            UpdateManagerPersistent.LastInfoOnNewCriticalUpdates = new DateTime(1957, 02, 23);
            RaisePropertyChanged(nameof(LastNewCritical));
        }

        if (type == StringTable.GetString552() || type == StringTable.GetString550())
        {
            UpdateManagerPersistent.LastInfoOnAvailableCriticalUpdates = new DateTime(1957, 02, 23);
            RaisePropertyChanged(nameof(LastAvailableCritical));
        }

        if (type == StringTable.GetString554() || type == StringTable.GetString550())
        {
            UpdateManagerPersistent.LastInfoOnNewNormalUpdates = new DateTime(1957, 02, 23);
            RaisePropertyChanged(nameof(LastNewNormal));
        }
    });

    public ICommand FireCyclicCheck => new RelayCommand(() =>
    {
        Log.Information("Firing cyclic check now");
        UpdateManager.FireCyclicCheckTimerElapsed();
    });

    public ICommand ModifyFailedCounter => new RelayCommand<string>(change =>
    {
        if (change == StringTable.GetString557())
        {
            UpdateManagerPersistent.CheckForUpdatesFailedCounter++;
        }

        if (change == StringTable.GetString259())
        {
            UpdateManagerPersistent.CheckForUpdatesFailedCounter--;
        }

        if (change == StringTable.GetString558())
        {
            UpdateManagerPersistent.CheckForUpdatesFailedCounter = 0;
        }

        RaisePropertyChanged(nameof(FailedCounter));
    });

    public ICommand ModifyLastIncreased => new RelayCommand<string>(change =>
    {
        try
        {
            var oneDay = new TimeSpan(1, 0, 0, 0);
            if (change == StringTable.GetString557())
            {
                UpdateManagerPersistent.CheckForUpdatesFailedLastIncreased += oneDay;
            }

            if (change == StringTable.GetString259())
            {
                UpdateManagerPersistent.CheckForUpdatesFailedLastIncreased -= oneDay;
            }

            if (change == StringTable.GetString558())
            {
                UpdateManagerPersistent.CheckForUpdatesFailedLastIncreased = new DateTime(1957, 02, 23);
            }
        }
        catch (Exception ex)
        {
            // https://docs.microsoft.com/en-us/dotnet/api/system.datetime.op_subtraction
            Log.Warning(ex, "Decrease is not possible");
        }

        RaisePropertyChanged(nameof(FailedLastIncreased));
    });

    private void UpdateProgress(object sender, ProgressCheckForUpdatesEventArgs e)
    {
        _currentProduct = e.ProductDisplayName + " " + e.ProductVersion;

        if (e.TotalNumberOfProducts > 0)
        {
            Progress = (int)(((double)e.CurrentProductNumber / e.TotalNumberOfProducts) * 100);
        }

        RaisePropertyChanged(nameof(CurrentProduct));
        RaisePropertyChanged(nameof(Progress));
    }

    private void UpdateStart(object sender, StartOrStopCheckForUpdatesEventArgs e)
    {
        RaisePropertyChanged(nameof(IsCheckOngoing));

        if (e.WasStopped)
        {
            RaisePropertyChanged(nameof(LastNewCritical));
            RaisePropertyChanged(nameof(LastAvailableCritical));
            RaisePropertyChanged(nameof(LastNewNormal));
            RaisePropertyChanged(nameof(LastSuccessfulCheck));
        }
    }

    private void NotifyInformationChanges()
    {
        RaisePropertyChanged(nameof(LastNewCritical));
        RaisePropertyChanged(nameof(LastAvailableCritical));
        RaisePropertyChanged(nameof(LastNewNormal));
    }

    public ICommand ShowAllUpdates => new RelayCommand(() =>
    {
        var message = new StringBuilder();
        message.Append("Available updates:");
        foreach (ISesuUpdate notification in UpdateManager.AvailableUpdates)
        {
            WriteUpdateInformation(message, notification);
        }

        message.Append("\n\nHidden updates:");
        foreach (ISesuUpdate notification in UpdateManager.HiddenUpdates)
        {
            WriteUpdateInformation(message, notification);
        }

        MessageBox.Show(message.ToString(), "Updates overview", MessageBoxButton.OK, MessageBoxImage.Information);
    });

    private static void WriteUpdateInformation(StringBuilder message, ISesuUpdate notification)
    {
        message.Append($"\n\nId: {notification.Id}, Severity: {notification.Severity}, Date: {notification.AvailabilityDate.ToString("yyyy-MM-dd")}");
        message.Append($"\nTitle: {notification.Title}");
        message.Append($"\nNew: {UpdateManagerPersistent.IsNew(notification)}, Is hidden: {UpdateManagerPersistent.IsHidden(notification)}, Size: {notification.DownloadSize}");
        message.Append($"\nPolicy check explicit only: {UpdateManagerPersistent.IsAllowedForImplicitDownload(notification)}");
        message.Append($"\nProduct: {notification.ProductDisplayName}");

        var updateHistory = UpdateManagerPersistent.GetUpdateHistory(notification);
        if (updateHistory != null)
        {
            message.Append($"\nDl Error: {updateHistory.NumberImplicitDownloadErrors}");
            message.Append($"\n#Not fetched: {updateHistory.NumberNotFetchedDuringChecks}");
            message.Append($"\nCancelled/Paused: {updateHistory.IsCancelledOrPausedByUser}/{updateHistory.IsPaused}");
            message.Append($"\nProgress/Dl'ed: {updateHistory.DownloadProgress}/{updateHistory.BytesDownloaded}");
            message.Append($"\nLast success: {updateHistory.LastSuccessfulDownloadPath}");
        }

        message.Append($"\n{Environment.NewLine}");
    }
    
    public bool ShowPopupForNewCritical { get; set; }

    public bool ShowPopupForAvailableCritical { get; set; }

    public bool ShowPopupForNewNormal { get; set; }

    public bool ShowPopupOnlyForDownloaded { get; set; }

    public ICommand ShowPopupAvailableUpdates => new RelayCommand(() =>
    {
        var kind = InformOnUpdateKind.None;
        if (ShowPopupForNewCritical)
        {
            kind |= InformOnUpdateKind.NewCritical;
        }

        if (ShowPopupForAvailableCritical)
        {
            kind |= InformOnUpdateKind.AvailableCritical;
        }

        if (ShowPopupForNewNormal)
        {
            kind |= InformOnUpdateKind.NewNormal;
        }

        PopupManager.GetInstance().ShowPopupsForKind(kind, ShowPopupOnlyForDownloaded);
    });

    public ICommand ShowPopupCheckForUpdatesFailed => new RelayCommand(() =>
    {
        PopupManager.GetInstance().ShowCheckFailedPopup();
    });

    public ICommand RefreshCheckForUpdatesFailed => new RelayCommand(() =>
    {
        RaisePropertyChanged(nameof(FailedCounter));
        RaisePropertyChanged(nameof(FailedLastIncreased));
    });

    public string CyclicChecksTotal => UpdateManagerStatistic.GetNumCyclicChecksTotal().ToString();

    public string CyclicChecksFailed => UpdateManagerStatistic.GetNumCyclicChecksFailed().ToString();

    public string LastStatisticUpload =>
        UpdateManagerStatistic.GetLastStatisticUpload().ToString(StringTable.GetString580());

    public ICommand RefreshStatistics => new RelayCommand(() =>
    {
        RaisePropertyChanged(nameof(CyclicChecksTotal));
        RaisePropertyChanged(nameof(CyclicChecksFailed));
        RaisePropertyChanged(nameof(LastStatisticUpload));
    });

    public ICommand SetBackLastUpload => new RelayCommand(() =>
    {
        UpdateManagerStatistic.SetBackLastStatisticUpload();
        RaisePropertyChanged(nameof(LastStatisticUpload));
    });

    #endregion
}
