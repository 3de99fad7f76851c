using App.Strings;

/// <summary>
/// Registry names
/// </summary>
public static class SettingKeys
{
    #region Public

    public static readonly string DownloadLocationKey = StringTable.GetString280();
    public static readonly string LanguageKey = StringTable.GetString281();
    public static readonly string NewCriticalUpdatePeriodKey = StringTable.GetString282();
    public static readonly string AvailableCriticalUpdatePeriodKey = StringTable.GetString283();
    public static readonly string NewNormalUpdatePeriodKey = StringTable.GetString284();
    public static readonly string ImprovementProgramKey = StringTable.GetString285();
    public static readonly string DeletionActionKey = StringTable.GetString286();
    public static readonly string AutomaticDownloadKey = StringTable.GetString287();
    public static readonly string DownloadBigFilesAllowedKey = StringTable.GetString288();
    public static readonly string ForcedUpdatesKey = StringTable.GetString289();
    public static readonly string ProxyAddressKey = StringTable.GetString290();
    public static readonly string ProxyPortKey = StringTable.GetString291();
    public static readonly string ProxyEnabledKey = StringTable.GetString292();
    public static readonly string ReleaseNotesKey = StringTable.GetString293();
    public static readonly string UpdateSourceKey = StringTable.GetString294();
    public static readonly string ProxyCredentialsRequiredKey = StringTable.GetString295();
    public static readonly string LastUpdateKey = StringTable.GetString296();
    public static readonly string ServerUrlKey = StringTable.GetString297();

    #endregion
}
