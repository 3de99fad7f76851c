using Avalon.Windows.Controls;
using Presentation;
using Serilog;
using JaldeMex.SoftwareUpdate;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;

public static class TrayIconManager
{
    #region Fields

    /// <summary>
    ///     Icon in the taskbar
    /// </summary>
    private static readonly NotifyIcon TrayIcon;

    /// <summary>
    ///     Image for tray's icon (Critical Updates available, only critical software updates is selected)
    /// </summary>
    private static readonly BitmapFrame iconCriticalUpdates;

    /// <summary>
    ///     Image for tray's icon (new updates, only critical software updates not selected)
    /// </summary>
    private static readonly BitmapFrame iconNewUpdatesAvailable;

    /// <summary>
    ///     Image for tray's icon, Manual Update check has been already done.
    /// </summary>
    private static readonly BitmapFrame iconNoNewUpdates;

    /// <summary>
    ///     Image for tray's icon after a successful download.
    /// </summary>
    private static readonly BitmapFrame iconCheckForUpdates;

    /// <summary>
    ///     Context menu for Tray Icon with New Criticals.
    /// </summary>
    private static readonly ContextMenu trayIconContextMenuNewCriticals;

    /// <summary>
    ///     Context menu for Tray Icon with New Updates.
    /// </summary>
    private static readonly ContextMenu trayIconContextMenuNewUpdatesAvailable;

    /// <summary>
    ///     Context menu for Tray Icon with Not New Updates.
    /// </summary>
    private static readonly ContextMenu trayIconContextMenuNoNewUpdates;
    
    /// <summary>
    ///     The referenced form to be shown when taking from Tray
    /// </summary>
    private static ISesuMainWindow mainWindow;

    #endregion Fields

    /// <summary>
    /// Class constructor, create tray Icon and the context menus.
    /// </summary>
    static TrayIconManager()
    {
        TrayIcon = new NotifyIcon();
        TrayIcon.IconVisibility = NotifyIconVisibility.Collapsed;
        TrayIcon.MouseLeftButtonUp += OnTrayIcon_MouseLeftButtonUp;

        // Context menu for critical updates available
        trayIconContextMenuNewCriticals = new ContextMenu();
        MenuItem trayIconMenuItem_Shortcut = new MenuItem()
        {
            Header = ResourceStrings.LocalizedMessage175()
        };
        trayIconMenuItem_Shortcut.Click += OnTrayIconCmOpen_Click;
        trayIconContextMenuNewCriticals.Items.Add(trayIconMenuItem_Shortcut);
        trayIconMenuItem_Shortcut = new MenuItem()
        {
            Header = ResourceStrings.LocalizedMessage178(),
            FontWeight = FontWeights.Bold
        };
        trayIconMenuItem_Shortcut.Click += OnTrayMenuShowUpdatesClick;
        trayIconContextMenuNewCriticals.Items.Add(trayIconMenuItem_Shortcut);

        //Context menu for new updates available
        trayIconContextMenuNewUpdatesAvailable = trayIconContextMenuNewCriticals;

        // Context menu when no new updates are available
        trayIconContextMenuNoNewUpdates = new ContextMenu();
        trayIconMenuItem_Shortcut = new MenuItem()
        {
            Header = ResourceStrings.LocalizedMessage175()
        };
        trayIconMenuItem_Shortcut.Click += OnTrayIconCmOpen_Click;
        trayIconContextMenuNoNewUpdates.Items.Add(trayIconMenuItem_Shortcut);
        trayIconMenuItem_Shortcut = new MenuItem()
        {
            Header = ResourceStrings.LocalizedMessage074(),
            FontWeight = FontWeights.Bold
        };
        trayIconMenuItem_Shortcut.Click += OnTrayMenuCheckForUpdatesClick;
        trayIconContextMenuNoNewUpdates.Items.Add(trayIconMenuItem_Shortcut);

        try
        {
            //create BitmapFrames according to the files in the resource pool
            //the BitmapFrame objects are used as notify icon images in the tray later
            iconNewUpdatesAvailable = BitmapFrame.Create(new Uri(SESU_Resources.NotifyIconJob_Task_bmp_newupdatesavailable, UriKind.RelativeOrAbsolute));
            iconNoNewUpdates = BitmapFrame.Create(new Uri(SESU_Resources.NotifyIconJob_Task_bmp_nonewupdatesavailable, UriKind.RelativeOrAbsolute));
            iconCriticalUpdates = BitmapFrame.Create(new Uri(SESU_Resources.NotifyIconJob_Task_bmp_criticalupdatesavailable, UriKind.RelativeOrAbsolute));
            iconCheckForUpdates = BitmapFrame.Create(new Uri(SESU_Resources.NotifyIconJob_Task_bmp_check_for_updates, UriKind.RelativeOrAbsolute));
        }
        catch (IOException ex)
        {
            //log the IO exception
            Log.Error(ex, SESU_Resources.NotifyIconJob_IOException);
        }
        catch (Exception ex)
        {
            //log all other exceptions
            Log.Error(ex, SESU_Resources.NotifyIconJob_Exception);
        }
    }

