using System.IO;
using System.Reflection;

namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    /// Program-wide facts: version, speedup mode, install folder.
    /// </summary>
    public static class Global
    {
        private static bool sesuCyclesInSpeedupMode;

        /// <summary>
        /// Version of the program as uploaded with the profile data.
        /// </summary>
        public static string GetSesuVersionForProfileUpload()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// True when the program was started with the speedup argument (debug: short cycles).
        /// </summary>
        public static bool AreSesuCyclesInSpeedupMode()
        {
            return sesuCyclesInSpeedupMode;
        }

        internal static void SetSesuCyclesInSpeedupMode(bool value)
        {
            sesuCyclesInSpeedupMode = value;
        }

        public static string GetExecutingAssemblyDirectory()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }
    }
}
