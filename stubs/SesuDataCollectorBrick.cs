// Stand-in for JaldeMex.SesuDataCollectorBrick, the maker's profile data client (profile data of the
// machine and of SESU, uploaded to the maker's server). Here the profile is kept in memory and an
// upload writes the whole profile to <storage folder>/ProfileUpload.xml, the server's stand-in:
//   <profile productCode="..." version="..." uploaded="ISO 8601 time">
//     <category name="..."><data name="..." value="..." /></category>
//   </profile>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Microsoft.Win32;

namespace JaldeMex.SesuDataCollectorBrick
{
    public sealed class SesuDataCollector
    {
        static readonly string[] VirtualMachineMarks = { "VMware", "VirtualBox", "Virtual Machine", "KVM", "QEMU", "Xen", "Parallels", "Bochs" };

        public SesuDataCollector(DirectoryInfo storageFolder, Guid productCode, string version, string proxyAddress, NetworkCredential proxyCredential)
        {
            Profile = new ProfileData(storageFolder, productCode, version);
        }

        public ProfileData Profile { get; }

        /// <summary>
        ///     True when the machine's maker or model (BIOS data) names a virtual machine.
        /// </summary>
        public bool IsVirtualMachine
        {
            get
            {
                var machine = ReadMachineDescription();
                return VirtualMachineMarks.Any(mark => machine.IndexOf(mark, StringComparison.OrdinalIgnoreCase) >= 0);
            }
        }

        static string ReadMachineDescription()
        {
            const string biosKey = @"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\BIOS";
            var description = Registry.GetValue(biosKey, "SystemManufacturer", null) + " " + Registry.GetValue(biosKey, "SystemProductName", null);
            foreach (var file in new[] { "/sys/class/dmi/id/sys_vendor", "/sys/class/dmi/id/product_name" })
            {
                try
                {
                    if (File.Exists(file))
                    {
                        description += " " + File.ReadAllText(file).Trim();
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    // not readable here: the registry's data stands
                }
            }
            return description;
        }
    }

    /// <summary>
    ///     The profile: values by category and name.
    /// </summary>
    public sealed class ProfileData
    {
        public const string UploadFileName = "ProfileUpload.xml";

        readonly object _lock = new object();
        readonly DirectoryInfo _storageFolder;
        readonly Guid _productCode;
        readonly string _version;
        readonly SortedDictionary<string, SortedDictionary<string, string>> _data = new SortedDictionary<string, SortedDictionary<string, string>>(StringComparer.Ordinal);
        bool _changedSinceUpload = true;

        internal ProfileData(DirectoryInfo storageFolder, Guid productCode, string version)
        {
            _storageFolder = storageFolder;
            _productCode = productCode;
            _version = version;
        }

        /// <summary>
        ///     Sets the value of name in category (creating or replacing it).
        /// </summary>
        public void CreateProfileData(string category, string name, string value)
        {
            lock (_lock)
            {
                if (!_data.TryGetValue(category, out var values))
                {
                    values = new SortedDictionary<string, string>(StringComparer.Ordinal);
                    _data.Add(category, values);
                }
                values[name] = value;
                _changedSinceUpload = true;
            }
        }

        /// <summary>
        ///     The value of name in category, or null when there is none.
        /// </summary>
        public string GetProfileDataValue(string category, string name)
        {
            lock (_lock)
            {
                return _data.TryGetValue(category, out var values) && values.TryGetValue(name, out var value) ? value : null;
            }
        }

        public void RemoveProfileDataValue(string category, string name)
        {
            lock (_lock)
            {
                if (_data.TryGetValue(category, out var values) && values.Remove(name))
                {
                    _changedSinceUpload = true;
                }
            }
        }

        /// <summary>
        ///     Uploads the whole profile: when it changed since the last upload, or always with forceUpload.
        /// </summary>
        public void UploadProfileData(bool forceUpload)
        {
            lock (_lock)
            {
                if (!forceUpload && !_changedSinceUpload)
                {
                    return;
                }

                var profile = new XElement("profile",
                    new XAttribute("productCode", _productCode.ToString("D")),
                    new XAttribute("version", _version ?? string.Empty),
                    new XAttribute("uploaded", DateTime.Now.ToString("o", CultureInfo.InvariantCulture)),
                    _data.Select(category => new XElement("category",
                        new XAttribute("name", category.Key),
                        category.Value.Select(entry => new XElement("data",
                            new XAttribute("name", entry.Key),
                            new XAttribute("value", entry.Value ?? string.Empty))))));
                _storageFolder.Create();
                profile.Save(Path.Combine(_storageFolder.FullName, UploadFileName));
                _changedSinceUpload = false;
            }
        }
    }
}
