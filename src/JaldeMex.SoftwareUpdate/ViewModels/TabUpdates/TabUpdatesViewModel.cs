using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using JaldeMex.SesuBrick.DAD;
using JaldeMex.SoftwareUpdate.ViewModels.TabHiddenUpdates;
using Presentation;
using Serilog;

namespace JaldeMex.SoftwareUpdate.ViewModels.TabUpdates
{
    /// <summary>
    /// View model of the updates tab: the update list, its filter, and the progress, error,
    /// collection-error and release-note panels.
    /// </summary>
    public sealed class TabUpdatesViewModel : NotifyBase
    {
        #region Fields

        public static readonly string LocationErrorMessage = "The download folder does not exist. Choose an existing folder in the download settings.";

        public static readonly string InsufficientMemoryErrorMessage = "There is not enough free disk space to download the selected updates.";

        private UpdateViewModelCollection _updates = new UpdateViewModelCollection();
        private bool _isCheckOngoing;
        private bool _isErrorPanelShown;
        private bool _isCollectionErrorPanelShown;

        #endregion

        #region Construct

        public TabUpdatesViewModel()
        {
            TabUpdatesInstance = this;
            SeverityFilter = new UpdateFilterViewModel { Category = "Severity" };
            ProductFilter = new UpdateFilterViewModel { Category = "Product" };
            UpdateProgress = new UpdateProgressViewModel();
            UpdateError = new UpdateErrorViewModel();
            CollectionError = new CollectionErrorViewModel();
            ReleaseNote = new ReleaseNoteViewModel();
        }

        #endregion

        #region Accessor

        /// <summary>
        /// The updates tab's view model; null until the main window has made it.
        /// </summary>
        public static TabUpdatesViewModel TabUpdatesInstance { get; private set; }

        public static TabUpdatesViewModel GetInstance()
        {
            return TabUpdatesInstance;
        }

