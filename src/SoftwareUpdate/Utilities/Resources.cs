namespace JaldeMex.SoftwareUpdate.Utilities
{
    /// <summary>
    ///     Log texts of the software update.
    /// </summary>
    public static class Resources
    {
        public const string SWU_SettingsViewModel_InitializeDownloadLocation = "Automatic download is active: the download location was reset from its legacy value.";

        public const string SWU_SettingsViewModel_Initialize = "Settings initialized, automatic download: ";
    }
}
