/*
 * Serves as the single data context shared by every page and window that PopupManager shows. Its
 * texts are read fresh on each access: the single-update header and title come from PopupManager's
 * selected update, and the date comes from UpdateManager's last successful check. Its commands
 * forward to the main window, which must first be set through MainWindow. Pair is a small
 * immutable pair with value equality.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using App.Strings;
using Presentation;
using JaldeMex.SesuBrick.DAD;
using JaldeMex.SoftwareUpdate;
using JaldeMex.SoftwareUpdate.ViewModels.TabUpdates;
using Serilog;

internal sealed class Pair<T0, T1>
{
    public Pair(T0 value0, T1 value1)
    {
        Value0 = value0;
        Value1 = value1;
    }
    public T0 Value0 { get; private set; }
    public T1 Value1 { get; private set; }
    public override bool Equals(object obj)
    {
        // Two pairs are equal when they are the same instance, or when both values are equal under
        // the default comparers; null or another type gives false.
        return (this == (obj as Pair<T0, T1>)) || (obj is Pair<T0, T1> pair &&
               EqualityComparer<T0>.Default.Equals(Value0, pair.Value0) &&
               EqualityComparer<T1>.Default.Equals(Value1, pair.Value1));
    }

    public override int GetHashCode()
    {
        var hashCode = 1871331392;
        // Mixes the hashes of both values so that pairs equal under Equals get equal hashes; a
        // null value hashes as zero.
        hashCode = hashCode + EqualityComparer<T0>.Default.GetHashCode(Value0);
        hashCode = hashCode * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(Value1);
        return hashCode;
    }

    public override string ToString()
    {
        return string.Format(StringTable.GetString0(), Value0?.ToString(), Value1?.ToString());
    }
}

public sealed class PopupViewModel : NotifyBase
{
    private PopupViewModel() { }
    private static readonly PopupViewModel m_instance = new PopupViewModel();

    public static PopupViewModel GetInstance()
    {
        return m_instance;
    }

    private ISesuMainWindow m_mainWindow;
    public ISesuMainWindow MainWindow
    {
        get { return m_mainWindow; }
        set { m_mainWindow = value; }
    }

    public string DateOfLastSuccessfulCheckForUpdates
    {
        get {
            DateTime lastUpdates = UpdateManager.LastSuccessfulCheckForUpdatesEndTime;

            // A check that never succeeded reads as DateTime.MinValue, whose year falls below this
            // bound; the text then shows a date five days before today.
            if (lastUpdates.Year < 2000)
            {
                // never carried out successfully before: must emulate a reasonnable value
                lastUpdates = DateTime.Now - new TimeSpan(5, 0, 0, 0);
            }

            return string.Format(ResourceStrings.LocalizedMessage073(), lastUpdates.ToShortDateString());
        }
    }
    public string LoremIpsumText => StringTable.GetString728();
    
    string m_updateTitleForNextPopup;
    public string UpdateTitleForNextPopup
    {
        get { return m_updateTitleForNextPopup; }
        internal set { m_updateTitleForNextPopup = value; }
    }
    
    Thickness m_frameContentStartMargin=new Thickness(0);
    public Thickness FrameContentStartMargin
    {
        get { return m_frameContentStartMargin; }
        internal set { m_frameContentStartMargin = value; }
    }

    public string UpdateReadyToInstallSingleHeader
    {
        get
        {
            var header = string.Empty;
            ISesuUpdate update = PopupManager.GetInstance().GetSelectedUpdate();
            if (update != null)
            {
                // Important updates use one message and all others use another; both are filled
                // with the product name and version. With no update selected, the header is empty
                // and an error is logged.
                header = string.Format(update.Severity == SeverityType.Important ? ResourceStrings.LocalizedMessage096() : ResourceStrings.LocalizedMessage097(), update.ProductName, update.ProductVersion);
            }
            else
            {
                Log.Error(StringTable.GetString729());
            }
            return header;
        }
    }

    public string UpdateReadyToInstallSingleUpdateTitle
    {
        get
        {
            var titleOfTheUpdateReady = string.Empty;
            ISesuUpdate update = PopupManager.GetInstance().GetSelectedUpdate();
            if (update != null)
            {
                titleOfTheUpdateReady = update.Title;
            }
            else
            {
                Log.Error(StringTable.GetString730());
            }
            return titleOfTheUpdateReady;
        }
    }

    //Command Relaying :---------------------------------------
    public ICommand ClosePopup => new RelayCommand(ClosePopupDo);
    void ClosePopupDo()
    {
        PopupManager.GetInstance().HidePopup();
    }

    public ICommand ShowDetails => new RelayCommand(ShowDetailsDo);
    void ShowDetailsDo()
    {
        Log.Information(StringTable.GetString731() + MainWindow);
        // Without a main window, nothing happens and the popup stays open.
        if (MainWindow != null)
        {
            MainWindow.ShowWindow(true, true);
            ClosePopupDo();
        }
    }

    public ICommand CheckAgainForUpdates => new RelayCommand(CheckAgainForUpdatesDo);
    void CheckAgainForUpdatesDo()
    {
        Log.Information(StringTable.GetString604() + MainWindow);
        if (MainWindow != null)
        {
            MainWindow.CheckAgainForUpdates(false);
            ClosePopupDo();
        }
    }

    public ICommand StartDownload => new RelayCommand(StartDownloadDo);
    private void StartDownloadDo()
    {
        Log.Information(StringTable.GetString732() + MainWindow);
        if (MainWindow != null)
        {
            // While a forced update's view model is current, the main window is shown instead of
            // starting a download.
            if (TabUpdatesViewModel.GetInstance() != null && TabUpdatesViewModel.GetInstance().GetForcedUpdateViewModelIfCurrent != null)
            {
                MainWindow.ShowWindow(true, false);
            }
            else
            {
                MainWindow.StartDownload();
            }
            ClosePopupDo();
        }
    }

    public ICommand StartInstall => new RelayCommand(StartInstallDo);
    private void StartInstallDo()
    {
        Log.Information(StringTable.GetString733() + MainWindow);
        if (MainWindow != null)
        {
            // The update installed is the one PopupManager selected for the single-update page;
            // the popup closes even when no update is selected.
            ISesuUpdate update = PopupManager.GetInstance().GetSelectedUpdate();
            if (update != null)
            {
                MainWindow.StartInstall(update.Id);
            }
            else
            {
                Log.Error(StringTable.GetString734());
            }
            ClosePopupDo();
        }

    }
}