        public static bool IsUpdateShown()
        {
            return TabUpdatesInstance != null;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The updates that the last check found (hidden ones excluded).
        /// </summary>
        public UpdateViewModelCollection Updates => _updates;

        public UpdateFilterViewModel SeverityFilter { get; }

        public UpdateFilterViewModel ProductFilter { get; }

        public UpdateProgressViewModel UpdateProgress { get; }

        public UpdateErrorViewModel UpdateError { get; private set; }

        public CollectionErrorViewModel CollectionError { get; private set; }

        public ReleaseNoteViewModel ReleaseNote { get; }

        /// <summary>
        /// Set by the download prompt: download although the disk looks too full.
        /// </summary>
        public bool StartDownloadAnyway { get; set; }

        /// <summary>
        /// The MessageWindow mode that would have been shown without a running application.
        /// </summary>
        public WindowMode? DialogTypeForUnitTest { get; set; }

        public bool IsCheckOngoing
        {
            get { return _isCheckOngoing; }
            private set
            {
                _isCheckOngoing = value;
                RaisePropertyChanged(nameof(IsCheckOngoing));
            }
        }

        public bool IsErrorPanelShown
        {
            get { return _isErrorPanelShown; }
            private set
            {
                _isErrorPanelShown = value;
                RaisePropertyChanged(nameof(IsErrorPanelShown));
            }
        }

        public bool IsCollectionErrorPanelShown
        {
            get { return _isCollectionErrorPanelShown; }
            private set
            {
                _isCollectionErrorPanelShown = value;
                RaisePropertyChanged(nameof(IsCollectionErrorPanelShown));
            }
        }

        public bool HasUpdates => _updates.HasItems();

        /// <summary>
        /// The download button's state: some update is checked and not yet queued.
        /// </summary>
        public bool CanDownload => _updates.Any(u => u.IsChecked && u.IsEnabled);

        public UpdateViewModel GetForcedUpdateViewModelIfCurrent =>
            _updates.FirstOrDefault(u => u.UpdateInfo[0].UpdateType == UpdateType.Forced);

        public ICommand Download => new RelayCommand(DownloadCheckedUpdates, () => CanDownload);

        public ICommand CheckForUpdates => new RelayCommand(() => MainWindow.Instance?.CheckAgainForUpdates(false));

        #endregion

        #region Methods

        /// <summary>
        /// Shows the progress panel while a check runs.
        /// </summary>
        public void ShowCheckInProgress()
        {
            IsCheckOngoing = true;
            IsErrorPanelShown = false;
            IsCollectionErrorPanelShown = false;
        }

        /// <summary>
        /// Shows a check's result: the error panels, the list, the release note and the hidden tab.
        /// </summary>
        public void UpdateAllTabs(CheckForUpdatesResult result)
        {
            IsCheckOngoing = false;
            IsCollectionErrorPanelShown = UpdateManagerPersistent.HasCollectionError;
            if (result != CheckForUpdatesResult.None)
            {
                IsErrorPanelShown = result == CheckForUpdatesResult.NotDoneFailed && !IsCollectionErrorPanelShown;
            }
            // the panels read their text when bound: new ones show this check's error
            UpdateError = new UpdateErrorViewModel();
            CollectionError = new CollectionErrorViewModel();
            RaisePropertyChanged(nameof(UpdateError));
            RaisePropertyChanged(nameof(CollectionError));
            ReleaseNote.UserInfoVisibility = string.IsNullOrEmpty(new ReleaseNotesSetting().SettingsValue)
                ? Visibility.Collapsed
                : Visibility.Visible;
            UpdateUpdates();
            TabHiddenUpdatesViewModel.TabHiddenUpdatesInstance?.UpdateUi();
        }

        /// <summary>
        /// Rebuilds the update list from the update manager's available updates (keeping the
        /// view models of updates already listed) and the filter entries.
        /// </summary>
        public void UpdateUpdates()
        {
            var updates = new UpdateViewModelCollection();
            foreach (var update in UpdateManager.AvailableUpdates)
            {
                var existing = _updates.FirstOrDefault(u => u.UpdateInfo[0] == update);
                if (existing == null)
                {
                    existing = new UpdateViewModel(update);
                    existing.AddCheckedChanged(OnUpdateCheckedOrEnabledChanged);
                    existing.AddEnabledChanged(OnUpdateCheckedOrEnabledChanged);
                }
                updates.Add(existing);
            }
            foreach (var removed in _updates.Where(u => !updates.Contains(u)).ToList())
            {
                removed.RemoveCheckedChanged(OnUpdateCheckedOrEnabledChanged);
                removed.RemoveEnabledChanged(OnUpdateCheckedOrEnabledChanged);
            }
            SetUpdates(updates);
            UpdateFilterItems();
            ApplyFilter();
        }

        /// <summary>
        /// Downloads the checked updates not yet queued or downloaded: a missing download folder puts
        /// LocationErrorMessage on them; too little free space asks the user (MessageWindow).
        /// StartDownloadAnyway skips both checks once (the download creates the folder).
        /// </summary>
        public void DownloadCheckedUpdates()
        {
            var downloadAnyway = StartDownloadAnyway;
            StartDownloadAnyway = false;
            var checkedUpdates = _updates.Where(u => u.IsChecked && u.IsEnabled).ToList();
            var location = new DownloadLocationSetting().DownloadLocation;
            if (!location.Exists && !downloadAnyway)
            {
                Log.Warning("Download folder missing: " + location.FullName);
                foreach (var update in checkedUpdates)
                {
                    update.ShowDownloadError(LocationErrorMessage);
                }
                return;
            }

            if (!downloadAnyway && !HasEnoughFreeSpace(location, checkedUpdates))
            {
                if (Application.Current != null)
                {
                    var result = new MessageWindow(WindowMode.InsufficientUpdateDownloadMemory) { Owner = MainWindow.Instance }.ShowDialog();
                    if (result == true)
                    {
                        // the prompt has already started the download
                        return;
                    }
                }
                else
                {
                    DialogTypeForUnitTest = WindowMode.InsufficientUpdateDownloadMemory;
                }
                foreach (var update in checkedUpdates)
                {
                    update.ShowDownloadError(InsufficientMemoryErrorMessage);
                }
                return;
            }

            DownloadManager.StartDownload();
        }

        /// <summary>
        /// Resumes a paused download or retries a failed one.
        /// </summary>
        public static void ResumeOrRetryDownload(UpdateViewModel updateViewModel)
        {
            Log.Information("Resume or retry download of " + updateViewModel.UpdateInfo[0].Title);
            updateViewModel.LastDownloadError = null;
            updateViewModel.IsChecked = true;
            GetInstance()?.DownloadCheckedUpdates();
        }

        /// <summary>
        /// Takes off the list the given update and any other of the same product and version (installed).
        /// </summary>
        public void RemoveAnyUpdateWithIdenticalVersion(UpdateViewModel updateViewModel)
        {
            var installed = updateViewModel.UpdateInfo[0];
            var updates = new UpdateViewModelCollection();
            updates.AddRange(_updates.Where(u => !(u.UpdateInfo[0].ProductName == installed.ProductName
                                                  && u.UpdateInfo[0].ProductVersion == installed.ProductVersion)));
            SetUpdates(updates);
        }

        private static bool HasEnoughFreeSpace(DirectoryInfo location, System.Collections.Generic.IEnumerable<UpdateViewModel> updates)
        {
            long needed = updates.Sum(u => u.UpdateInfo[0].DownloadSize);
            try
            {
                long available = new DriveInfo(location.Root.FullName).AvailableFreeSpace;
                return available >= needed;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is IOException)
            {
                // a network share or a drive that isn't ready: the download itself tells whether it fits
                Log.Warning(ex, "Unable to read the free space of " + location.FullName);
                return true;
            }
        }

        private void SetUpdates(UpdateViewModelCollection updates)
        {
            _updates = updates;
            RaisePropertyChanged(nameof(Updates));
            RaisePropertyChanged(nameof(HasUpdates));
            RaisePropertyChanged(nameof(CanDownload));
        }

        private void OnUpdateCheckedOrEnabledChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(CanDownload));
        }

