/// <summary>
///     The size limit, in megabytes, of updates downloaded automatically while big files are not allowed.
/// </summary>
public sealed class LimitSetting : RegistrySetting
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="LimitSetting"/> class.
    /// </summary>
    public LimitSetting()
        : base("DownloadBigFilesLimit", "100")
    {
    }
}
