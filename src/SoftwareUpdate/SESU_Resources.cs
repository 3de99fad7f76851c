/// <summary>
///     Strings of the SESU application: culture names, property names, registry value names, tray image URIs and log texts.
/// </summary>
public static class SESU_Resources
{
    #region Cultures

    /// <summary>
    ///     Name of the default culture of the application.
    /// </summary>
    public const string SESU_LanguageSettingsViewModel_Culture_DEFAULT = "en-US";

    public const string SESU_LanguageSettingsViewModel_Culture_ENGLISH = "en-GB";

    public const string SESU_LanguageSettingsViewModel_Culture_CHINESE = "zh-CN";

    public const string SESU_LanguageSettingsViewModel_Culture_FRENCH = "fr-FR";

    public const string SESU_LanguageSettingsViewModel_Culture_GERMAN = "de-DE";

    public const string SESU_LanguageSettingsViewModel_Culture_ITALIAN = "it-IT";

    public const string SESU_LanguageSettingsViewModel_Culture_POLISH = "pl-PL";

    public const string SESU_LanguageSettingsViewModel_Culture_PORTUGUESE = "pt-BR";

    public const string SESU_LanguageSettingsViewModel_Culture_SPANISH = "es-ES";

    public const string SESU_LanguageSettingsViewModel_Culture_RUSSIAN = "ru-RU";

    #endregion

    #region Property names of SettingsViewModel

    public const string SESU_SettingsViewModel_CurrentSettingsView = "CurrentSettingsView";

    public const string SESU_SettingsViewModel_ResetAllSettingsEnabled = "ResetAllSettingsEnabled";

    public const string SESU_SettingsViewModel_CategoryListboxEnable = "CategoryListboxEnable";

    public const string SESU_SettingsViewModel_VisibilityOfSettingsDisabledTextbox = "VisibilityOfSettingsDisabledTextbox";

    #endregion

    #region Tray icon

    /// <summary>
    ///     Registry value name keeping whether the tray icon is visible.
    /// </summary>
    public const string SESU_RegistryInTaskButton = "TrayIconVisible";

    public const string NotifyIconJob_Task_bmp_newupdatesavailable = "pack://application:,,,/SoftwareUpdate;component/Images/newupdatesavailable.png";

    public const string NotifyIconJob_Task_bmp_nonewupdatesavailable = "pack://application:,,,/SoftwareUpdate;component/Images/nonewupdatesavailable.png";

    public const string NotifyIconJob_Task_bmp_criticalupdatesavailable = "pack://application:,,,/SoftwareUpdate;component/Images/criticalupdatesavailable.png";

    public const string NotifyIconJob_Task_bmp_check_for_updates = "pack://application:,,,/SoftwareUpdate;component/Images/check_for_updates.png";

    public const string NotifyIconJob_IOException = "The tray icon images could not be read.";

    public const string NotifyIconJob_Exception = "The tray icon images could not be created.";

    public const string NotifyIconJob_ImageSetToNull = "No tray icon image for the current update status: the last check for updates failed.";

    public const string NotifyIconJob_ImageIconWarning = "The tray icon could not show the update status.";

    #endregion
}
