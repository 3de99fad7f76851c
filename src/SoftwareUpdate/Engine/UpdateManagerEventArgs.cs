using System;
using System.Collections.ObjectModel;

namespace JaldeMex.SoftwareUpdate
{
    #region Enums

    /// <summary>
    ///     Result of the last check for updates.
    /// </summary>
    public enum CheckForUpdatesResult
    {
        /// <summary>
        ///     No check has been done (or none was done by this call).
        /// </summary>
        None,

        /// <summary>
        ///     The check failed; UpdateManager.LastCheckForUpdatesError says why.
        /// </summary>
        NotDoneFailed,

        /// <summary>
        ///     The check read the update server.
        /// </summary>
        DoneSuccessfully
    }

    /// <summary>
    ///     Kinds of updates the user is told about.
    /// </summary>
    [Flags]
    public enum InformOnUpdateKind
    {
        None = 0,
        NewCritical = 1,
        AvailableCritical = 2,
        NewNormal = 4,
        ManageUpdates = NewCritical | AvailableCritical | NewNormal
    }

    #endregion

    #region Event arguments

    /// <summary>
    ///     Raised for each product while a check for updates reads the update server.
    /// </summary>
    public sealed class ProgressCheckForUpdatesEventArgs : EventArgs
    {
        public ProgressCheckForUpdatesEventArgs(string productDisplayName, string productVersion, int currentProductNumber, int totalNumberOfProducts)
        {
            ProductDisplayName = productDisplayName;
            ProductVersion = productVersion;
            CurrentProductNumber = currentProductNumber;
            TotalNumberOfProducts = totalNumberOfProducts;
        }

        public string ProductDisplayName { get; }

        public string ProductVersion { get; }

        /// <summary>
        ///     Zero-based number of the current product.
        /// </summary>
        public int CurrentProductNumber { get; }

        public int TotalNumberOfProducts { get; }
    }

    /// <summary>
    ///     Raised when a check for updates starts and when it stops.
    /// </summary>
    public sealed class StartOrStopCheckForUpdatesEventArgs : EventArgs
    {
        public StartOrStopCheckForUpdatesEventArgs(bool wasStopped)
        {
            WasStopped = wasStopped;
        }

        public bool WasStopped { get; }
    }

    /// <summary>
    ///     Raised when the update server has told whether an installed update is still offered.
    /// </summary>
    public sealed class EndUpdateValidityCheckEventArgs : EventArgs
    {
        public EndUpdateValidityCheckEventArgs(bool isUpdateStillValid)
        {
            IsUpdateStillValid = isUpdateStillValid;
        }

        public bool IsUpdateStillValid { get; }
    }

    /// <summary>
    ///     Raised when the statistics of the cyclic checks are ready to be handed to data collection.
    /// </summary>
    public sealed class StatisticReadyToUploadEventArgs : EventArgs
    {
        public StatisticReadyToUploadEventArgs(int numCyclicChecksTotal, int numCyclicChecksFailed, ReadOnlyCollection<string> hiddenUpdateIds)
        {
            NumCyclicChecksTotal = numCyclicChecksTotal;
            NumCyclicChecksFailed = numCyclicChecksFailed;
            HiddenUpdateIds = hiddenUpdateIds;
        }

        public int NumCyclicChecksTotal { get; }

        public int NumCyclicChecksFailed { get; }

        public ReadOnlyCollection<string> HiddenUpdateIds { get; }
    }

    #endregion
}
