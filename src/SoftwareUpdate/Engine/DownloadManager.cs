using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using JaldeMex.SesuBrick.DAD;
using JaldeMex.SoftwareUpdate.ViewModels.TabUpdates;
using Microsoft.Win32;
using Serilog;

namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    ///     Downloads the queued updates one after another on a background thread, through their UpdateViewModel.
    /// </summary>
    public static class DownloadManager
    {
        #region Fields

        private static readonly UpdateViewModelCollection DownloadQueue = new UpdateViewModelCollection();
        private static readonly List<UpdateViewModel> ImplicitDownloads = new List<UpdateViewModel>();
        private static readonly object QueueLock = new object();
        private static Thread downloadThread;
        private static UpdateViewModel currentDownload;
        private static DateTime dateOfLastPowerEvent = DateTime.MinValue;
        private static PowerModes lastPowerEventMode = PowerModes.Resume;

        #endregion

        #region Construct

        static DownloadManager()
        {
            SystemEvents.PowerModeChanged += OnPowerModeChanged;
        }

        #endregion

        #region Events and properties

        /// <summary>
        ///     Raised (on the UI thread) when an update has been downloaded.
        /// </summary>
        public static event EventHandler GFA_DownloadSucceededEvent;

        /// <summary>
        ///     Raised (on the UI thread) when a queued download starts or resumes.
        /// </summary>
        public static event EventHandler GFA_ResumeDownloadEvent;

        public static bool IsAnyDownloadInProgress => currentDownload != null || DownloadQueue.HasItems();

        #endregion

        #region Methods

        /// <summary>
        ///     Queues the checked updates of the updates tab and downloads them one after another.
        /// </summary>
        public static void StartDownload()
        {
            var tab = TabUpdatesViewModel.GetInstance();
            if (tab != null)
            {
                Enqueue(tab.Updates.Where(item => item.IsChecked && item != currentDownload && !item.UpdateInfo[0].IsDownloadBusy
                                                  && !UpdateManagerPersistent.IsFullyDownloaded(item.UpdateInfo[0])).ToList());
            }
        }

        public static void RemoveUpdateFromDownloadQueue(UpdateViewModel update)
        {
            DownloadQueue.RemoveUpdate(update);
            lock (QueueLock)
            {
                ImplicitDownloads.Remove(update);
            }
        }

        public static void RemoveUpdateFromDownloadQueue(Collection<UpdateViewModel> updates)
        {
            foreach (var update in updates)
            {
                RemoveUpdateFromDownloadQueue(update);
            }
        }

        /// <summary>
        ///     Pauses the queued and the current downloads (at exit and on suspend); they are kept as paused.
        /// </summary>
        public static void PauseAllDownloads()
        {
            List<UpdateViewModel> downloads;
            lock (QueueLock)
            {
                downloads = DownloadQueue.ToList();
                if (currentDownload != null)
                {
                    downloads.Add(currentDownload);
                }
            }
            foreach (var download in downloads)
            {
                download.TryPause();
            }
        }

        public static DateTime GetDateOfLastPowerEvent()
        {
            return dateOfLastPowerEvent;
        }

        public static PowerModes GetLastPowerEventMode()
        {
            return lastPowerEventMode;
        }

        /// <summary>
        ///     Downloads the updates without the user asking (through the updates tab's view models when there are) and
        ///     waits until the queue is done.
        /// </summary>
        internal static void DownloadImplicitly(IEnumerable<ISesuUpdate> updates)
        {
            var tab = TabUpdatesViewModel.GetInstance();
            var downloads = updates.Select(update => tab?.Updates.FirstOrDefault(item => item.UpdateInfo[0].Id == update.Id) ?? new UpdateViewModel(update)).ToList();
            lock (QueueLock)
            {
                ImplicitDownloads.AddRange(downloads);
            }
            Enqueue(downloads);
            while (IsAnyDownloadInProgress)
            {
                Thread.Sleep(1000);
            }
        }

        private static void Enqueue(IList<UpdateViewModel> downloads)
        {
            foreach (var download in downloads)
            {
                download.InQueue = true;
            }
            lock (QueueLock)
            {
                DownloadQueue.AddRange(downloads);
                if (downloadThread == null && DownloadQueue.HasItems())
                {
                    downloadThread = new Thread(DownloadQueuedUpdates) { IsBackground = true, Name = "DownloadQueue" };
                    downloadThread.Start();
                }
            }
        }

        private static void DownloadQueuedUpdates()
        {
            while (true)
            {
                UpdateViewModel download;
                lock (QueueLock)
                {
                    download = DownloadQueue.HasItems() ? DownloadQueue.TakeFirst() : null;
                    currentDownload = download;
                    if (download == null)
                    {
                        downloadThread = null;
                        return;
                    }
                }
                Download(download);
                lock (QueueLock)
                {
                    currentDownload = null;
                }
            }
        }

        /// <summary>
        ///     Downloads one update; an implicit download that fails counts an implicit download error, and a downloaded
        ///     forced update is installed when forced updates are allowed.
        /// </summary>
        private static void Download(UpdateViewModel download)
        {
            var update = download.UpdateInfo[0];
            bool isImplicit;
            lock (QueueLock)
            {
                isImplicit = ImplicitDownloads.Remove(download);
            }
            try
            {
                RaiseOnUiThread(GFA_ResumeDownloadEvent);
                download.RetryDownload();
                if (UpdateManagerPersistent.IsFullyDownloaded(update))
                {
                    RaiseOnUiThread(GFA_DownloadSucceededEvent);
                    if (isImplicit && update.UpdateType == UpdateType.Forced && UpdateManager.DownloadSettings.IsCheckedForcedUpdate)
                    {
                        download.InstallAndWait();
                    }
                }
                else if (isImplicit && !UpdateManagerPersistent.IsDownloadPausedOrCanceled(update))
                {
                    UpdateManagerPersistent.AddImplicitDownloadError(update);
                    DataCollector.LastInstantiated?.EnqueueRuntimeProfileValue(DataCollector.ImplicitDownloadError, update.Id + ": " + update.ErrorsDuringLastDownload);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Download failed for update with Title = " + update.Title);
                if (isImplicit)
                {
                    UpdateManagerPersistent.AddImplicitDownloadError(update);
                    DataCollector.LastInstantiated?.EnqueueRuntimeProfileValue(DataCollector.ImplicitDownloadError, update.Id + ": " + ex.Message);
                }
            }
        }

        private static void RaiseOnUiThread(EventHandler handler)
        {
            if (handler == null)
            {
                return;
            }
            var application = System.Windows.Application.Current;
            if (application != null)
            {
                application.Dispatcher.Invoke(() => handler(null, EventArgs.Empty));
            }
            else
            {
                handler(null, EventArgs.Empty);
            }
        }

        private static void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            Log.Information("Power mode changed to {Mode}", e.Mode);
            dateOfLastPowerEvent = DateTime.Now;
            lastPowerEventMode = e.Mode;
            if (e.Mode == PowerModes.Suspend)
            {
                PauseAllDownloads();
            }
        }

        #endregion
    }
}
