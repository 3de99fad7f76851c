using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using App.Strings;
using JaldeMex.SesuBrick.DAD;
using Serilog;

namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    ///     What the program keeps about one update across checks and restarts.
    /// </summary>
    public sealed class UpdateHistory
    {
        public string Id { get; set; }

        public bool IsNew { get; set; }

        public bool IsHidden { get; set; }

        public int NumberImplicitDownloadErrors { get; set; }

        public int NumberNotFetchedDuringChecks { get; set; }

        public bool IsCancelledOrPausedByUser { get; set; }

        public bool IsPaused { get; set; }

        public int DownloadProgress { get; set; }

        public long BytesDownloaded { get; set; }

        public string LastSuccessfulDownloadPath { get; set; } = string.Empty;
    }

    /// <summary>
    ///     Content of the update engine's state file.
    /// </summary>
    public sealed class UpdateManagerState
    {
        public List<UpdateHistory> Updates { get; set; } = new List<UpdateHistory>();

        public DateTime LastInfoOnNewCriticalUpdates { get; set; }

        public DateTime LastInfoOnAvailableCriticalUpdates { get; set; }

        public DateTime LastInfoOnNewNormalUpdates { get; set; }

        public int CheckForUpdatesFailedCounter { get; set; }

        public DateTime CheckForUpdatesFailedLastIncreased { get; set; }

        public int NumCyclicChecksTotal { get; set; }

        public int NumCyclicChecksFailed { get; set; }

        public DateTime LastStatisticUpload { get; set; } = DateTime.Now;
    }

    /// <summary>
    ///     Keeps the update engine's state in one file of the collection folder
    ///     (the folder that CollectionErrorViewModel deletes to fix an unreadable state).
    /// </summary>
    public static class UpdateManagerPersistent
    {
        #region Fields

        public delegate long GetMaxSize();

        private const string StateFileName = "UpdateManagerState.xml";
        private static readonly object StateLock = new object();
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(UpdateManagerState));
        private static UpdateManagerState state;
        private static bool hasCollectionError;
        private static string collectionError = string.Empty;
        private static int maxImplicitDownloadErrors = 3;

        #endregion

        #region Events and properties

        /// <summary>
        ///     Raised after the state was written to its file.
        /// </summary>
        public static event EventHandler SavePerformed;

        /// <summary>
        ///     Gives the largest download size (bytes) allowed for implicit downloads.
        /// </summary>
        public static GetMaxSize GetMaxImplicitDownloadSizeCallback { get; set; }

        /// <summary>
        ///     Folder of the state file (tests point it elsewhere).
        /// </summary>
        internal static string StateDirectory { get; set; } = Path.Combine(Constants.SesuLocalAppDataDirectory, StringTable.GetString601());

        private static string StateFilePath => Path.Combine(StateDirectory, StateFileName);

        /// <summary>
        ///     True when the state file exists but can't be read: the collection error, fixed by deleting the folder.
        /// </summary>
        public static bool HasCollectionError
        {
            get
            {
                lock (StateLock)
                {
                    EnsureLoaded();
                    return hasCollectionError;
                }
            }
        }

        /// <summary>
        ///     Why the state file can't be read (empty without a collection error).
        /// </summary>
        public static string CollectionError
        {
            get
            {
                lock (StateLock)
                {
                    EnsureLoaded();
                    return collectionError;
                }
            }
        }

        internal static UpdateManagerState State
        {
            get
            {
                lock (StateLock)
                {
                    EnsureLoaded();
                    return state;
                }
            }
        }

        public static DateTime LastInfoOnNewCriticalUpdates
        {
            get => State.LastInfoOnNewCriticalUpdates;
            set => State.LastInfoOnNewCriticalUpdates = value;
        }

        public static DateTime LastInfoOnAvailableCriticalUpdates
        {
            get => State.LastInfoOnAvailableCriticalUpdates;
            set => State.LastInfoOnAvailableCriticalUpdates = value;
        }

        public static DateTime LastInfoOnNewNormalUpdates
        {
            get => State.LastInfoOnNewNormalUpdates;
            set => State.LastInfoOnNewNormalUpdates = value;
        }

        public static int CheckForUpdatesFailedCounter
        {
            get => State.CheckForUpdatesFailedCounter;
            set => State.CheckForUpdatesFailedCounter = value;
        }

        public static DateTime CheckForUpdatesFailedLastIncreased
        {
            get => State.CheckForUpdatesFailedLastIncreased;
            set => State.CheckForUpdatesFailedLastIncreased = value;
        }

        #endregion

        #region Load and save

        /// <summary>
        ///     (Re)reads the state file; a missing file is an empty state. Returns false when the file can't be read.
        /// </summary>
        public static bool Load()
        {
            lock (StateLock)
            {
                var path = StateFilePath;
                hasCollectionError = false;
                collectionError = string.Empty;
                try
                {
                    if (File.Exists(path))
                    {
                        using (var stream = File.OpenRead(path))
                        {
                            state = (UpdateManagerState)Serializer.Deserialize(stream);
                        }
                    }
                    else
                    {
                        state = new UpdateManagerState();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "The state file {Path} could not be read", path);
                    state = new UpdateManagerState();
                    hasCollectionError = true;
                    collectionError = "The state file " + path + " could not be read: " + ex.Message + " " + ex.InnerException?.Message;
                }
                return !hasCollectionError;
            }
        }

        /// <summary>
        ///     Writes the state file; an unreadable one is left as it is until the user fixes it.
        /// </summary>
        public static void Save()
        {
            lock (StateLock)
            {
                EnsureLoaded();
                if (hasCollectionError)
                {
                    Log.Warning("State not saved: the state file can't be read");
                    return;
                }
                try
                {
                    Directory.CreateDirectory(StateDirectory);
                    using (var stream = File.Create(StateFilePath))
                    {
                        Serializer.Serialize(stream, state);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "The state file {Path} could not be written", StateFilePath);
                    return;
                }
            }
            SavePerformed?.Invoke(null, EventArgs.Empty);
        }

        private static void EnsureLoaded()
        {
            if (state == null)
            {
                Load();
            }
        }

        #endregion

        #region Updates

        public static UpdateHistory GetUpdateHistory(ISesuUpdate update)
        {
            lock (StateLock)
            {
                return State.Updates.FirstOrDefault(history => history.Id == update.Id);
            }
        }

        public static bool IsNew(ISesuUpdate update)
        {
            return GetUpdateHistory(update)?.IsNew ?? true;
        }

        public static void SetToAlreadySeen(ISesuUpdate update)
        {
            Change(update, history => history.IsNew = false);
        }

        public static void SetAllUpdatesToNew()
        {
            lock (StateLock)
            {
                State.Updates.ForEach(history => history.IsNew = true);
            }
        }

        public static bool IsHidden(ISesuUpdate update)
        {
            return GetUpdateHistory(update)?.IsHidden ?? false;
        }

        public static void SetHiddenState(ISesuUpdate update, bool isHidden)
        {
            Change(update, history => history.IsHidden = isHidden);
        }

        /// <summary>
        ///     Keeps the download state: the installer's path (empty while not downloaded), progress, bytes and pause.
        /// </summary>
        public static void SetDownloadProgress(ISesuUpdate update, string downloadPath, int downloadProgress, long bytesDownloaded, bool isPaused)
        {
            Change(update, history =>
            {
                history.LastSuccessfulDownloadPath = downloadPath ?? string.Empty;
                history.DownloadProgress = downloadProgress;
                history.BytesDownloaded = bytesDownloaded;
                history.IsPaused = isPaused;
            });
        }

        public static string GetLastSuccessfulDownloadPath(ISesuUpdate update)
        {
            return GetUpdateHistory(update)?.LastSuccessfulDownloadPath ?? string.Empty;
        }

        public static void SetLastSuccessfulDownloadPath(ISesuUpdate update, string downloadPath)
        {
            Change(update, history => history.LastSuccessfulDownloadPath = downloadPath ?? string.Empty);
        }

        public static void ClearLastSuccessfulDownloadPaths()
        {
            lock (StateLock)
            {
                State.Updates.ForEach(history => history.LastSuccessfulDownloadPath = string.Empty);
            }
        }

        public static bool IsFullyDownloaded(ISesuUpdate update)
        {
            var downloadPath = GetLastSuccessfulDownloadPath(update);
            return downloadPath.Length > 0 && File.Exists(downloadPath);
        }

        /// <summary>
        ///     Deletes the downloaded installers and forgets their paths.
        /// </summary>
        public static void DeleteDownloadedFiles()
        {
            lock (StateLock)
            {
                foreach (var history in State.Updates.Where(history => history.LastSuccessfulDownloadPath.Length > 0))
                {
                    try
                    {
                        File.Delete(history.LastSuccessfulDownloadPath);
                        history.LastSuccessfulDownloadPath = string.Empty;
                        history.DownloadProgress = 0;
                        history.BytesDownloaded = 0;
                    }
                    catch (Exception ex)
                    {
                        Log.Warning(ex, "Could not delete the installer {Path}", history.LastSuccessfulDownloadPath);
                    }
                }
            }
        }

        public static void MarkDownloadAsCancelledOrPausedByUser(ISesuUpdate update)
        {
            Change(update, history => history.IsCancelledOrPausedByUser = true);
        }

        public static void ClearDownloadAsCancelledOrPausedByUser(ISesuUpdate update)
        {
            Change(update, history => history.IsCancelledOrPausedByUser = false);
        }

        public static bool IsDownloadPausedOrCanceled(ISesuUpdate update)
        {
            var history = GetUpdateHistory(update);
            return history != null && (history.IsCancelledOrPausedByUser || history.IsPaused);
        }

        /// <summary>
        ///     An update may be downloaded without the user asking when it is within the size limit, has failed fewer
        ///     implicit downloads than allowed and was not paused or cancelled by the user.
        /// </summary>
        public static bool IsAllowedForImplicitDownload(ISesuUpdate update)
        {
            var maxSize = GetMaxImplicitDownloadSizeCallback?.Invoke() ?? long.MaxValue;
            var history = GetUpdateHistory(update);
            return update.UpdateType != UpdateType.WebUpdate
                   && update.DownloadSize <= maxSize
                   && (history == null || (history.NumberImplicitDownloadErrors < maxImplicitDownloadErrors && !history.IsCancelledOrPausedByUser));
        }

        internal static void AddImplicitDownloadError(ISesuUpdate update)
        {
            Change(update, history => history.NumberImplicitDownloadErrors++);
        }

        public static void ResetAllImplicitDownloadErrors()
        {
            lock (StateLock)
            {
                State.Updates.ForEach(history => history.NumberImplicitDownloadErrors = 0);
            }
        }

        public static void ReduceImplicitDownloadErrorLevelsForUnitTestsOnly()
        {
            maxImplicitDownloadErrors = 1;
        }

        /// <summary>
        ///     Records a check's updates: unknown ones are new; known ones not offered any more are counted.
        /// </summary>
        internal static void RegisterFetchedUpdates(IList<ISesuUpdate> updates)
        {
            lock (StateLock)
            {
                var fetchedIds = new HashSet<string>(updates.Select(update => update.Id));
                foreach (var history in State.Updates)
                {
                    history.NumberNotFetchedDuringChecks = fetchedIds.Contains(history.Id) ? 0 : history.NumberNotFetchedDuringChecks + 1;
                }
                foreach (var update in updates.Where(update => GetUpdateHistory(update) == null))
                {
                    State.Updates.Add(new UpdateHistory { Id = update.Id, IsNew = true });
                }
            }
        }

        private static void Change(ISesuUpdate update, Action<UpdateHistory> change)
        {
            lock (StateLock)
            {
                var history = GetUpdateHistory(update);
                if (history == null)
                {
                    history = new UpdateHistory { Id = update.Id, IsNew = true };
                    State.Updates.Add(history);
                }
                change(history);
            }
            Save();
        }

        #endregion
    }
}
