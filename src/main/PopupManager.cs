using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using App.Strings;
using Presentation;
using JaldeMex.SesuBrick.DAD;
using JaldeMex.SoftwareUpdate;
using Serilog;

public sealed class PopupManager
{
    #region Members

    private SlideInNotificationWindow m_updatePopupWindow;
    private ISesuUpdate m_singleSesuUpdateReadyForInstall;
    private ReadOnlyCollection<ISesuUpdate> m_allSesuUpdateReadyForInstall;
    private List<ISesuUpdate> m_mandatoryForInstallUpdates = new List<ISesuUpdate>();
    private List<ISesuUpdate> m_notInformedUpdates = new List<ISesuUpdate>();
    private List<ISesuUpdate> m_updatesWithDownloadInProgress = new List<ISesuUpdate>();
    #endregion

    //-----------------------------------------------------------------
    #region constructor

    private PopupManager() { }
    private static readonly PopupManager m_instance = new PopupManager();

    public static PopupManager GetInstance()
    {
        return m_instance;
    }

    #endregion

    //-----------------------------------------------------------------

    #region Public

    public void ShowCheckingPopup()
    {
        var popup = new SettingsPageView();
        popup.DataContext = PopupViewModel.GetInstance();
        ShowUserControlInPopup(popup);
    }

    public void ShowUpdateAvailablePopup()
    {
        var popup = new ProgressPageView();
        popup.DataContext = PopupViewModel.GetInstance();
        ShowUserControlInPopup(popup);
    }

    public void ShowUpdatePopup(ISesuUpdate sesuUpdate)
    {
        if (sesuUpdate != null && !string.IsNullOrEmpty (sesuUpdate.Title))
        {
            var win = new ContentPanel();
            PopupViewModel.GetInstance().UpdateTitleForNextPopup = sesuUpdate.Title;
            SetAllSesuUpdateReadyForInstall(new List<ISesuUpdate> { sesuUpdate }.AsReadOnly());
            win.DataContext = PopupViewModel.GetInstance();
            ShowUserControlInPopup(win);
        }
    }

    public void ShowPopupsForKind(InformOnUpdateKind informOnUpdateKind, bool isAloneWindowCodeBehind)
    {
        UserControl uc = null;
        CategorizeUpdates(informOnUpdateKind, isAloneWindowCodeBehind);
        if (m_mandatoryForInstallUpdates.Count + m_notInformedUpdates.Count + m_updatesWithDownloadInProgress.Count == 0)
        {
            HidePopup();
            TrayIconManager.HideTrayIcon();
            return;
        }

        if (m_mandatoryForInstallUpdates.Count + m_notInformedUpdates.Count + m_updatesWithDownloadInProgress.Count == 1)
        {
            // only one update : manage it as a special case
            ISesuUpdate single = null;
            if (m_mandatoryForInstallUpdates.Count > 0)
            {
                single = m_mandatoryForInstallUpdates[0];
            }
            else if (m_notInformedUpdates.Count > 0)
            {
                single = m_notInformedUpdates[0];
            }
            else if (m_updatesWithDownloadInProgress.Count > 0)
            {
                single = m_updatesWithDownloadInProgress[0];
            }
            else
            {
                // nothing to do
                Log.Debug(StringTable.GetString187());
            }

            if (single != null && UpdateManagerPersistent.IsFullyDownloaded(single))
            {
                SetSingleSesuUpdateReadyForInstall(single);
                UpdateManagerPersistent.SetToAlreadySeen(single);
                uc = new InfoPageView();
                uc.DataContext = PopupViewModel.GetInstance();
                ShowUserControlInPopup(uc);
            }
        }

        // if not yet displayed
        if (uc == null)
        {
            var win = new BlankPageView();
            win.DataContext = PopupViewModel.GetInstance();
            if (win.ApplyInformKinds(informOnUpdateKind))
            {
                ShowUserControlInPopup(win);
            }
        }
    }

    private void ShowUserControlInPopup(UserControl userControl)
    {
        if (m_updatePopupWindow != null)
        {
            m_updatePopupWindow.Close();
            m_updatePopupWindow = null;
        }
        m_updatePopupWindow = new SlideInNotificationWindow();
        m_updatePopupWindow.ContentHost.Content = userControl;
        m_updatePopupWindow.DataContext = PopupViewModel.GetInstance();
        m_updatePopupWindow.Width = userControl.Width + 15.0;
        m_updatePopupWindow.Show();
        TrayIconManager.ShowUpdateStatus();
    }

