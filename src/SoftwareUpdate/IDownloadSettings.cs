namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    /// The download behaviour that the update engine follows.
    /// </summary>
    public interface IDownloadSettings
    {
        /// <summary>Gets a value indicating whether updates are downloaded automatically.</summary>
        bool IsCheckedAutomaticDownload { get; }

        /// <summary>Gets a value indicating whether forced updates are applied.</summary>
        bool IsCheckedForcedUpdate { get; }
    }
}
