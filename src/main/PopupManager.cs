/*
 * Builds and shows the one slide-in update popup and keeps the lists of updates it is about.
 * ShowPopupsForKind is the main path; UpdateManager calls it on the UI thread. It sorts
 * UpdateManager.AvailableUpdates into new critical, available critical and new normal lists by
 * severity, UpdateManagerPersistent.IsNew and download state, then picks a page: the install page
 * for one fully downloaded update, otherwise the summary page. Each page gets the shared
 * PopupViewModel as data context, which reads the selected update and lists back through
 * GetInstance. Showing any page closes the window shown before, so at most one popup is open.
 */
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
    /// <summary>
    /// Set only in the single fully downloaded update case of ShowPopupsForKind and never cleared
    /// here, so it can still hold the update of an earlier popup.
    /// </summary>
    private ISesuUpdate m_singleSesuUpdateReadyForInstall;
    /// <summary>
    /// The updates the open popup is about: all three lists after CategorizeUpdates, one update
    /// after ShowUpdatePopup, null after HidePopup.
    /// </summary>
    private ReadOnlyCollection<ISesuUpdate> m_currentUpdates;
    private List<ISesuUpdate> m_newCriticalUpdates = new List<ISesuUpdate>();
    private List<ISesuUpdate> m_availableCriticalUpdates = new List<ISesuUpdate>();
    private List<ISesuUpdate> m_newNormalUpdates = new List<ISesuUpdate>();
    #endregion

    //-----------------------------------------------------------------
    #region constructor

    private PopupManager() { }
    /// <summary>
    /// Created once when the type is initialised; the private constructor keeps every caller on
    /// this instance, whose lists PopupViewModel reads too.
    /// </summary>
    private static readonly PopupManager m_instance = new PopupManager();

    public static PopupManager GetInstance()
    {
        return m_instance;
    }

    #endregion

    //-----------------------------------------------------------------

    #region Public

    public void ShowCheckFailedPopup()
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
        // A null update or one without a title shows nothing and leaves any open popup as it is.
        if (sesuUpdate != null && !string.IsNullOrEmpty (sesuUpdate.Title))
        {
            var win = new ContentPanel();
            PopupViewModel.GetInstance().UpdateTitleForNextPopup = sesuUpdate.Title;
            SetCurrentUpdates(new List<ISesuUpdate> { sesuUpdate }.AsReadOnly());
            win.DataContext = PopupViewModel.GetInstance();
            ShowUserControlInPopup(win);
        }
    }

    public void ShowPopupsForKind(InformOnUpdateKind informOnUpdateKind, bool onlyDownloaded)
    {
        UserControl uc = null;
        CategorizeUpdates(informOnUpdateKind, onlyDownloaded);
        // With none of the requested kinds left, the popup and the tray icon are hidden rather
        // than left showing an old list.
        if (m_newCriticalUpdates.Count + m_availableCriticalUpdates.Count + m_newNormalUpdates.Count == 0)
        {
            HidePopup();
            TrayIconManager.HideTrayIcon();
            return;
        }

        if (m_newCriticalUpdates.Count + m_availableCriticalUpdates.Count + m_newNormalUpdates.Count == 1)
        {
            // only one update : manage it as a special case
            ISesuUpdate single = null;
            if (m_newCriticalUpdates.Count > 0)
            {
                single = m_newCriticalUpdates[0];
            }
            else if (m_availableCriticalUpdates.Count > 0)
            {
                single = m_availableCriticalUpdates[0];
            }
            else if (m_newNormalUpdates.Count > 0)
            {
                single = m_newNormalUpdates[0];
            }
            else
            {
                // nothing to do
                Log.Debug(StringTable.GetString187());
            }

            // A single update that is only forced, or a critical one whose download is paused or
            // cancelled, is not fully downloaded, so it falls through to the summary page below.
            // Marking it seen here means the next CategorizeUpdates files it as available critical
            // instead of new.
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
            // ApplyInformKinds decides whether the summary page has anything to show; when it
            // returns false no window is opened and an earlier popup stays open.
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
        // Every popup shown also refreshes the update status of the tray icon.
        TrayIconManager.ShowUpdateStatus();
    }

    public void HidePopup()
    {
        if (m_updatePopupWindow != null)
        {
            m_updatePopupWindow.Close();
            m_updatePopupWindow = null;
            // The current updates are cleared only when a window was open; with none open nothing
            // changes.
            SetCurrentUpdates(null);
        }
    }

    /// <summary>
    /// Returns a view of the new critical list; the next CategorizeUpdates clears that list first,
    /// so the view is only good until then.
    /// </summary>
    public ReadOnlyCollection<ISesuUpdate> GetCriticalUpdates()
    {
        return m_newCriticalUpdates.AsReadOnly();
    }

    /// <summary>
    /// Returns a view of the available critical list, including the paused or cancelled critical
    /// updates that AddCanceledAndPaused adds.
    /// </summary>
    public ReadOnlyCollection<ISesuUpdate> GetRecommendedUpdates()
    {
        return m_availableCriticalUpdates.AsReadOnly();
    }

    /// <summary>
    /// Returns a view of the new normal list.
    /// </summary>
    public ReadOnlyCollection<ISesuUpdate> GetOptionalUpdates()
    {
        return m_newNormalUpdates.AsReadOnly();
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
        return m_currentUpdates;
    }

    private void SetCurrentUpdates(ReadOnlyCollection<ISesuUpdate> value)
    {
        m_currentUpdates = value;
    }

    /// <summary>
    /// Each list is cleared, then replaced by a fresh list for the kinds in the filter. A kind left
    /// out of the filter ends up empty: NewCritical | NewNormal leaves the available critical list
    /// empty. The current updates then become the three lists joined in that order.
    /// </summary>
    public void CategorizeUpdates(InformOnUpdateKind updateKindsFilter, bool onlyDownloaded)
    {
        if (m_newCriticalUpdates != null)
        {
            m_newCriticalUpdates.Clear();
        }

        if (m_availableCriticalUpdates != null)
        {
            m_availableCriticalUpdates.Clear();
        }

        if (m_newNormalUpdates != null)
        {
            m_newNormalUpdates.Clear();
        }

        if ((updateKindsFilter & InformOnUpdateKind.NewCritical) == InformOnUpdateKind.NewCritical)
        {
            m_newCriticalUpdates = GetUpdatesByFilter(true, true, onlyDownloaded);
        }
        if ((updateKindsFilter & InformOnUpdateKind.AvailableCritical) == InformOnUpdateKind.AvailableCritical)
        {
            m_availableCriticalUpdates = GetUpdatesByFilter(true, false, onlyDownloaded);
            if (onlyDownloaded)
            {
                // With onlyDownloaded, critical updates already seen whose download is paused or
                // cancelled join the list although they are not downloaded, matching what
                // UpdateManager counts as AvailableCritical when it reminds.
                AddCanceledAndPaused();
            }
        }
        if ((updateKindsFilter & InformOnUpdateKind.NewNormal) == InformOnUpdateKind.NewNormal)
        {
            m_newNormalUpdates = GetUpdatesByFilter(false, true, onlyDownloaded);
        }
        List<ISesuUpdate> allListForInstall = new List<ISesuUpdate>();
        allListForInstall.AddRange(m_newCriticalUpdates);
        allListForInstall.AddRange(m_availableCriticalUpdates);
        allListForInstall.AddRange(m_newNormalUpdates);
        SetCurrentUpdates(allListForInstall.AsReadOnly());
    }

    private void AddCanceledAndPaused()
    {
        foreach (var update in UpdateManager.AvailableUpdates)
        {
            var isNew = UpdateManagerPersistent.IsNew(update);
            var isCanceledOrPaused = UpdateManagerPersistent.IsDownloadPausedOrCanceled(update);

            bool severityCondition = update.Severity == SeverityType.Important && !isNew;
            if (severityCondition && isCanceledOrPaused)
            {
                m_availableCriticalUpdates.Add(update);
            }
        }
    }

    /// <summary>
    /// Keeps each update whose severity and newness both match the flags: (true, false) selects
    /// Important updates already seen. With onlyDownloaded the update must also be fully downloaded
    /// or of Forced type.
    /// </summary>
    private List<ISesuUpdate> GetUpdatesByFilter(bool isImportant, bool isNew, bool onlyDownloaded)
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
                if (!onlyDownloaded || UpdateManagerPersistent.IsFullyDownloaded(update) || update.UpdateType == UpdateType.Forced )
                {
                    updateList.Add(update);
                }
            }
        }
        return updateList;
    }

    #endregion
}
