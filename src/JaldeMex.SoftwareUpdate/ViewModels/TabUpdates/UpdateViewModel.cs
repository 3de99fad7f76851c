/*
 * Backs one entry in the updates tab. It wraps a single update object, kept as the only item of
 * UpdateInfo, and exposes bound visibility flags, progress values and commands for downloading,
 * pausing, resuming, cancelling, installing and hiding. The constructor restores the entry's look
 * from UpdateManagerPersistent history. Later transitions (queued, downloading, paused, failed,
 * downloaded) set groups of bound properties and write progress back through the same store.
 * Downloads report through DownloadProgress events handled in UpdateViewModel_DownloadProgress,
 * while RetryDownload, CancelDownload_Executed and InstallAndWait block their caller by polling.
 * Installing either starts the downloaded file as a process or runs the update's StartDownload in
 * install mode, then starts a validity check that may delete the installer; a static flag keeps
 * CanInstall false for all entries meanwhile.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using Serilog;
using JaldeMex.SesuBrick;
using JaldeMex.SesuBrick.DAD;
using EventHandler = System.EventHandler;
using Path = System.IO.Path;
using JaldeMex.SesuUtilities;
using App.Strings;
using Presentation;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;

namespace JaldeMex.SoftwareUpdate.ViewModels.TabUpdates
{
    public sealed class UpdateViewModel : NotifyBase, IDisposable
    {
        /// <summary>
        /// Static, so it is shared by every instance: set when an install starts and cleared in
        /// FinishInstall's error branch or the validity-check handler, which keeps CanInstall false
        /// for all entries while any one of them installs.
        /// </summary>
        static bool _isInstalling;

        /// <summary>
        /// Sanitized update id used as this update's subfolder name under the download location;
        /// set once in the constructor.
        /// </summary>
        readonly string _targetPath;
        long _bytesReceived;
        Visibility _cancelVisibility;
        Visibility _checkBoxVisibility;
        Visibility _downloadErrorVisibility;
        string _downloadStatus;
        Visibility _downloadSuccessfulVisibility;
        Visibility _webUpdateVisibility;
        bool _inQueue;
        bool _isChecked;
        bool _isEnabled;
        bool _isExpanded;
        string _lastErrorMessage;
        /// <summary>
        /// Installer process started on the process path of InstallInternal. It stays here so
        /// Dispose can release it, while _process holds the same object only until Install_Exited
        /// has read its exit code.
        /// </summary>
        Process _extendedInstallerProcess;
        Visibility _pauseVisibility;
        Process _process;
        int _progressBarValue;
        Visibility _progressBarVisibility;
        Visibility _resumeVisibility;
        Visibility _updateVisibility;
        Visibility _waitIconVisibility;
        ObservableCollection<ISesuUpdate> _updateInfo;
        bool _isPaused = false;
        /// <summary>
        /// Last stage reported by a DownloadProgress event; CanCancelDownload and CanPauseDownload
        /// only allow acting on a busy download while this is DownloadingFile.
        /// </summary>
        DownloadStage _currentStage;

        /// <summary>
        /// True while CancelDownload_Executed runs, so ThrottleCallbackMethod returns false during
        /// the confirmation dialog and the wait for the download to stop.
        /// </summary>
        bool _userHasCancelledDownload;
        /// <summary>
        /// Exception reported by the install-mode download. FinishInstall shows it instead of
        /// starting the validity check; InstallInternal resets it to null at the start of each
        /// install.
        /// </summary>
        Exception _updateInstallError;
        /// <summary>
        /// Set once the install-mode download reaches DecompressingFile; it switches
        /// ShowErrorMessageDialogAndReload to the debug-info variant of the error dialog.
        /// </summary>
        bool _updateInstallErrorInDebugInfo;
        /// <summary>
        /// Listener chains for IsEnabled and IsChecked changes. The Add/Remove methods update them
        /// without locks, and they are read through a local copy when raised.
        /// </summary>
        EventHandler _isEnabledChanged;
        EventHandler _isCheckedChanged;

        /// <summary>
        /// Restores the entry from persisted history. A paused download gets its saved percentage
        /// and byte count. A non-paused one whose LastSuccessfulDownloadPath file still exists is
        /// shown as downloaded. Anything else, including no history at all, starts as pending. Web
        /// updates get WebUpdateVisibility Visible. UpdateVisibility is not set here, so it keeps
        /// the default Visibility.Visible, and IsChecked accepts changes from the start.
        /// </summary>
        public UpdateViewModel(ISesuUpdate update)
        {
            UpdateInfo = new ObservableCollection<ISesuUpdate> {update};
            var updateHistory = UpdateManagerPersistent.GetUpdateHistory(UpdateInfo[0]);
            if (updateHistory != null)
            {
                if (updateHistory.IsPaused)
                {
                    InitializeAsPausedDownload(updateHistory.DownloadProgress, updateHistory.BytesDownloaded);
                }
                else
                {
                    if (File.Exists(updateHistory.LastSuccessfulDownloadPath))
                    {
                        InitializeAsSuccessfulDownload();
                    }
                    else
                    {
                        InitializeAsPendingDownload();
                    }
                }
            }
            else
            {
                InitializeAsPendingDownload();
            }

            // None of the Initialize helpers read _targetPath, so computing it after them has no
            // effect on them; the update folder path and ResetDownload depend on it later.
            _targetPath = SanitizeFileName(UpdateInfo[0].Id);
            WebUpdateVisibility = update.UpdateType == UpdateType.WebUpdate ? Visibility.Visible : Visibility.Collapsed;
        }
         
        /// <summary>
        /// Compares the wrapped updates with == on the ISesuUpdate interface type, which is a
        /// reference comparison, so view models over distinct but equal update objects are not the
        /// same. Returns false when either side has no update; a null model throws
        /// NullReferenceException.
        /// </summary>
        public bool IsSameUpdateAs(UpdateViewModel model)
        {
            bool result = false;
            if (UpdateInfo != null && UpdateInfo.Count > 0 && model.UpdateInfo != null && model.UpdateInfo.Count > 0)
            {
                result = UpdateInfo[0] ==  model.UpdateInfo[0];
            }
            return result;
        }

        public ObservableCollection<ISesuUpdate> UpdateInfo
        {
            get { return _updateInfo; }
            private set { _updateInfo = value; }
        }

        /// <summary>
        /// Setting the text also derives the error visibility: null or empty hides the error and
        /// any other text shows it. The backing field is written directly, so only the single
        /// notification below is raised.
        /// </summary>
        public string LastDownloadError
        {
            get { return _lastErrorMessage; }
            set
            {
                _lastErrorMessage = value;
                _downloadErrorVisibility = string.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;
                RaisePropertyChanged(StringTable.GetString605());
            }
        }

        /// <summary>
        ///     Opens the folder containing the downloaded installer
        /// </summary>
        public ICommand OpenInFolder => new RelayCommand(OpenInFolder_Executed);

        /// <summary>
        ///     Opens a browser, browsing to the update page on the web
        /// </summary>
        public ICommand OpenDownloadPage => new RelayCommand(OpenDownloadPage_Executed);

        public ICommand ShowErrorDescription => new RelayCommand(ShowErrorDescription_Executed);

        /// <summary>
        /// Command properties build a new RelayCommand on every read. The Can* methods passed to
        /// them also set the matching button visibility each time CanExecute is evaluated, so
        /// button visibility follows command requeries.
        /// </summary>
        public ICommand PauseDownload => new RelayCommand(PauseDownload_Executed, 
            CanPauseDownload);
        
        /// <summary>
        ///     Runs installer file using properties from Sesu Configuration file
        /// </summary>
        public ICommand Install => new RelayCommand(Install_Executed, CanInstall);

        public ICommand CancelDownload => new RelayCommand(CancelDownload_Executed, CanCancelDownload);

        /// <summary>
        /// Exposes the static flag, so it also reports an install started from another entry.
        /// </summary>
        public bool IsInstalling => _isInstalling;

        /// <summary>
        ///     True if update (or its individual parts) should be visible in the UI
        /// </summary>
        public Visibility UpdateVisibility
        {
            get { return _updateVisibility; }
            set
            {
                _updateVisibility = value;
                RaisePropertyChanged(StringTable.GetString606());
            }
        }

        /// <summary>
        ///     True if the user has checked the update to be downloaded and/or installed.
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                // Changes are ignored unless the entry is enabled and visible. To reset an entry,
                // code elsewhere sets IsEnabled true before IsChecked false. To lock in a finished
                // download, it sets IsChecked before IsEnabled false. Web updates never become
                // enabled, so they can never be checked.
                if (_isEnabled && UpdateVisibility == Visibility.Visible)
                {
                    _isChecked = value;
                    RaisePropertyChanged(StringTable.GetString607());
                    OnIsCheckedChanged();
                }
            }
        }

        /// <summary>
        ///     Allows/disallows the user to select/deselect this update with the check box.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                // Web updates keep the value chosen by the Initialize helpers, which is always
                // false for them; for web updates this setter only logs, with no notification and
                // no listener call.
                if (UpdateInfo[0].UpdateType != UpdateType.WebUpdate)
                {
                    _isEnabled = value;
                    RaisePropertyChanged(StringTable.GetString608());
                    OnIsEnabledChanged();
                }
                else
                {
                    Log.Error("isEnabled should not be set for application updated.");
                }
            }
        }

        /// <summary>
        ///     Shows/hides DownloadWaitIcon ("Wait while downloading" animated indicator)
        /// </summary>
        public Visibility WaitIconVisibility
        {
            get { return _waitIconVisibility; }
            set
            {
                _waitIconVisibility = value;
                RaisePropertyChanged(StringTable.GetString610());
            }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                RaisePropertyChanged(StringTable.GetString611());
            }
        }

        /// <summary>
        ///     Visibility of the progress bar provided when downloading an update
        /// </summary>
        public Visibility ProgressBarVisibility
        {
            get { return _progressBarVisibility; }
            set
            {
                _progressBarVisibility = value;
                RaisePropertyChanged(StringTable.GetString584());
            }
        }

        /// <summary>
        ///     Value of the progress bar showing download status
        /// </summary>
        public int ProgressBarValue
        {
            get { return _progressBarValue; }
            set
            {
                _progressBarValue = value;
                RaisePropertyChanged(StringTable.GetString585());
            }
        }

        public long BytesReceived
        {
            get { return _bytesReceived; }
            set
            {
                _bytesReceived = value;
                RaisePropertyChanged(StringTable.GetString586());
            }
        }

        public Visibility CheckBoxVisibility
        {
            get { return _checkBoxVisibility; }
            set
            {
                _checkBoxVisibility = value;
                // Changing the check box visibility also clears the check mark, subject to
                // IsChecked's enabled/visible guard. While the entry is disabled, for example when
                // it is queued, the existing check survives this assignment.
                IsChecked = false;
                RaisePropertyChanged(StringTable.GetString612());
            }
        }

        public string DownloadStatus
        {
            get { return _downloadStatus; }
            set
            {
                _downloadStatus = value;
                RaisePropertyChanged(StringTable.GetString613());
            }
        }

        /// <summary>
        /// Stored only, with no change notification; it is passed to SetDownloadProgress whenever
        /// progress is persisted.
        /// </summary>
        public bool IsPaused
        {
            get { return _isPaused; }
            set
            {
                _isPaused = value;
            }
        }

        public Visibility DownloadSuccessfulVisibility
        {
            get { return _downloadSuccessfulVisibility; }
            set
            {
                _downloadSuccessfulVisibility = value;
                RaisePropertyChanged(StringTable.GetString614());
            }
        }

        public Visibility WebUpdateVisibility
        {
            get { return _webUpdateVisibility; }
            set
            {
                _webUpdateVisibility = value;
                RaisePropertyChanged(StringTable.GetString615());
            }
        }

        public Visibility DownloadErrorVisibility
        {
            get { return _downloadErrorVisibility; }
            set
            {
                _downloadErrorVisibility = value;
                RaisePropertyChanged(StringTable.GetString616());
            }
        }

        public bool InQueue
        {
            private get { return _inQueue; }
            set
            {
                _inQueue = value;
                // Only entering the queue changes the UI. The entry is disabled first, so the
                // later CheckBoxVisibility assignment cannot clear the check mark and a queued
                // entry stays checked. Setting false leaves the UI to the caller (ResetDownload,
                // StartDownload, the pause path).
                if (value)
                {
                    IsEnabled = false;
                    WaitIconVisibility = Visibility.Collapsed;
                    DownloadSuccessfulVisibility = Visibility.Collapsed;
                    CheckBoxVisibility = Visibility.Visible;
                    DownloadErrorVisibility = Visibility.Collapsed;
                    ProgressBarVisibility = Visibility.Visible;
                    DownloadStatus = ResourceStrings.LocalizedMessage210();
                    PauseVisibility = Visibility.Visible;
                }
                RaisePropertyChanged(StringTable.GetString617());
            }
        }

        string LastSuccessfulDownloadPath
        {
            // Read from persisted history on every access rather than cached.
            get { return UpdateManagerPersistent.GetLastSuccessfulDownloadPath(UpdateInfo[0]); }
        }

        string JaldeMexUpdateDirPath
        {
            // Combines the configured download location with the sanitized id and reads the
            // setting on each access. For location D and id "a:b" it yields D\a_b.
            get { return Path.Combine(new DownloadLocationSetting().DownloadLocation.FullName, _targetPath); }
        }
        
        public ICommand ResumeDownload => new RelayCommand(ResumeDownload_Executed, CanResumeDownload);

        public DownloadStage CurrentStage { get => _currentStage; set => _currentStage = value; }

        public Visibility ResumeVisibility
        {
            get { return _resumeVisibility; }
            set
            {
                _resumeVisibility = value;
                RaisePropertyChanged(StringTable.GetString618());
            }
        }

        public Visibility PauseVisibility
        {
            get { return _pauseVisibility; }
            set
            {
                _pauseVisibility = value;
                RaisePropertyChanged(StringTable.GetString619());
            }
        }

        /// <summary>
        ///     Visibility of cancel button on a block
        /// </summary>
        public Visibility CancelVisibility
        {
            get { return _cancelVisibility; }
            set
            {
                _cancelVisibility = value;
                RaisePropertyChanged(StringTable.GetString620());
            }
        }

        /// <summary>
        /// The condition reads (busy and in DownloadingFile) or (idle and not queued) or queued,
        /// because &amp;&amp; binds tighter than ||. It is false only while the update is busy
        /// outside DownloadingFile and not queued, for example during AttemptingToDownloadFile or
        /// ValidatingFile. The result also sets CancelVisibility.
        /// </summary>
        bool CanCancelDownload()
        {
            //Actively downloading in stage 2
            //OR Not in queue and not downloading
            var canCancel = UpdateInfo[0].IsDownloadBusy && CurrentStage == DownloadStage.DownloadingFile ||
                            !UpdateInfo[0].IsDownloadBusy && !InQueue ||
                            InQueue;

            CancelVisibility = canCancel ? Visibility.Visible : Visibility.Collapsed;
            return canCancel;
        }

        /// <summary>
        ///     Executes when user hits the cancel button.
        /// </summary>
        void CancelDownload_Executed()
        {
            // Set before the dialog so ThrottleCallbackMethod reports false while the user decides
            // and while the download winds down; it is cleared again whether or not the dialog
            // confirms.
            _userHasCancelledDownload = true;
            if (MessageDialog.ShowErrorDialog())
            {
                UpdateInfo[0].CancelDownloadAsap();
                // Blocks the calling thread, polling every 100 ms, until the update is no longer
                // busy; only then does ResetDownload delete the download's files.
                while (UpdateInfo[0].IsDownloadBusy)
                {
                    System.Threading.Thread.Sleep(100);
                }
                ResetDownload();
            }
            _userHasCancelledDownload = false;
        }

        /// <summary>
        /// Returns the entry to the pending state. IsEnabled is set true before IsChecked false so
        /// the uncheck takes effect, the entry leaves the download queue, and its update folder is
        /// removed.
        /// </summary>
        void ResetDownload()
        {
            IsPaused = false;
            WaitIconVisibility = Visibility.Collapsed;
            ProgressBarVisibility = Visibility.Collapsed;
            CheckBoxVisibility = Visibility.Visible;
            DownloadSuccessfulVisibility = Visibility.Collapsed;
            DownloadErrorVisibility = Visibility.Collapsed;
            DownloadManager.RemoveUpdateFromDownloadQueue(this);
            InQueue = false;
            IsEnabled = true;
            IsChecked = false;
            try
            {
                var directoryInfo = new DirectoryInfo(JaldeMexUpdateDirPath);
                if (directoryInfo.Exists)
                {
                    // Only top-level files are deleted before the non-recursive directory delete.
                    // An exception here, such as from a subfolder or a file in use, is logged and
                    // also skips the progress reset and the persisted writes below.
                    foreach (var file in directoryInfo.GetFiles())
                    {
                        file.Delete();
                    }
                    directoryInfo.Delete();
                }

                ProgressBarValue = 0;
                BytesReceived = 0;

                // Persists zero progress with a null path and the now-false paused flag, then
                // marks the download as stopped by the user.
                UpdateManagerPersistent.SetDownloadProgress(UpdateInfo[0], null, 0, 0, IsPaused);
                UpdateManagerPersistent.MarkDownloadAsCancelledOrPausedByUser(UpdateInfo[0]);
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Unable to delete update directory");
            }
        }

        bool CanPauseDownload()
        {
            // True while busy in DownloadingFile or while queued, so a queued entry can be paused
            // even though nothing is transferring yet. Also sets PauseVisibility.
            var canPauseDownload = UpdateInfo[0].IsDownloadBusy && CurrentStage == DownloadStage.DownloadingFile|| InQueue;       
            PauseVisibility = canPauseDownload ? Visibility.Visible : Visibility.Collapsed;
            return canPauseDownload;
        }

        bool CanResumeDownload()
        {
            // Resume is offered only when nothing is transferring and the entry is not queued,
            // which covers pending, paused and failed entries; the result also sets
            // ResumeVisibility.
            var canResumeDownload = !UpdateInfo[0].IsDownloadBusy && !InQueue;
            ResumeVisibility = canResumeDownload ? Visibility.Visible : Visibility.Collapsed;
            return canResumeDownload;
        }

        void ResumeDownload_Executed()
        {
            TabUpdatesViewModel.ResumeOrRetryDownload(this);
        }

        /// <summary>
        ///     Executes when user clicks on the error description label. This will show the full error message.
        /// </summary>
        void ShowErrorDescription_Executed()
        {
            // The two special messages are matched by string equality with TabUpdatesViewModel's
            // static messages and get their own dialogs. When Application.Current is null, as
            // outside a running WPF application, the dialog type is stored on the tab view model
            // and nothing is shown. Any other message goes to a plain warning dialog.
            if (LastDownloadError == TabUpdatesViewModel.LocationErrorMessage)
            {
                if (Application.Current != null)
                {
                    // The entry is checked before the modal dialog opens, subject to the IsChecked
                    // guard.
                    IsChecked = true;
                    new MessageWindow(WindowMode.MissingFileLocation) { Owner = MainWindow.Instance }.ShowDialog();
                   
                    return;
                }

                TabUpdatesViewModel.GetInstance().DialogTypeForUnitTest = WindowMode.MissingFileLocation;
                return;
            }

            if (LastDownloadError == TabUpdatesViewModel.InsufficientMemoryErrorMessage)
            {
                if (Application.Current != null)
                {
                    IsChecked = true;
                    new MessageWindow(WindowMode.InsufficientUpdateDownloadMemory) { Owner = MainWindow.Instance }.ShowDialog();

                    return;
                }

                TabUpdatesViewModel.GetInstance().DialogTypeForUnitTest = WindowMode.InsufficientUpdateDownloadMemory;
                return;
            }

            ErrorReporter.ShowWarningMessageDialog(LastDownloadError);
        }

        /// <summary>
        /// Replaces each character that is invalid in a file name with an underscore by splitting
        /// on those characters and joining with "_", then keeps at most the first 100 characters.
        /// For example "a/b:c" becomes "a_b_c" and "a//b" becomes "a__b". A null name throws from
        /// Split.
        /// </summary>
        public static string SanitizeFileName(string name)
        {
            var nonFileChars = Path.GetInvalidFileNameChars();
            var validName = String.Join(@"_", name.Split(nonFileChars));
            return validName.Substring(0, Math.Min(100, validName.Length));
        }

        void InitializeAsPendingDownload()
        {
            // These helpers write backing fields directly. No notifications or IsEnabled/IsChecked
            // listener calls fire during construction, and the IsEnabled setter's web-update guard
            // is bypassed; web updates start disabled.
            _progressBarValue = 0;
            _isChecked = false;
            _isEnabled = UpdateInfo[0].UpdateType != UpdateType.WebUpdate;
            _inQueue = false;
            _waitIconVisibility = Visibility.Collapsed;
            _checkBoxVisibility = Visibility.Visible;
            _progressBarVisibility = Visibility.Collapsed;
            _downloadSuccessfulVisibility = Visibility.Collapsed;
            _downloadErrorVisibility = Visibility.Collapsed;
        }

        void InitializeAsPausedDownload(int downloadProgress, long bytesDownloaded)
        {
            // Same as the pending state but with the progress bar visible, showing the saved
            // percentage and byte count. BytesReceived goes through its property, so it alone
            // raises a notification.
            BytesReceived = bytesDownloaded;
            _downloadStatus = ResourceStrings.LocalizedMessage197();
            _progressBarValue = downloadProgress;
            _progressBarVisibility = Visibility.Visible;
            _isChecked = false;
            _isEnabled = UpdateInfo[0].UpdateType != UpdateType.WebUpdate;
            _inQueue = false;
            _waitIconVisibility = Visibility.Collapsed;
            _checkBoxVisibility = Visibility.Visible;
            _downloadSuccessfulVisibility = Visibility.Collapsed;
            _downloadErrorVisibility = Visibility.Collapsed;
        }

        /// <summary>
        ///     Sets current SesuUpdateViewModel state to: download finished successfully.
        /// </summary>
        void InitializeAsSuccessfulDownload()
        {
            // Full progress, check box collapsed and entry disabled, so a downloaded entry cannot
            // be selected for download again.
            _progressBarValue = 100;
            _isChecked = false;
            _isEnabled = false;
            _inQueue = false;
            _waitIconVisibility = Visibility.Collapsed;
            _checkBoxVisibility = Visibility.Collapsed;
            _progressBarVisibility = Visibility.Collapsed;
            _downloadSuccessfulVisibility = Visibility.Visible;
            _downloadErrorVisibility = Visibility.Collapsed;
        }

        void OpenInFolder_Executed()
        {
            // Opening the folder shares the missing-file check and re-download offer with
            // installing.
            InstallOrOpenFolder(true);
        }

        void OpenDownloadPage_Executed()
        {
            try
            {
                // A failure to launch the address is logged and reported together with the
                // address.
                Process.Start(UpdateInfo[0].DownloadAddress);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Unable to open webpage");
                ErrorReporter.ShowWarningMessageDialog(ex, UpdateInfo[0].DownloadAddress);
            }
        }

        void PauseDownload_Executed()
        {
            // A user pause is first recorded in persisted history; TryPause skips this mark and
            // calls PauseDownloadInternal directly.
            UpdateManagerPersistent.MarkDownloadAsCancelledOrPausedByUser(UpdateInfo[0]);
            PauseDownloadInternal();
        }

        /// <summary>
        ///     called to pause either serial or parallel downloads, using property binding to update state for UpdateTabItems in
        ///     UI
        /// </summary>
        internal void TryPause()
        {
            // CanExecute also refreshes PauseVisibility. Pausing is skipped with an error log when
            // the entry is neither busy in DownloadingFile nor queued.
            if (PauseDownload.CanExecute(null))
            {
                Log.Information("Now calling PauseDownload_Executed for update with Title = " + UpdateInfo[0].Title);
                PauseDownloadInternal();
            }
            else
            {
                Log.Error("Unable to call PauseDownload_Exected for update with Title= " + UpdateInfo[0].Title);
            }
        }

        void PauseDownloadInternal()
        {
            // A queued entry has no active transfer, so only a non-queued one is asked to stop.
            // Both then get the paused UI and leave the queue.
            if (!InQueue)
            {
                UpdateInfo[0].CancelDownloadAsap();
            }
            UpdateUiStateToDownloadPaused();
        }

        void UpdateUiStateToDownloadPaused()
        {
            // IsPaused is set first, so the persisted write at the end records the download as
            // paused with the current percentage, byte count and an empty path. IsEnabled is set
            // before IsChecked is cleared so the uncheck applies.
            IsPaused = true;
            WaitIconVisibility = Visibility.Collapsed;
            CheckBoxVisibility = Visibility.Visible;
            DownloadSuccessfulVisibility = Visibility.Collapsed;
            DownloadErrorVisibility = Visibility.Collapsed;
            DownloadManager.RemoveUpdateFromDownloadQueue(this);
            DownloadStatus = ResourceStrings.LocalizedMessage197();
            InQueue = false;
            IsEnabled = true;
            IsChecked = false;
            UpdateManagerPersistent.SetDownloadProgress(UpdateInfo[0], string.Empty, ProgressBarValue, BytesReceived, IsPaused);
        }

        void Install_Executed()
        {
            // If Windows' Component Based Servicing RebootPending key exists, a restart is pending
            // and the install is refused with a dialog; the using block releases the key handle.
            using (var rebootPending = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Component Based Servicing\RebootPending"))
            {
                if (rebootPending != null)
                {
                    new MessageWindow(WindowMode.RestartRequiredBeforeUpdate) { Owner = MainWindow.Instance }.ShowDialog();
                    return;
                }
            }
            InstallOrOpenFolder(false);
        }

        void InstallOrOpenFolder(bool inFolder)
        {
            //Download the file if it has been removed from the downloaded location            
            if (!File.Exists(LastSuccessfulDownloadPath))
            {
                // If the downloaded file is gone and the user confirms, the entry is checked,
                // removed from the download queue (wrapped in a collection) and DownloadManager
                // starts downloading again. Declining resets the entry to an unchecked pending
                // look, enabling it before unchecking.
                if (MessageDialog.ShowConfirmDialog())
                {
                    IsChecked = true;
                    DownloadManager.RemoveUpdateFromDownloadQueue(new Collection<UpdateViewModel> { this });
                    DownloadManager.StartDownload();
                }
                else
                {
                    WaitIconVisibility = Visibility.Collapsed;
                    CheckBoxVisibility = Visibility.Visible;
                    IsEnabled = true;
                    IsChecked = false;
                    DownloadErrorVisibility = Visibility.Collapsed;
                    DownloadSuccessfulVisibility = Visibility.Collapsed;
                    ProgressBarVisibility = Visibility.Collapsed;
                }
            }
            else
            {
                if (inFolder)
                {
                    // Opens the containing folder through the shell with the open verb.
                    Process.Start(
                        new ProcessStartInfo
                        {
                            FileName = Path.GetDirectoryName(LastSuccessfulDownloadPath),
                            UseShellExecute = true,
                            Verb = "open"
                        });
                }
                else
                {
                    InstallInternal();
                }
            }
        }
        
        bool CanInstall()
        {
            // Blocked while any entry installs (static flag) or while DownloadManager reports any
            // download in progress.
            return !_isInstalling && !DownloadManager.IsAnyDownloadInProgress;
        }

        void InstallInternal()
        {
            Log.Information("Installing " + UpdateInfo[0].Title);
            //If the downloaded file is an executable we run it

            var updateRegistryKeySubFolder = RegistryUtilities.HKCU_TryGetString(BrandIdentity.StartupUpdate, BrandIdentity.SwName);
            UpdateInstallError = null;
            UpdateInstallErrorInDebugInfo = false;
            try
            {
                // The process path runs when the address ends with ExeSuffix and the registry
                // value is not SwUpdatesGeneric, or whenever the value equals Sovt3Updates.
                // Comparisons ignore case. A null registry value compares unequal to both names,
                // so then the address suffix alone decides.
                if (((UpdateInfo[0].DownloadAddress.EndsWith(BrandIdentity.ExeSuffix, StringComparison.OrdinalIgnoreCase))&&
                    (0!=String.Compare(updateRegistryKeySubFolder, BrandIdentity.SwUpdatesGeneric, StringComparison.OrdinalIgnoreCase))) 
                    ||
                    (0 == String.Compare(updateRegistryKeySubFolder, BrandIdentity.Sovt3Updates, StringComparison.OrdinalIgnoreCase)))
                {
                    // EnableRaisingEvents is needed for Exited to fire. If Start returns false the
                    // handler is detached and _isInstalling stays false, so InstallAndWait returns
                    // at once.
                    _extendedInstallerProcess = new Process{StartInfo = {FileName = LastSuccessfulDownloadPath}, EnableRaisingEvents = true};
                    _extendedInstallerProcess.Exited +=  Install_Exited;
                    _isInstalling = _extendedInstallerProcess.Start();
                    if (_isInstalling)
                    {
                        _process = _extendedInstallerProcess;
                    }
                    else
                    {
                        _extendedInstallerProcess.Exited -= Install_Exited;
                    }
                }
                else
                {
                    // Otherwise the update's own StartDownload runs in install mode on the
                    // existing file's folder and name, and progress arrives at
                    // UpdateViewModel_InstallDownloadProgress. Only an InProgress result sets the
                    // wait cursor and the installing flag.
                    UpdateInfo[0].DownloadProgress += UpdateViewModel_InstallDownloadProgress;
                    var downloadFolder = Path.GetDirectoryName(LastSuccessfulDownloadPath);
                    var updateFileNameWithExtension = Path.GetFileName(LastSuccessfulDownloadPath);
                    var startDownloadResult = UpdateInfo[0].StartDownload(downloadFolder, updateFileNameWithExtension, RegistryUtilities.GetProxyDescription(), true);
                    Log.Information("startDownloadResult == " + startDownloadResult);
                    if (startDownloadResult == StartDownloadResult.InProgress)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                        _isInstalling = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception the install progress handler is detached and the message is
                // shown in an error dialog.
                Log.Error(ex, "Error in UpdateViewModel.Install_Executed. This should not happen");
                UpdateInfo[0].DownloadProgress -= UpdateViewModel_InstallDownloadProgress;
                ErrorReporter.ShowErrorMessageDialog(ex.Message);
            }
        }

        /// <summary>
        /// Blocks the caller, polling every 100 ms, until _isInstalling is cleared by
        /// FinishInstall's error branch or by the validity-check handler. Because the flag is
        /// static, an install started by another entry also keeps this loop waiting.
        /// </summary>
        public void InstallAndWait()
        {
            InstallInternal();
            while (_isInstalling)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Process raises Exited on a thread-pool thread, so UI work here and in FinishInstall goes
        /// through the dispatcher. Exit codes 3010 and 1641 are the Windows Installer codes for
        /// restart required and restart initiated, and both show the restart dialog without waiting
        /// for it.
        /// </summary>
        void Install_Exited(object sender, EventArgs e)
        {
            Log.Information("SesuUpdateViewModel.Install_Exited for update with title= " + UpdateInfo[0].Title);
            if (_process != null)
            {
                Log.Information("Exit code = " + _process.ExitCode);
                if (_process.ExitCode == 3010 || _process.ExitCode == 1641)
                {
                    // the installer needs a restart to finish
                    Application.Current?.Dispatcher.BeginInvoke((Action) (() => new MessageWindow(WindowMode.RestartRequiredAfterUpdate) { Owner = MainWindow.Instance }.ShowDialog()));
                }
                // Only _process is cleared; the same object stays in _extendedInstallerProcess for
                // Dispose.
                _process = null;
            }
            FinishInstall();
        }

        void FinishInstall()
        {
            // An error recorded by the install-mode download ends the install here. Without one,
            // the wait cursor stays and the validity check decides whether the installer is
            // deleted. The process path never records an error, since InstallInternal resets it to
            // null.
            if (UpdateInstallError != null)
            {
                // Dispatcher.Invoke is synchronous, so the flag is cleared only after the dialog
                // call has returned.
                Application.Current?.Dispatcher.Invoke(ShowErrorMessageDialogAndReload);
                _isInstalling = false;
                Application.Current?.Dispatcher.Invoke(CommandManager.InvalidateRequerySuggested);
                Application.Current?.Dispatcher.Invoke(() =>
                {
                    System.Windows.Input.Mouse.OverrideCursor = null;
                });
            }
            else
            {
                Application.Current?.Dispatcher.Invoke(() =>
                {
                    System.Windows.Input.Mouse.OverrideCursor = Cursors.Wait;                    
                });
                // The handler is attached before the check starts so the end event cannot be
                // missed; it detaches itself on its first call.
                UpdateManager.EndUpdateValidityCheck += UpdateManager_EndUpdateValidityCheck;
                UpdateManager.StartUpdateValidityCheck(UpdateInfo[0]);
            }
        }

        void UpdateManager_EndUpdateValidityCheck(object sender, EndUpdateValidityCheckEventArgs e)
        {
            UpdateManager.EndUpdateValidityCheck -= UpdateManager_EndUpdateValidityCheck;

            // Delete GUI "working" animation
            Application.Current?.Dispatcher.Invoke(() =>
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            });

            // When the update is no longer valid, its installer is handled according to the keep
            // setting. This runs on the UI thread because ShouldDeleteInstallers may show a
            // dialog, or directly when no application exists.
            if (!e.IsUpdateStillValid)
            {
                System.Action action = DeleteOldDownload;
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke(action);
                }
                else
                {
                    action();
                }
            }
            // Clearing the flag and requerying commands lets CanInstall and the other Can* checks
            // be evaluated again.
            _isInstalling = false;
            Application.Current?.Dispatcher.Invoke(CommandManager.InvalidateRequerySuggested);
        }

        /// <summary>
        /// Maps the keep-updates setting: Delete always deletes, Confirm deletes when
        /// ShowInfoDialog returns false, and any other mode keeps the file and logs the mode.
        /// </summary>
        static bool ShouldDeleteInstallers()
        {
            var shouldDelete = false;

            if (SettingsViewModel.GetInstance().DownloadSettings.SelectedKeepUpdatesSetting.GetAction() == 
                KeepUpdatesMode.Delete)
            {
                shouldDelete = true;
            }
            else if (SettingsViewModel.GetInstance().DownloadSettings.SelectedKeepUpdatesSetting.GetAction() ==
                     KeepUpdatesMode.Confirm)
            {
                shouldDelete = !MessageDialog.ShowInfoDialog();
            }
            else
            {
                Log.Information("Keeping installers even though KeepUpdatesValue={KeepUpdatesValue}", SettingsViewModel.GetInstance().DownloadSettings.SelectedKeepUpdatesSetting.GetAction());
            }
            return shouldDelete;
        }

        StartDownloadResult StartDownload()
        {
            // Clears the queued flag and the last error, which also hides the error text, before
            // the update downloads into its update folder with no file name and install mode off.
            InQueue = false;
            LastDownloadError = String.Empty;
            try
            {
                Log.Information("Starting download");          
                // Only MultiPlatformUpdate instances get ThrottleCallbackMethod as their callback.
                if (UpdateInfo[0] is MultiPlatformUpdate)
                {
                    (UpdateInfo[0] as MultiPlatformUpdate).ThrottleCallback = 
                        ThrottleCallbackMethod;
                }
                // Removing before adding keeps a single subscription even when RetryDownload calls
                // this repeatedly.
                UpdateInfo[0].DownloadProgress -= UpdateViewModel_DownloadProgress;
                UpdateInfo[0].DownloadProgress += UpdateViewModel_DownloadProgress;
                return UpdateInfo[0].StartDownload(JaldeMexUpdateDirPath, null, RegistryUtilities.GetProxyDescription(), false);
            }
            catch (Exception ex)
            {
                // Failures show the error on the entry and are reported as DownloadNotSupported,
                // which makes RetryDownload stop.
                Log.Error(ex, "Error in UpdateViewModel.StartDownload");
                ShowDownloadError(ex.Message);
                return StartDownloadResult.DownloadNotSupported;
            }            
        }

        bool ThrottleCallbackMethod()
        {
            // Returns true only when the main window is showing and no cancel is underway; during
            // CancelDownload_Executed it always returns false.
            bool result = false;
            if (!_userHasCancelledDownload)
            {
                result = MainWindow.IsMainWindowShowing();
            }
            return result ;
        }

        public void ShowDownloadError(string errorMessage)
        {
            // Puts the entry into the failed look. IsEnabled precedes IsChecked so the uncheck
            // applies, and the LastDownloadError setter has already made the error visible before
            // DownloadErrorVisibility raises its own notification.
            LastDownloadError = errorMessage;
            IsEnabled = true;
            IsChecked = false;
            WaitIconVisibility = Visibility.Collapsed;
            DownloadSuccessfulVisibility = Visibility.Collapsed;
            ProgressBarVisibility = Visibility.Collapsed;
            CheckBoxVisibility = Visibility.Visible;
            DownloadErrorVisibility = Visibility.Visible;
        }

        public void RetryDownload()
        {
            // Downloads in the foreground and blocks the caller until the update stops being busy.
            // The persisted user-paused mark is cleared only when the main window is not showing.
            Log.Information("Foreground (not using download queue) downloading, for update with Title="+ UpdateInfo[0].Title);
            IsPaused = false;
            if (!MainWindow.IsMainWindowShowing())
            {
                UpdateManagerPersistent.ClearDownloadAsCancelledOrPausedByUser(UpdateInfo[0]);
            }
            var startDownloadResult = StartDownload();    
            // DownloadNotSupported and CreateDirectoryFullPermissionsMissing both end the retry;
            // the latter shows a modal error box first.
            if (startDownloadResult == StartDownloadResult.DownloadNotSupported)
            {
                Log.Error("Download stopped for update with Title=" + UpdateInfo[0].Title);
                return;
            }
            if (startDownloadResult == StartDownloadResult.CreateDirectoryFullPermissionsMissing)
            {
                MessageBox.Show(StringTable.GetString644(), ResourceStrings.LocalizedMessage062, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            if (startDownloadResult == StartDownloadResult.InProgress)
            {
                Log.Information("Update already resumed/downloading for update with Title=" + UpdateInfo[0].Title);
                WaitForDownloadToFinish();
            }
            else
            {
                //By design, the method may return InProgress, but request download later
                int numRetries = 0;
                // StartDownload is called before the count is checked, so up to twelve more calls
                // are made with eleven 200 ms pauses, about 2.2 s in all. WaitForDownloadToFinish
                // then runs whatever the last result was.
                while (StartDownload()!=StartDownloadResult.InProgress &&  numRetries<=10)
                {
                    numRetries++;
                    Log.Warning("Request for download retry for update with Title=" + UpdateInfo[0].Title);
                    System.Threading.Thread.Sleep(200);
                }
                Log.Information("Download request ready, previous resturn forcibly exited, for update with Title=" + UpdateInfo[0].Title);
                WaitForDownloadToFinish();
            }
            Log.Information("Just finished waiting in foreground for downlaod to complete, for update with Title=" + UpdateInfo[0].Title);
            
            const string eventsCounterErrorMessage = "Download method exited with increased events counter";
            // When the update's error text contains the events-counter message, that text plus the
            // title is recorded as a runtime profile value, but only if a DataCollector has been
            // instantiated.
            var lastDownloadError = UpdateInfo[0].ErrorsDuringLastDownload;
            if (lastDownloadError != null && lastDownloadError.Contains(eventsCounterErrorMessage) && DataCollector.LastInstantiated != null)
            {
                DataCollector.LastInstantiated.EnqueueRuntimeProfileValue("SW_DownloadProgressEventsFixedViaDownloadRestartCount", 
                    lastDownloadError + UpdateInfo[0].Title);
            }
        }

        void WaitForDownloadToFinish()
        {
            // Shows the downloading look, then polls every 200 ms while the update is busy. Each
            // pass asks WPF to requery commands so the Can* methods refresh the pause, cancel and
            // resume buttons.
            long lastNumEvents = UpdateInfo[0].NumDownloadProgressEvents;
            var lastProgressTime = DateTime.Now;
            DownloadSuccessfulVisibility = Visibility.Collapsed;
            DownloadErrorVisibility = Visibility.Collapsed;
            CheckBoxVisibility = Visibility.Collapsed;
            WaitIconVisibility = Visibility.Visible;
            ProgressBarVisibility = Visibility.Visible;
            Application.Current?.Dispatcher.BeginInvoke((Action) SetDownloadStatusTextToDownloading);
            while (UpdateInfo[0].IsDownloadBusy)
            {
                System.Threading.Thread.Sleep(200);
                Application.Current?.Dispatcher.BeginInvoke((Action) System.Windows.Input.CommandManager.InvalidateRequerySuggested);

                // Any rise in the progress-event counter counts as progress and restarts the
                // inactivity timer.
                if (UpdateInfo[0].NumDownloadProgressEvents > lastNumEvents)
                {
                    lastNumEvents = UpdateInfo[0].NumDownloadProgressEvents;
                    lastProgressTime = DateTime.Now;
                }
                var currTime = DateTime.Now;
                // After more than 3600 s without progress it sleeps 10 s, then aborts only if the
                // last power event is over 900 s older than currTime and was not a suspend.
                // Example: progress last seen at t=0 and a power event at t=3000; at t=3601 the
                // gap is 601 s, so no abort. Since lastProgressTime is not reset, the check
                // repeats on each pass, with its 10 s sleep, until 900 s have passed.
                if ((currTime - lastProgressTime).TotalSeconds > 3600)
                {
                    //No progress events for 60 minutes: abort the download so that it is retried,
                    //unless the machine has recently been suspended
                    System.Threading.Thread.Sleep(10000);
                    var lastPowerEvent = DownloadManager.GetDateOfLastPowerEvent();
                    if ((currTime - lastPowerEvent).TotalSeconds>900  //No power events for more than 15 minutes
                        && DownloadManager.GetLastPowerEventMode() != PowerModes.Suspend)
                    {
                        Log.Error("No download data in progress events since " + lastProgressTime);
                        Log.Error("No power events since " + lastPowerEvent);
                        Log.Error("Aborting download manually after an inactivity hang, for update with Title=" + UpdateInfo[0].Title);
                        UpdateInfo[0].AbortDownload("Restart x sign after 60 minutes waiting without progress");
                        // Resetting the timer after an abort allows another full 3600 s before the
                        // next abort.
                        lastProgressTime = DateTime.Now;
                    }
                }
            }
        }

        public void AddEnabledChanged(EventHandler isEnabledListener)
        {
            // Subscribes without a lock: it builds the combined delegate from a snapshot and
            // publishes it with CompareExchange, retrying when another thread changed the field in
            // between, so concurrent adds and removes are not lost.
            var current = _isEnabledChanged;
            EventHandler original;
            do
            {
                original = current;
                var updated = (EventHandler)Delegate.Combine(original, isEnabledListener);
                current = Interlocked.CompareExchange(ref _isEnabledChanged, updated, original);
            } while (current != original);
        }

        public void RemoveEnabledChanged(EventHandler isEnabledListener)
        {
            // Same loop with Delegate.Remove. Removing a listener that is not present leaves the
            // chain unchanged, and removing the last one sets the field to null.
            var current = _isEnabledChanged;
            EventHandler original;
            do
            {
                original = current;
                var updated = (EventHandler)Delegate.Remove(original, isEnabledListener);
                current = Interlocked.CompareExchange(ref _isEnabledChanged, updated, original);
            } while (current != original);
        }

        public void AddCheckedChanged(EventHandler isCheckedListener)
        {
            // Checked-listener counterpart of AddEnabledChanged, using the same compare-and-swap
            // loop.
            var current = _isCheckedChanged;
            EventHandler original;
            do
            {
                original = current;
                var updated = (EventHandler)Delegate.Combine(original, isCheckedListener);
                current = Interlocked.CompareExchange(ref _isCheckedChanged, updated, original);
            } while (current != original);
        }

        public void RemoveCheckedChanged(EventHandler isCheckedListener)
        {
            // Checked-listener counterpart of RemoveEnabledChanged, using the same
            // compare-and-swap loop.
            var current = _isCheckedChanged;
            EventHandler original;
            do
            {
                original = current;
                var updated = (EventHandler)Delegate.Remove(original, isCheckedListener);
                current = Interlocked.CompareExchange(ref _isCheckedChanged, updated, original);
            } while (current != original);
        }

        void OnIsCheckedChanged()
        {
            // Copies the field to a local so a concurrent removal between the null check and the
            // call cannot cause a NullReferenceException.
            var listener = _isCheckedChanged;
            listener?.Invoke(this, EventArgs.Empty);
        }

        void UpdateViewModel_DownloadProgress(object sender, DownloadProgressEventArgs e)
        {
            // Stores each stage in CurrentStage for the Can* checks, then maps it to a UI state.
            // Status text changes are posted to the dispatcher, while the other properties are set
            // on the thread that raised the event.
            CurrentStage = e.Stage;
            switch (e.Stage)
            {
                case DownloadStage.AttemptingToDownloadFile:
                    Application.Current?.Dispatcher.BeginInvoke((Action) SetDownloadStatusTextToFetching);
                    break;
                case DownloadStage.DownloadingFile:
                    // Multiplying before dividing keeps the percentage from truncating to zero;
                    // 37,500 of 150,000 bytes gives 3,750,000 / 150,000 = 25.
                    ProgressBarValue = Convert.ToInt32(e.CurrentSize * 100 / e.TotalSize);
                    CheckBoxVisibility = Visibility.Collapsed;
                    BytesReceived = e.CurrentSize;
                    WaitIconVisibility = Visibility.Visible;
                    Application.Current?.Dispatcher.BeginInvoke((Action) SetDownloadStatusTextWhileDownloading);
                    break;
                case DownloadStage.ValidatingFile:
                    ProgressBarValue = 100;
                    ProgressBarVisibility = Visibility.Collapsed;
                    WaitIconVisibility = Visibility.Collapsed;
                    // Hidden rather than Collapsed keeps the check box's layout space. IsChecked
                    // is set before IsEnabled goes false so the check sticks, and the attempted
                    // path is persisted with the final progress.
                    CheckBoxVisibility = Visibility.Hidden;
                    IsChecked = true;
                    IsEnabled = false;
                    DownloadSuccessfulVisibility = Visibility.Visible;
                    UpdateManagerPersistent.SetDownloadProgress(UpdateInfo[0], 
                        UpdateInfo[0].LastTriedDownloadPath, ProgressBarValue, BytesReceived, IsPaused);
                    //keep the event listener, to decompress files
                    break;
                case DownloadStage.Done:
                    // Done is the last stage this handler follows, so it detaches itself here.
                    UpdateInfo[0].DownloadProgress -= UpdateViewModel_DownloadProgress;
                    break;
                case DownloadStage.DownloadingPrerequisites:
                    // Prerequisites are handled like a pause: the entry becomes enabled and
                    // unchecked with the bar still showing, stops listening, and persists its
                    // progress with an empty path.
                    Application.Current?.Dispatcher.BeginInvoke((Action) SetDownloadStatusTextToDownloadPaused);
                    WaitIconVisibility = Visibility.Collapsed;
                    DownloadErrorVisibility = Visibility.Collapsed;
                    ProgressBarVisibility = Visibility.Visible;
                    CheckBoxVisibility = Visibility.Visible;
                    DownloadSuccessfulVisibility = Visibility.Collapsed;
                    LastDownloadError = null;
                    IsEnabled = true;
                    IsChecked = false;
                    UpdateInfo[0].DownloadProgress -= UpdateViewModel_DownloadProgress;
                    UpdateManagerPersistent.SetDownloadProgress(UpdateInfo[0], 
                        string.Empty, ProgressBarValue, BytesReceived, IsPaused);
                    break;
                case DownloadStage.DecompressingFile:
                    break;
                case DownloadStage.Error:
                case DownloadStage.Cancelled:
                    {
                        // Error and Cancelled share one branch: the update's error text is shown,
                        // the entry becomes selectable again, and the stored successful download
                        // path is set to empty.
                        Log.Error(e.Exc, "Download failed for update with Title = " + UpdateInfo[0].Title);
                        WaitIconVisibility = Visibility.Collapsed;
                        ProgressBarVisibility = Visibility.Collapsed;
                        CheckBoxVisibility = Visibility.Visible;
                        DownloadSuccessfulVisibility = Visibility.Collapsed;
                        IsEnabled = true;
                        IsChecked = false;
                        LastDownloadError = UpdateInfo[0].ErrorsDuringLastDownload;
                        DownloadErrorVisibility = Visibility.Visible;
                        UpdateManagerPersistent.SetLastSuccessfulDownloadPath(UpdateInfo[0], string.Empty);
                        break;
                    }
                case DownloadStage.Unused:
                    break;
                default:
                    break;
            }
        }

        public ICommand ReadMore => new RelayCommand(ReadMore_Executed);

        /// <summary>
        ///     Executes when user clicks on the read more link. This will open the additional information page of the update.
        /// </summary>
        void ReadMore_Executed()
        {
            try
            {
                // AdditionalInfoUri is opened through Process.Start; failures are logged and
                // reported together with the address.
                Process.Start(UpdateInfo[0].AdditionalInfoUri.ToString());
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error in ReadMore_Exected()");
                ErrorReporter.ShowWarningMessageDialog(ex, UpdateInfo[0].AdditionalInfoUri.ToString());
            }
        }

        public ICommand HideUpdate => new RelayCommand(HideUpdate_Executed, CanHideUpdate);

        bool CanHideUpdate()
        {
            // Hiding is blocked while a download is busy.
            return !UpdateInfo[0].IsDownloadBusy;
        }

        void HideUpdate_Executed()
        {
            // soft delete / hide
            UpdateManagerPersistent.SetHiddenState(UpdateInfo[0], true);
            // After the hidden flag is persisted, the fetched update list is prepared again, and
            // all tabs are refreshed only when TabUpdatesViewModel.IsUpdateShown() is true.
            UpdateManager.PrepareFetchedUpdatesForUse();
            if (TabUpdatesViewModel.IsUpdateShown())
            {
                TabUpdatesViewModel.GetInstance().UpdateAllTabs(CheckForUpdatesResult.None);
            }
        }
        
        void OnIsEnabledChanged()
        {
            var listener = _isEnabledChanged;
            listener?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            // Disposes the installer process object, if one was created.
            _extendedInstallerProcess?.Dispose();
            GC.SuppressFinalize(this);
        }

        void ShowErrorMessageDialogAndReload()
        {
            //Prevents second dialog from being shown through MainWindow.ShowWindow
            if (MainWindow.IsMainWindowShowing())
            {
                MainWindow.Instance.ShowWindow(false, false);
            }

            // Uses the debug-info dialog when the install-mode download had reached
            // DecompressingFile.
            if (!UpdateInstallErrorInDebugInfo)
            {
                ErrorReporter.ShowErrorMessageDialog(UpdateInstallError.Message);
            }
            else
            {
                ErrorReporter.ShowErrorMessageDialogInDebugInfo(UpdateInstallError.Message);
            }
        }

        void UpdateViewModel_InstallDownloadProgress(object sender, DownloadProgressEventArgs e)
        {
            // Follows the install-mode StartDownload. Done detaches the handler and finishes the
            // install. Error records the exception, if any, and restores the cursor.
            // DecompressingFile switches error reporting to debug-info mode and restores the
            // cursor. Other stages are only logged. An Error stage by itself does not end the
            // install; the recorded error is shown once Done arrives and FinishInstall runs.
            Log.Information("StartDownload Install Stage = " + e.Stage.ToString() +", Update.Title=" + UpdateInfo[0].Title);
            if (e.Stage == DownloadStage.Done)
            {
                UpdateInfo[0].DownloadProgress -= UpdateViewModel_InstallDownloadProgress;
                FinishInstall();
            }
            else if (e.Stage == DownloadStage.Error)
            {
                if (e.Exc != null)
                {
                    UpdateInstallError = e.Exc;
                }
                Application.Current?.Dispatcher.Invoke( () =>
                {
                    Mouse.OverrideCursor = null;
                });
            }
            else if (e.Stage == DownloadStage.DecompressingFile)
            {
                UpdateInstallErrorInDebugInfo = true;
                Application.Current?.Dispatcher.Invoke(() =>
                {
                    Mouse.OverrideCursor = null;
                });
            }
            else
            {
                Log.Information("StartDownload Install Stage = {Stage}", e.Stage);
            }
        }

        Exception UpdateInstallError
        {
            // Private accessors over the install-error fields; the install progress handler writes
            // them and FinishInstall and ShowErrorMessageDialogAndReload read them.
            get { return _updateInstallError; }
            set { _updateInstallError = value; }
        }

        bool UpdateInstallErrorInDebugInfo
        {
            get { return _updateInstallErrorInDebugInfo; }
            set { _updateInstallErrorInDebugInfo = value; }
        }

        void SetDownloadStatusTextToDownloading()
        {
            DownloadStatus = ResourceStrings.LocalizedMessage210();
        }

        void SetDownloadStatusTextToFetching()
        {
            DownloadStatus = ResourceStrings.LocalizedMessage184;
        }

        void SetDownloadStatusTextWhileDownloading()
        {
            // Sets the same resource text as SetDownloadStatusTextToFetching.
            DownloadStatus = ResourceStrings.LocalizedMessage184;
        }

        void SetDownloadStatusTextToDownloadPaused()
        {
            DownloadStatus = ResourceStrings.LocalizedMessage197();
        }

        void DeleteOldDownload()
        {
            // Deletes the installer recorded in history when ShouldDeleteInstallers agrees, and on
            // success resets persisted progress to zero. Missing history or a missing file is only
            // logged.
            if (ShouldDeleteInstallers())
            {
                Log.Information("Deleting update installer, for update with Title=" + UpdateInfo[0].Title);
                var updateHistory = UpdateManagerPersistent.GetUpdateHistory(UpdateInfo[0]);
                if (updateHistory != null)
                {
                    if (File.Exists(updateHistory.LastSuccessfulDownloadPath))
                    {
                        try
                        {
                            File.Delete(updateHistory.LastSuccessfulDownloadPath);
                            Log.Information("Deleted update installer: " + updateHistory.LastSuccessfulDownloadPath);
                            UpdateManagerPersistent.SetDownloadProgress(UpdateInfo[0], string.Empty, 0, 0, false);
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex, "Could not delete update installer: " + updateHistory.LastSuccessfulDownloadPath);
                        }
                    }
                    else
                    {
                        Log.Error("Update is currently installed, but no update successful installer was found for: " + UpdateInfo[0].Title + ", path tried: " + updateHistory.LastSuccessfulDownloadPath);
                    }
                }
                else
                {
                    Log.Error("No update history found for: " + UpdateInfo[0].Title + ", so no update installer deleted");
                }                
            }
            // Runs whether or not a file was deleted, asking the tab view model to drop any update
            // with the same version as this one.
            TabUpdatesViewModel.GetInstance().RemoveAnyUpdateWithIdenticalVersion(this);
        }

    }

}
