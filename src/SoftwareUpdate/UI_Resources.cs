namespace JaldeMex.SesuUtilities
{
    /// <summary>
    ///     Strings of the user interface settings.
    /// </summary>
    public static class UI_Resources
    {
        /// <summary>
        ///     Registry value of a switched on setting.
        /// </summary>
        public const string Registry_On = "On";

        /// <summary>
        ///     Registry value of a switched off setting.
        /// </summary>
        public const string Registry_Off = "Off";
    }
}
