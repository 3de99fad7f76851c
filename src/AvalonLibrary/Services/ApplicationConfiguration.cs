namespace AvalonLibrary.Services
{
    /// <summary>
    /// The program's fixed configuration values.
    /// </summary>
    public static class ApplicationConfiguration
    {
        /// <summary>
        /// The group under which the usage tracking counts this program's usage.
        /// </summary>
        public const string SutProfileGroup = "SoftwareUpdate";
    }
}