    public void HidePopup()
    {
        if (m_updatePopupWindow != null)
        {
            m_updatePopupWindow.Close();
            m_updatePopupWindow = null;
            SetAllSesuUpdateReadyForInstall(null);
        }
    }

    public ReadOnlyCollection<ISesuUpdate> GetCriticalUpdates()
    {
        return m_mandatoryForInstallUpdates.AsReadOnly();
    }

    public ReadOnlyCollection<ISesuUpdate> GetRecommendedUpdates()
    {
        return m_notInformedUpdates.AsReadOnly();
    }

    public ReadOnlyCollection<ISesuUpdate> GetOptionalUpdates()
    {
        return m_updatesWithDownloadInProgress.AsReadOnly();
    }

    public ISesuUpdate GetSelectedUpdate()
    {
        return m_singleSesuUpdateReadyForInstall;
    }

    private void SetSingleSesuUpdateReadyForInstall(ISesuUpdate update)
    {
        m_singleSesuUpdateReadyForInstall = update;
    }

    public ReadOnlyCollection<ISesuUpdate> GetCurrentUpdates()
    {
        return m_allSesuUpdateReadyForInstall;
    }

    private void SetAllSesuUpdateReadyForInstall(ReadOnlyCollection<ISesuUpdate> value)
    {
        m_allSesuUpdateReadyForInstall = value;
    }

    public void CategorizeUpdates(InformOnUpdateKind updateKindsFilter, bool isAloneWindowCodeBehind)
    {
        if (m_mandatoryForInstallUpdates != null)
        {
            m_mandatoryForInstallUpdates.Clear();
        }

        if (m_notInformedUpdates != null)
        {
            m_notInformedUpdates.Clear();
        }

        if (m_updatesWithDownloadInProgress != null)
        {
            m_updatesWithDownloadInProgress.Clear();
        }

        if ((updateKindsFilter & InformOnUpdateKind.DownloadCompleted) == InformOnUpdateKind.DownloadCompleted)
        {
            m_mandatoryForInstallUpdates = GetMandatoryListByFilter(true, true, isAloneWindowCodeBehind);
        }
        if ((updateKindsFilter & InformOnUpdateKind.DownloadPausedOrCanceled) == InformOnUpdateKind.DownloadPausedOrCanceled)
        {
            m_notInformedUpdates = GetMandatoryListByFilter(true, false, isAloneWindowCodeBehind);
            if (isAloneWindowCodeBehind)
            {
                AddCanceledAndPaused();
            }
        }
        if ((updateKindsFilter & InformOnUpdateKind.DownloadInProgress) == InformOnUpdateKind.DownloadInProgress)
        {
            m_updatesWithDownloadInProgress = GetMandatoryListByFilter(false, true, isAloneWindowCodeBehind);
        }
        List<ISesuUpdate> allListForInstall = new List<ISesuUpdate>();
        allListForInstall.AddRange(m_mandatoryForInstallUpdates);
        allListForInstall.AddRange(m_notInformedUpdates);
        allListForInstall.AddRange(m_updatesWithDownloadInProgress);
        SetAllSesuUpdateReadyForInstall(allListForInstall.AsReadOnly());
    }

    private void AddCanceledAndPaused()
    {
        foreach (var update in UpdateManager.AvailableUpdates)
        {
            var isNew = UpdateManagerPersistent.IsNew(update);
            var isCanceledOrPaused = UpdateManagerPersistent.IsDownloadPausedOrCanceled(update);

            bool severityCondition = update.Severity == SeverityType.Important && !isNew;
            bool downloadStatus = isCanceledOrPaused;
            if (severityCondition && downloadStatus)
            {
                m_notInformedUpdates.Add(update);
            }
        }
    }

    private List<ISesuUpdate> GetMandatoryListByFilter(bool isImportant, bool isNew, bool isAloneWindowCodeBehind)
    {
        // Inspect update collection
        var updateList = new List<ISesuUpdate>();
        foreach (var update in UpdateManager.AvailableUpdates)
        {
            var isImportantItem = update.Severity == SeverityType.Important;
            var isNewItem = UpdateManagerPersistent.IsNew(update);
            if (((isImportantItem && isImportant) || (!isImportantItem && !isImportant)) &&
                   ((isNewItem && isNew) || (!isNewItem && !isNew)))
            {
                if (!isAloneWindowCodeBehind || UpdateManagerPersistent.IsFullyDownloaded(update) || update.UpdateType == UpdateType.Forced )
                {
                    updateList.Add(update);
                }
            }
        }
        return updateList;
    }

    #endregion
}
