namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    /// What the tray icon and the popups ask of the main window.
    /// </summary>
    public interface ISesuMainWindow
    {
        void ShowAbout();

        void CheckAgainForUpdates(bool isCalledFromTray);

        void ShowWindow(bool show, bool showUpdatesTab);

        void StartDownload();

        void StartInstall(string updateId);
    }
}
