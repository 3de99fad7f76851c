using System;
using System.Globalization;
using System.Net;
using JaldeMex.SesuBrick.DAD;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;
using Microsoft.Win32;

namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    /// Reads and writes the program's settings in its registry key under HKEY_CURRENT_USER\Software,
    /// and reads the system values that the data collection reports.
    /// </summary>
    public static class RegistryUtilities
    {
        /// <summary>
        /// The program's registry key below HKEY_CURRENT_USER.
        /// </summary>
        public const string SettingsKeyPath = @"Software\JaldeMex\SoftwareUpdate";

        /// <summary>
        /// Writes a value into the program's registry key.
        /// </summary>
        public static void WriteSettingToRegistry(string name, object value)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(SettingsKeyPath))
            {
                key.SetValue(name, Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Reads a value of the program's registry key, or the default value when it is missing.
        /// </summary>
        public static string ReadSettingFromRegistry(string name, string defaultValue)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(SettingsKeyPath))
            {
                var value = key?.GetValue(name);
                return value == null ? defaultValue : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Reads a true/false value of the program's registry key, or the default value when it is missing or no boolean.
        /// </summary>
        public static bool ReadSettingFromRegistry(string name, bool defaultValue)
        {
            bool value;
            return bool.TryParse(ReadSettingFromRegistry(name, null), out value) ? value : defaultValue;
        }

        /// <summary>
        /// Tells whether the program's registry key holds the value.
        /// </summary>
        public static bool ValueExistInRegistry(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(SettingsKeyPath))
            {
                return key?.GetValue(name) != null;
            }
        }

        /// <summary>
        /// Deletes the value from the program's registry key.
        /// </summary>
        public static void DeleteSettingFromRegistry(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(SettingsKeyPath, true))
            {
                key?.DeleteValue(name, false);
            }
        }

        /// <summary>
        /// Reads a string value of a key below HKEY_CURRENT_USER; null when it is missing.
        /// </summary>
        public static string HKCU_TryGetString(string subKey, string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(subKey))
            {
                return key?.GetValue(name) as string;
            }
        }

        /// <summary>
        /// Builds the proxy to use from the proxy settings; its address is null when the proxy is off or has no address.
        /// </summary>
        public static ProxyDescription GetProxyDescription()
        {
            var host = new ProxyAddressSetting().SettingsValue.Trim();
            if (!ProxySettingsViewModel.ProxyEnabled.IsProxyEnabled || host.Length == 0)
            {
                return new ProxyDescription(null, null);
            }

            var address = new UriBuilder(host); // a host name or an http:// address
            int port;
            if (int.TryParse(new ProxyPortSetting().SettingsValue, NumberStyles.None, CultureInfo.InvariantCulture, out port))
            {
                address.Port = port;
            }

            var credential = new ProxyCredentialsSetting().ProxyCredentialsRequired ? CredentialCache.DefaultNetworkCredentials : null;
            return new ProxyDescription(address.Uri.ToString(), credential);
        }

        /// <summary>
        /// Gets the Windows release id (for example 2009).
        /// </summary>
        public static string GetWindowsReleaseId()
        {
            return GetLocalMachineString(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ReleaseId");
        }

        /// <summary>
        /// Gets the operating system's product name (for example Windows 10 Pro).
        /// </summary>
        public static string GetFriendlyOperatingSystemName()
        {
            return GetLocalMachineString(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName");
        }

        /// <summary>
        /// Gets the version of the installed .NET Framework 4 runtime.
        /// </summary>
        public static string GetClrVersionFromRegistry()
        {
            return GetLocalMachineString(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Version");
        }

        private static string GetLocalMachineString(string subKey, string name)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(subKey))
            {
                return Convert.ToString(key?.GetValue(name), CultureInfo.InvariantCulture);
            }
        }
    }
}