        private void UpdateFilterItems()
        {
            foreach (var severity in _updates.Select(u => u.UpdateInfo[0].Severity).Distinct())
            {
                if (!SeverityFilter.CategoryItems.OfType<SeverityFilterItem>().Any(i => i.Severity == severity))
                {
                    AddFilterItem(SeverityFilter, new SeverityFilterItem { Severity = severity, DisplayName = severity.ToString() });
                }
            }
            foreach (var update in _updates.Select(u => u.UpdateInfo[0]))
            {
                if (!ProductFilter.CategoryItems.OfType<ProductCodeFilterItem>().Any(i => i.ProductCode == update.ProductName))
                {
                    AddFilterItem(ProductFilter, new ProductCodeFilterItem { ProductCode = update.ProductName, DisplayName = update.ProductDisplayName });
                }
            }
        }

        private void AddFilterItem(UpdateFilterViewModel filter, FilterItem item)
        {
            item.PropertyChanged += OnFilterItemChanged;
            filter.CategoryItems.Add(item);
        }

        private void OnFilterItemChanged(object sender, PropertyChangedEventArgs e)
        {
            ApplyFilter();
        }

        /// <summary>
        /// Shows the updates whose severity and product are both checked in the filter.
        /// </summary>
        private void ApplyFilter()
        {
            foreach (var update in _updates)
            {
                var info = update.UpdateInfo[0];
                var shown = SeverityFilter.CategoryItems.OfType<SeverityFilterItem>().Any(i => i.IsChecked && i.Severity == info.Severity)
                            && ProductFilter.CategoryItems.OfType<ProductCodeFilterItem>().Any(i => i.IsChecked && i.ProductCode == info.ProductName);
                if (!shown)
                {
                    // a hidden update can't be unchecked by the user: it is not downloaded
                    update.IsChecked = false;
                }
                update.UpdateVisibility = shown ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion
    }
}