    /// <summary>
    /// Gets the main window.
    /// </summary>
    /// <returns></returns>
    public static ISesuMainWindow GetMainWindow()
    {
        return mainWindow;
    }

    /// <summary>
    /// Sets the main window.
    /// </summary>
    /// <param name="window">The main window.</param>
    public static void SetMainWindow(ISesuMainWindow window)
    {
        mainWindow = window;
    }

    /// <summary>
    ///     Subscribes to the events of the download manager.
    /// </summary>
    internal static void SubscribeToDownloadEvents()
    {
        if (System.Windows.Application.Current != null)
        {
            DownloadManager.GFA_DownloadSucceededEvent += OnDownloadSucceededEvent;
            DownloadManager.GFA_ResumeDownloadEvent += OnResumeDownloadEvent;
        }
    }

    /// <summary>
    ///     Called when [download succeeded event].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private static void OnDownloadSucceededEvent(object sender, EventArgs e)
    {
        if (MainWindow.wasSuccessfullyInit())
        {
            //Change tray icon when an internal update is available
            TrayIcon.Icon = iconCheckForUpdates;
            string tooltiptext = ResourceStrings.LocalizedMessage177();
            if (tooltiptext.Length > 63)
            {
                tooltiptext = tooltiptext.Substring(0, 63);
            }
            TrayIcon.Text = tooltiptext;
            TrayIcon.ContextMenu = trayIconContextMenuNewUpdatesAvailable;
            TrayIcon.IconVisibility = NotifyIconVisibility.Visible;
        }
    }

    /// <summary>
    ///     Called when a download is resumed.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private static void OnResumeDownloadEvent(object sender, EventArgs e)
    {
        if (TrayIcon.Icon == iconCheckForUpdates)
        {
            TrayIcon.IconVisibility = NotifyIconVisibility.Collapsed;
        }
    }

    /// <summary>
    ///     Called when a menu item is clicked.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
    private static void OnTrayMenuShowUpdatesClick(object sender, RoutedEventArgs e)
    {
        OnTrayIcon_MouseLeftButtonUp(sender, null);
    }

    /// <summary>
    ///     Called when the check for updates menu item is clicked.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
    private static void OnTrayMenuCheckForUpdatesClick(object sender, RoutedEventArgs e)
    {
        OnTrayIcon_MouseLeftButtonUp(sender, null);
    }

    /// <summary>
    ///     Called when [Open shortcut].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
    private static void OnTrayIconCmOpen_Click(object sender, RoutedEventArgs e)
    {
        if (GetMainWindow() != null)
        {
            GetMainWindow().ShowAbout();
        }
    }

