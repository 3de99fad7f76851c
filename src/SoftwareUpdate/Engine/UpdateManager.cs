using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using JaldeMex.SesuBrick.DAD;
using Serilog;

[assembly: InternalsVisibleTo("SoftwareUpdate.Tests")]

namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    ///     The update engine: checks the update server for the updates of the installed products, by hand and on a
    ///     cyclic timer, splits them into available and hidden ones and reminds the user of them.
    /// </summary>
    public static class UpdateManager
    {
        #region Fields

        private static readonly ReadOnlyCollection<ISesuUpdate> NoUpdates = new List<ISesuUpdate>().AsReadOnly();
        private static readonly TimeSpan DefaultSleepPeriod = new TimeSpan(1, 0, 0);
        private static readonly object CyclicCheckLock = new object();
        private static readonly object TimerLock = new object();
        private static int checkOngoing;
        private static Timer cyclicTimer;
        private static ReadOnlyCollection<ISesuUpdate> fetchedUpdates = NoUpdates;

        #endregion

        #region Events

        /// <summary>
        ///     Raised when a check for updates starts (WasStopped false) and when it ends (WasStopped true).
        /// </summary>
        public static event EventHandler<StartOrStopCheckForUpdatesEventArgs> StartOrStopCheckForUpdates;

        /// <summary>
        ///     Raised for each product while a check reads the update server.
        /// </summary>
        public static event EventHandler<ProgressCheckForUpdatesEventArgs> ProgressCheckForUpdates;

        /// <summary>
        ///     Raised when StartUpdateValidityCheck has its answer.
        /// </summary>
        public static event EventHandler<EndUpdateValidityCheckEventArgs> EndUpdateValidityCheck;

        #endregion

        #region Properties

        /// <summary>
        ///     The periods of the cyclic timer and of the reminders; set at start before the first check.
        /// </summary>
        public static INotificationSettings NotificationSettings { get; set; }

        /// <summary>
        ///     The download behaviour (automatic downloads, forced updates); set at start before the first check.
        /// </summary>
        public static IDownloadSettings DownloadSettings { get; set; }

        /// <summary>
        ///     The products of the last successful check.
        /// </summary>
        public static ReadOnlyCollection<ProductUpdates> ManagedProducts { get; private set; } = new List<ProductUpdates>().AsReadOnly();

        public static ReadOnlyCollection<ISesuUpdate> AvailableUpdates { get; private set; } = NoUpdates;

        public static ReadOnlyCollection<ISesuUpdate> HiddenUpdates { get; private set; } = NoUpdates;

        public static bool HasCriticalUpdates => AvailableUpdates.Any(update => update.Severity == SeverityType.Important);

        public static CheckForUpdatesResult LastCheckForUpdatesResult { get; private set; }

        public static string LastCheckForUpdatesError { get; private set; } = string.Empty;

        public static bool IsCheckForUpdatesOngoing => Volatile.Read(ref checkOngoing) != 0;

        /// <summary>
        ///     End of the last successful check (DateTime.MinValue: never), kept in LastUpdateSetting.
        /// </summary>
        public static DateTime LastSuccessfulCheckForUpdatesEndTime
        {
            get
            {
                DateTime endTime;
                return DateTime.TryParse(new LastUpdateSetting().SettingsValue, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out endTime)
                    ? endTime
                    : DateTime.MinValue;
            }
            private set
            {
                new LastUpdateSetting().SettingsValue = value.ToString("o", CultureInfo.InvariantCulture);
            }
        }

        public static int CycleTimeInSec => (int)SleepPeriod.TotalSeconds;

        public static bool IsCyclicTimerActive => cyclicTimer != null;

        private static TimeSpan SleepPeriod => NotificationSettings?.SleepPeriod ?? DefaultSleepPeriod;

        /// <summary>
        ///     The feed of the update server: UpdateSourceSetting, else the Feed folder of the program's data.
        /// </summary>
        private static string UpdateSource
        {
            get
            {
                var source = new UpdateSourceSetting().SettingsValue;
                return string.IsNullOrEmpty(source) ? Path.Combine(Constants.SesuLocalAppDataDirectory, "Feed") : source;
            }
        }

        #endregion

        #region Check for updates

        /// <summary>
        ///     Runs one check for updates; returns None when another check is ongoing.
        /// </summary>
        public static CheckForUpdatesResult CheckForUpdates()
        {
            if (Interlocked.CompareExchange(ref checkOngoing, 1, 0) != 0)
            {
                Log.Information("A check for updates is already ongoing");
                return CheckForUpdatesResult.None;
            }
            return RunCheckForUpdates();
        }

        /// <summary>
        ///     Runs one check for updates on a background thread; false when another check is ongoing.
        /// </summary>
        public static bool StartCheckForUpdates()
        {
            if (Interlocked.CompareExchange(ref checkOngoing, 1, 0) != 0)
            {
                return false;
            }
            new Thread(() => RunCheckForUpdates()) { IsBackground = true, Name = "CheckForUpdates" }.Start();
            return true;
        }

        /// <summary>
        ///     Splits the fetched updates into available and hidden ones.
        /// </summary>
        public static void PrepareFetchedUpdatesForUse()
        {
            var available = new List<ISesuUpdate>();
            var hidden = new List<ISesuUpdate>();
            foreach (var update in fetchedUpdates)
            {
                (UpdateManagerPersistent.IsHidden(update) ? hidden : available).Add(update);
            }
            AvailableUpdates = available.AsReadOnly();
            HiddenUpdates = hidden.AsReadOnly();
        }

        public static void ResetLastSuccessfulCheckForUpdatesEndTime()
        {
            new LastUpdateSetting().ResetSetting();
        }

        /// <summary>
        ///     Asks the update server on a background thread whether the update is still offered and raises
        ///     EndUpdateValidityCheck; an unreachable server counts as still offered.
        /// </summary>
        public static void StartUpdateValidityCheck(ISesuUpdate update)
        {
            new Thread(() =>
            {
                var isUpdateStillValid = true;
                try
                {
                    isUpdateStillValid = UpdateServer.FetchUpdates(UpdateSource, RegistryUtilities.GetProxyDescription())
                        .Any(product => product.Updates.Any(offered => offered.Id == update.Id));
                }
                catch (Exception ex)
                {
                    Log.Warning(ex, "Could not ask whether the update {Id} is still offered", update.Id);
                }
                EndUpdateValidityCheck?.Invoke(null, new EndUpdateValidityCheckEventArgs(isUpdateStillValid));
            }) { IsBackground = true, Name = "UpdateValidityCheck" }.Start();
        }

        private static CheckForUpdatesResult RunCheckForUpdates()
        {
            try
            {
                StartOrStopCheckForUpdates?.Invoke(null, new StartOrStopCheckForUpdatesEventArgs(false));
                try
                {
                    FetchUpdates();
                    LastCheckForUpdatesError = string.Empty;
                    LastCheckForUpdatesResult = CheckForUpdatesResult.DoneSuccessfully;
                    LastSuccessfulCheckForUpdatesEndTime = DateTime.Now;
                    UpdateManagerPersistent.CheckForUpdatesFailedCounter = 0;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Check for updates failed");
                    LastCheckForUpdatesError = ex.Message;
                    LastCheckForUpdatesResult = CheckForUpdatesResult.NotDoneFailed;
                    UpdateManagerPersistent.CheckForUpdatesFailedCounter++;
                    UpdateManagerPersistent.CheckForUpdatesFailedLastIncreased = DateTime.Now;
                }
                UpdateManagerPersistent.Save();
                return LastCheckForUpdatesResult;
            }
            finally
            {
                Interlocked.Exchange(ref checkOngoing, 0);
                StartOrStopCheckForUpdates?.Invoke(null, new StartOrStopCheckForUpdatesEventArgs(true));
            }
        }

        private static void FetchUpdates()
        {
            if (UpdateManagerPersistent.HasCollectionError)
            {
                throw new InvalidDataException(UpdateManagerPersistent.CollectionError);
            }
            var products = UpdateServer.FetchUpdates(UpdateSource, RegistryUtilities.GetProxyDescription());
            var updates = new List<ISesuUpdate>();
            for (var i = 0; i < products.Count; i++)
            {
                ProgressCheckForUpdates?.Invoke(null, new ProgressCheckForUpdatesEventArgs(products[i].ProductDisplayName, products[i].ProductVersion, i, products.Count));
                // an update already fetched keeps its object (and so its download) across checks
                updates.AddRange(products[i].Updates.Select(update => fetchedUpdates.FirstOrDefault(known => known.Id == update.Id) ?? update));
            }
            UpdateManagerPersistent.RegisterFetchedUpdates(updates);
            ManagedProducts = products;
            fetchedUpdates = updates.AsReadOnly();
            PrepareFetchedUpdatesForUse();
        }

        #endregion

        #region Cyclic timer

        public static void StartCyclicTimer()
        {
            lock (TimerLock)
            {
                if (cyclicTimer == null)
                {
                    cyclicTimer = new Timer(CyclicCheckTimerElapsed, null, SleepPeriod, SleepPeriod);
                }
            }
        }

        public static void StopCyclicTimer()
        {
            lock (TimerLock)
            {
                cyclicTimer?.Dispose();
                cyclicTimer = null;
            }
        }

        public static void ToggleCyclicTimer()
        {
            if (IsCyclicTimerActive)
            {
                StopCyclicTimer();
            }
            else
            {
                StartCyclicTimer();
            }
        }

        /// <summary>
        ///     Runs the cyclic timer's work now (on a pool thread).
        /// </summary>
        public static void FireCyclicCheckTimerElapsed()
        {
            ThreadPool.QueueUserWorkItem(CyclicCheckTimerElapsed);
        }

        private static void CyclicCheckTimerElapsed(object state)
        {
            if (!Monitor.TryEnter(CyclicCheckLock))
            {
                return;
            }
            try
            {
                CheckForUpdatesIfDue(DateTime.Now);
                var implicitDownloads = GetUpdatesForImplicitDownload();
                if (implicitDownloads.Count > 0)
                {
                    DownloadManager.DownloadImplicitly(implicitDownloads);
                }
                RemindUser(DateTime.Now, TellUser);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Cyclic check failed");
            }
            finally
            {
                Monitor.Exit(CyclicCheckLock);
            }
        }

        /// <summary>
        ///     Checks when one is due, counts the cyclic checks and hands the statistics on when they are due.
        /// </summary>
        internal static void CheckForUpdatesIfDue(DateTime now)
        {
            if (now >= GetNextCheckTime())
            {
                var result = CheckForUpdates();
                if (result != CheckForUpdatesResult.None)
                {
                    UpdateManagerStatistic.CountCyclicCheck(result == CheckForUpdatesResult.NotDoneFailed);
                }
            }
            UpdateManagerStatistic.RaiseStatisticReadyToUploadIfDue();
        }

        /// <summary>
        ///     MaxTimeToNextCheckForUpdates after the last successful check, or earlier when a reminder falls due before.
        /// </summary>
        private static DateTime GetNextCheckTime()
        {
            var settings = NotificationSettings;
            var lastCheck = LastSuccessfulCheckForUpdatesEndTime;
            var next = lastCheck + settings.MaxTimeToNextCheckForUpdates;
            foreach (var reminder in new[]
                     {
                         Tuple.Create(UpdateManagerPersistent.LastInfoOnNewCriticalUpdates, settings.NewCriticalUpdatePeriod),
                         Tuple.Create(UpdateManagerPersistent.LastInfoOnAvailableCriticalUpdates, settings.AvailableCriticalUpdatePeriod),
                         Tuple.Create(UpdateManagerPersistent.LastInfoOnNewNormalUpdates, settings.NewNormalUpdatePeriod)
                     })
            {
                if (reminder.Item2 > TimeSpan.Zero)
                {
                    var due = (reminder.Item1 > lastCheck ? reminder.Item1 : lastCheck) + reminder.Item2;
                    if (due < next)
                    {
                        next = due;
                    }
                }
            }
            return next;
        }

        /// <summary>
        ///     Tells the user through tellUser of the kinds of updates that are due; the updates told about count as
        ///     seen from then on, so that their later reminders follow the available-critical period.
        /// </summary>
        internal static void RemindUser(DateTime now, Action<InformOnUpdateKind> tellUser)
        {
            var told = new List<ISesuUpdate>();
            var kinds = DecideWhatToTellUser(now, told);
            if (kinds != InformOnUpdateKind.None)
            {
                // the popup sorts the updates by IsNew: they are marked as seen only once it has shown them
                tellUser(kinds);
                told.ForEach(UpdateManagerPersistent.SetToAlreadySeen);
            }
        }

        /// <summary>
        ///     The kinds of the updates that the reminder popup would show, whose period (0 = never) has passed since
        ///     the user was last told; their LastInfoOn… become now, and the updates of those kinds go to told.
        /// </summary>
        internal static InformOnUpdateKind DecideWhatToTellUser(DateTime now, ICollection<ISesuUpdate> told)
        {
            var settings = NotificationSettings;
            var due = InformOnUpdateKind.None;
            if (IsReminderDue(UpdateManagerPersistent.LastInfoOnNewCriticalUpdates, settings.NewCriticalUpdatePeriod, now))
            {
                due |= InformOnUpdateKind.NewCritical;
            }
            if (IsReminderDue(UpdateManagerPersistent.LastInfoOnAvailableCriticalUpdates, settings.AvailableCriticalUpdatePeriod, now))
            {
                due |= InformOnUpdateKind.AvailableCritical;
            }
            if (IsReminderDue(UpdateManagerPersistent.LastInfoOnNewNormalUpdates, settings.NewNormalUpdatePeriod, now))
            {
                due |= InformOnUpdateKind.NewNormal;
            }

            var kinds = InformOnUpdateKind.None;
            foreach (var update in AvailableUpdates)
            {
                var kind = GetReminderKind(update) & due;
                if (kind != InformOnUpdateKind.None)
                {
                    kinds |= kind;
                    told.Add(update);
                }
            }

            if ((kinds & InformOnUpdateKind.NewCritical) != 0)
            {
                // the new critical updates told about are available critical ones from now on
                UpdateManagerPersistent.LastInfoOnNewCriticalUpdates = now;
                UpdateManagerPersistent.LastInfoOnAvailableCriticalUpdates = now;
            }
            if ((kinds & InformOnUpdateKind.AvailableCritical) != 0)
            {
                UpdateManagerPersistent.LastInfoOnAvailableCriticalUpdates = now;
            }
            if ((kinds & InformOnUpdateKind.NewNormal) != 0)
            {
                UpdateManagerPersistent.LastInfoOnNewNormalUpdates = now;
            }
            if (kinds != InformOnUpdateKind.None)
            {
                UpdateManagerPersistent.Save();
            }
            return kinds;
        }

        /// <summary>
        ///     The kind under which PopupManager.ShowPopupsForKind(kinds, true) shows the update: it shows those fully
        ///     downloaded or forced, and the critical ones already seen whose download is paused or cancelled.
        /// </summary>
        private static InformOnUpdateKind GetReminderKind(ISesuUpdate update)
        {
            var isNew = UpdateManagerPersistent.IsNew(update);
            var isCritical = update.Severity == SeverityType.Important;
            if (!UpdateManagerPersistent.IsFullyDownloaded(update) && update.UpdateType != UpdateType.Forced
                && !(isCritical && !isNew && UpdateManagerPersistent.IsDownloadPausedOrCanceled(update)))
            {
                return InformOnUpdateKind.None;
            }
            if (isCritical)
            {
                return isNew ? InformOnUpdateKind.NewCritical : InformOnUpdateKind.AvailableCritical;
            }
            return isNew ? InformOnUpdateKind.NewNormal : InformOnUpdateKind.None;
        }

        /// <summary>
        ///     With automatic download on: the available updates, not yet downloaded, allowed for implicit download.
        /// </summary>
        internal static Collection<ISesuUpdate> GetUpdatesForImplicitDownload()
        {
            var updates = new Collection<ISesuUpdate>();
            if (DownloadSettings != null && DownloadSettings.IsCheckedAutomaticDownload)
            {
                foreach (var update in AvailableUpdates)
                {
                    if (!update.IsDownloadBusy && !UpdateManagerPersistent.IsFullyDownloaded(update) && UpdateManagerPersistent.IsAllowedForImplicitDownload(update))
                    {
                        updates.Add(update);
                    }
                }
            }
            return updates;
        }

        private static bool IsReminderDue(DateTime lastInfo, TimeSpan period, DateTime now)
        {
            return period > TimeSpan.Zero && now - lastInfo >= period;
        }

        /// <summary>
        ///     Hands the kinds to the popups (and through them the tray) on the UI thread, and waits until they are shown.
        /// </summary>
        private static void TellUser(InformOnUpdateKind kinds)
        {
            System.Windows.Application.Current?.Dispatcher.Invoke(() => PopupManager.GetInstance().ShowPopupsForKind(kinds, true));
        }

        #endregion
    }
}
