using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Presentation;
using Serilog;

namespace JaldeMex.SoftwareUpdate.ViewModels.TabSettings
{
    /// <summary>
    /// Settings view model for the download folder and what happens to installers after their installation.
    /// </summary>
    public sealed class DownloadFolderSettingsViewModel : SettingsViewModelBase
    {
        private static readonly DownloadLocationSetting downloadLocationSetting = new DownloadLocationSetting();
        private static readonly DeletionActionSetting deletionActionSetting = new DeletionActionSetting();

        public DownloadFolderSettingsViewModel()
            : base("Download folder", new Collection<RegistrySetting> { downloadLocationSetting, deletionActionSetting })
        {
            this.KeepUpdatesOptions = new Collection<RetentionOption>
            {
                CreateOption("Keep the installers", KeepUpdatesMode.Keep),
                CreateOption("Ask whether to keep an installer", KeepUpdatesMode.Confirm),
                CreateOption("Delete the installers after installation", KeepUpdatesMode.Delete)
            };
        }

        /// <summary>
        /// Gets or sets the folder that updates are downloaded to.
        /// </summary>
        public DirectoryInfo DownloadLocation
        {
            get
            {
                return downloadLocationSetting.DownloadLocation;
            }

            set
            {
                downloadLocationSetting.DownloadLocation = value;
                Log.Information("Download location set to {DownloadLocation}", value.FullName);
                this.RaisePropertyChanged("DownloadLocation");
                this.RaisePropertyChanged("DownloadLocationPath");
            }
        }

        /// <summary>
        /// Gets or sets the path of the download folder (the page's text box).
        /// </summary>
        public string DownloadLocationPath
        {
            get
            {
                return this.DownloadLocation.FullName;
            }

            set
            {
                this.DownloadLocation = new DirectoryInfo(value);
            }
        }

        /// <summary>
        /// Gets the options for keeping installers.
        /// </summary>
        public Collection<RetentionOption> KeepUpdatesOptions { get; }

        /// <summary>
        /// Gets or sets the chosen option for keeping installers.
        /// </summary>
        public RetentionOption SelectedKeepUpdatesSetting
        {
            get
            {
                var action = deletionActionSetting.GetDeletionAction();
                return this.KeepUpdatesOptions.First(option => option.GetAction() == action);
            }

            set
            {
                deletionActionSetting.SetDeletionAction(value.GetAction());
                this.RaisePropertyChanged("SelectedKeepUpdatesSetting");
            }
        }

        /// <summary>
        /// Moves the download folder back to the default one, and creates it (at the first start with automatic downloads).
        /// </summary>
        public void ResetLegacyDownloadLocation()
        {
            downloadLocationSetting.ResetSetting();
            Directory.CreateDirectory(downloadLocationSetting.DownloadLocation.FullName);
            this.RaisePropertyChanged("DownloadLocation");
            this.RaisePropertyChanged("DownloadLocationPath");
        }

        private static RetentionOption CreateOption(string displayValue, KeepUpdatesMode action)
        {
            var option = new RetentionOption { DisplayValue = displayValue };
            option.SetAction(action);
            return option;
        }
    }
}