    /// <summary>
    ///     Called when [tray icon mouse pressed].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs" /> instance containing the event data.</param>
    private static void OnTrayIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (GetMainWindow() != null)
        {
            if (UpdateManager.LastCheckForUpdatesResult != CheckForUpdatesResult.NotDoneFailed)
            {
                // Check for Update in case a new update is available
                GetMainWindow().CheckAgainForUpdates(true);
            }
            else
            {
                // make the main window visible
                PopupManager.GetInstance().CategorizeUpdates(InformOnUpdateKind.ManageUpdates, false);
                GetMainWindow().ShowWindow(true, true);
            }
            PopupManager.GetInstance().HidePopup();
        }
    }

    /// <summary>
    ///     Indicate the availability of new updates
    /// </summary>
    public static void ShowUpdateStatus()
    {
        try
        {
            BitmapFrame currentImageIcon = null;
            string tooltipText;
            if (UpdateManager.HasCriticalUpdates)
            {
                currentImageIcon = iconCriticalUpdates;
                tooltipText = ResourceStrings.LocalizedMessage062 + Countries.I.ProductName + ResourceStrings.LocalizedMessage176();
                if (tooltipText.Length > 63)
                {
                    tooltipText = tooltipText.Substring(0, 63);
                }
                TrayIcon.Text = tooltipText;
                TrayIcon.ContextMenu = trayIconContextMenuNewCriticals;
            }
            else if (UpdateManager.AvailableUpdates.Count > 0)
            {
                currentImageIcon = iconNewUpdatesAvailable;
                tooltipText = ResourceStrings.LocalizedMessage062 + Countries.I.ProductName + ResourceStrings.LocalizedMessage179();
                if (tooltipText.Length > 63)
                {
                    tooltipText = tooltipText.Substring(0, 63);
                }
                TrayIcon.Text = tooltipText;
                TrayIcon.ContextMenu = trayIconContextMenuNewCriticals;
            }
            else if (UpdateManager.LastCheckForUpdatesResult != CheckForUpdatesResult.NotDoneFailed)
            {
                currentImageIcon = iconNoNewUpdates;
                tooltipText = ResourceStrings.LocalizedMessage062 + Countries.I.ProductName;
                if (tooltipText.Length > 63)
                {
                    tooltipText = tooltipText.Substring(0, 63);
                }
                TrayIcon.Text = tooltipText;
                TrayIcon.ContextMenu = trayIconContextMenuNoNewUpdates;
            }
            else
            {
                Log.Debug(SESU_Resources.NotifyIconJob_ImageSetToNull);
            }

            if (currentImageIcon != null)
            {
                TrayIcon.Icon = currentImageIcon;
                TrayIcon.IconVisibility = NotifyIconVisibility.Visible;
            }

            RegistryUtilities.WriteSettingToRegistry(SESU_Resources.SESU_RegistryInTaskButton, currentImageIcon != null);
        }
        catch (Exception ex)
        {
            Log.Information(ex, SESU_Resources.NotifyIconJob_ImageIconWarning);
        }
    }

    /// <summary>
    /// Set the icon visibility to collapsed
    /// </summary>
    public static void HideTrayIcon()
    {
        TrayIcon.IconVisibility = NotifyIconVisibility.Collapsed;
        RegistryUtilities.WriteSettingToRegistry(SESU_Resources.SESU_RegistryInTaskButton, false);
    }

    /// <summary>
    /// Read if the tray icon was visible when the program was closed
    /// and show the trayIcon at start, if it was visible.
    /// </summary>
    public static void ApplyStoredTrayVisibility()
    {
        bool isVisible = RegistryUtilities.ReadSettingFromRegistry(SESU_Resources.SESU_RegistryInTaskButton, false);
        Log.Information(SESU_Resources.SESU_RegistryInTaskButton + isVisible.ToString());
        if (isVisible)
        {
            // To get the correct icon if critical updates were found before the restart.
            ShowUpdateStatus();
        }
        else
        {
            TrayIcon.IconVisibility = NotifyIconVisibility.Collapsed;
        }
    }
}
