using System;
using System.Linq;

namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    ///     Counts the cyclic checks for updates and hands the counts to data collection once a day.
    ///     The counts are kept in the update engine's state file.
    /// </summary>
    public static class UpdateManagerStatistic
    {
        #region Events

        /// <summary>
        ///     Raised when the last statistic upload is more than a day old.
        /// </summary>
        public static event EventHandler<StatisticReadyToUploadEventArgs> StatisticReadyToUpload;

        #endregion

        #region Methods

        public static int GetNumCyclicChecksTotal()
        {
            return UpdateManagerPersistent.State.NumCyclicChecksTotal;
        }

        public static int GetNumCyclicChecksFailed()
        {
            return UpdateManagerPersistent.State.NumCyclicChecksFailed;
        }

        public static DateTime GetLastStatisticUpload()
        {
            return UpdateManagerPersistent.State.LastStatisticUpload;
        }

        /// <summary>
        ///     Sets the last upload one day back, so that the next cyclic check hands the statistics on.
        /// </summary>
        public static void SetBackLastStatisticUpload()
        {
            UpdateManagerPersistent.State.LastStatisticUpload -= new TimeSpan(1, 0, 0, 0);
            UpdateManagerPersistent.Save();
        }

        internal static void CountCyclicCheck(bool hasFailed)
        {
            var state = UpdateManagerPersistent.State;
            state.NumCyclicChecksTotal++;
            if (hasFailed)
            {
                state.NumCyclicChecksFailed++;
            }
            UpdateManagerPersistent.Save();
        }

        /// <summary>
        ///     Raises StatisticReadyToUpload with the counts and the hidden updates when the last upload is more than a
        ///     day old, then starts counting again.
        /// </summary>
        internal static void RaiseStatisticReadyToUploadIfDue()
        {
            var state = UpdateManagerPersistent.State;
            if (DateTime.Now - state.LastStatisticUpload <= new TimeSpan(1, 0, 0, 0))
            {
                return;
            }
            var e = new StatisticReadyToUploadEventArgs(state.NumCyclicChecksTotal, state.NumCyclicChecksFailed,
                UpdateManager.HiddenUpdates.Select(update => update.Id).ToList().AsReadOnly());
            state.NumCyclicChecksTotal = 0;
            state.NumCyclicChecksFailed = 0;
            state.LastStatisticUpload = DateTime.Now;
            UpdateManagerPersistent.Save();
            StatisticReadyToUpload?.Invoke(null, e);
        }

        #endregion
    }
}
