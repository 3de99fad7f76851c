using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using App.Strings;
using JaldeMex.BrandIdentity.AboutBox;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;
using Serilog;

namespace Presentation
{
    /// <summary>
    /// Description: View model for the about page
    /// </summary>
    public sealed class AboutPageViewModel : SettingsViewModelBase
    {
        private readonly JaldeMex.BrandIdentity.AboutBox.AboutView _aboutView;
        private readonly JaldeMex.BrandIdentity.AboutBox.AboutViewModel _aboutViewModel;

        public AboutPageViewModel()
            : base(ResourceStrings.LocalizedMessage108())
        {
            var assembly = Assembly.GetExecutingAssembly();

            // The year is the creation year of the assembly file on disk, formatted with the
            // invariant culture so it always uses Western digits.
            var softwareInfo = new JaldeMex.BrandIdentity.AboutBox.SoftwareInfo(
                StringTable.GetString760(),
                assembly.GetName().Version.ToString(), new Uri(StringTable.GetString761()),
                new CopyrightInfo(ResourceStrings.LocalizedMessage061(),
                    File.GetCreationTime(assembly.Location).Year.ToString(CultureInfo.InvariantCulture)));

            // The license starts empty; EULAs are added by the loop below.
            var licenseInfo = new JaldeMex.BrandIdentity.AboutBox.LicenseInfo(null, null, null, null);
            var languageSettings = new LanguageSettingsViewModel();
            foreach (var supportedCulture in languageSettings.AllSupportedCultures)
            {
                // The path is built by plain concatenation. For the culture "de-DE", the
                // uppercased name "DE-DE" is placed between the two fixed strings, after the
                // assembly folder.
                var fullPathEulaFilename = Path.GetDirectoryName(assembly.Location)
                    + StringTable.GetString762()
                    + supportedCulture.Name.ToUpperInvariant()
                    + StringTable.GetString763();
                // Cultures without a matching file are skipped without logging.
                if (File.Exists(fullPathEulaFilename))
                {
                    // The EULA key is the culture's native name with its first letter uppercased,
                    // which is the same form the selection below searches for.
                    licenseInfo.AddEula(JaldeMex.SoftwareUpdate.FirstCharToUpperConverter.FirstCharToUpper(supportedCulture.NativeName), fullPathEulaFilename);
                }
            }

            if (licenseInfo.Eulas.Count > 0)
            {
                // The current UI culture's native name goes through the same conversion. If no
                // EULA exists for that culture, FirstOrDefault leaves SelectedEula at its default.
                licenseInfo.SelectedEula = licenseInfo.Eulas.FirstOrDefault(tuple => tuple.Item1 == JaldeMex.SoftwareUpdate.FirstCharToUpperConverter.FirstCharToUpper(CultureInfo.CurrentCulture.NativeName));
            }
            else
            {
                // When no EULA file exists at all, this is only logged and the page is still
                // built.
                Log.Error(StringTable.GetString764());
            }

            // components
            softwareInfo = AddComponentsToSoftwareInfo(softwareInfo);

            // Components must be added before this line so the model receives the complete
            // software info.
            this._aboutViewModel = new JaldeMex.BrandIdentity.AboutBox.AboutViewModel(softwareInfo, licenseInfo);
            this._aboutView = new JaldeMex.BrandIdentity.AboutBox.AboutView();
            this._aboutView.SetModel(this._aboutViewModel);
        }

        /// <summary>
        /// Builds a first level sub-components structure
        /// </summary>
        internal static JaldeMex.BrandIdentity.AboutBox.SoftwareInfo AddComponentsToSoftwareInfo(JaldeMex.BrandIdentity.AboutBox.SoftwareInfo softwareInfo)
        {
            // Holds the raw entries read from the component XML file; stays empty if the file is
            // absent or unreadable as a collection.
            var swCpts = new List<JaldeMex.SoftwareUpdate.ComponentList>();

            // The DirectoryInfo wraps the assembly file path, so its Parent is the folder that
            // contains the assembly.
            var dirCurrent = new System.IO.DirectoryInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            var sParentDir = dirCurrent.Parent.FullName;
            if (Directory.Exists(sParentDir))
            {
                // The file name is appended directly to the folder path, without Path.Combine.
                if (File.Exists(sParentDir + JaldeMex.SoftwareUpdate.WhiteListDlls.ComponentXmlFile))
                {
                    using (StreamReader fileStream = new StreamReader(sParentDir + JaldeMex.SoftwareUpdate.WhiteListDlls.ComponentXmlFile))
                    {
                        // Construct an instance of the XmlSerializer with the type of object that is being deserialized.
                        XmlSerializer mySerializer =
                            new XmlSerializer(typeof(JaldeMex.SoftwareUpdate.ComponentCollection));
                        // Call the Deserialize method and cast to the object type.
                        if (mySerializer.Deserialize(fileStream) is JaldeMex.SoftwareUpdate.ComponentCollection myCollection)
                        {
                            // Entries are added only when the XML root deserializes to a
                            // ComponentCollection.
                            swCpts.AddRange(myCollection.ComponentCollectionList);
                        }
                    }
                }

                for (var i = 0; i < swCpts.Count; i++)
                {
                    // Name, version and description are trimmed. Each entry becomes one
                    // first-level subcomponent, appended after any already present.
                    var component = new JaldeMex.BrandIdentity.AboutBox.SoftwareComponentInfo(swCpts[i].Name.Trim(), swCpts[i].Version.Trim());
                    component.Description = swCpts[i].Description.Trim();
                    softwareInfo.Subcomponents.Add(component);
                }
            }

            // Returns the same instance it received, with its Subcomponents extended.
            return softwareInfo;
        }

        /// <summary>
        /// Gets View Model for About data
        /// </summary>
        public JaldeMex.BrandIdentity.AboutBox.AboutViewModel AboutInfoDataContext => this._aboutViewModel;

        /// <summary>
        /// Gets About view
        /// </summary>
        public JaldeMex.BrandIdentity.AboutBox.AboutView AboutView => this._aboutView;
    }
}
