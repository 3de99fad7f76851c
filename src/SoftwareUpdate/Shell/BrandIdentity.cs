namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    /// Brand names: the registry key that tells which installer kind the updates use, and file suffixes.
    /// </summary>
    public static class BrandIdentity
    {
        /// <summary>HKCU key holding the startup/update settings of the brand.</summary>
        public const string StartupUpdate = @"Software\JaldeMex\SoftwareUpdate";

        /// <summary>Value under StartupUpdate naming the updates sub folder kind.</summary>
        public const string SwName = "UpdatesSubFolder";

        public const string ExeSuffix = ".exe";

        /// <summary>Sub folder kind whose updates are installed through the update client.</summary>
        public const string SwUpdatesGeneric = "SwUpdates";

        /// <summary>Sub folder kind whose installers are always started directly.</summary>
        public const string Sovt3Updates = "Sovt3Updates";
    }

    /// <summary>
    /// Country specific naming of the product.
    /// </summary>
    public sealed class Countries
    {
        public static readonly Countries I = new Countries();

        private Countries() { }

        public string ProductName => " - JaldeMex";
    }

    /// <summary>
    /// Capitalises the first letter of a text (culture names in the about page).
    /// </summary>
    public static class FirstCharToUpperConverter
    {
        public static string FirstCharToUpper(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }
            return char.ToUpper(input[0], System.Globalization.CultureInfo.CurrentCulture) + input.Substring(1);
        }
    }
}
