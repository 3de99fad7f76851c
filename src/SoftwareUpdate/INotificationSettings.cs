using System;

namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    /// The periods by which the update engine checks for updates and reminds of them.
    /// </summary>
    public interface INotificationSettings
    {
        /// <summary>Gets the time the cyclic timer sleeps between two looks at the periods.</summary>
        TimeSpan SleepPeriod { get; }

        /// <summary>Gets the longest time between two checks for updates.</summary>
        TimeSpan MaxTimeToNextCheckForUpdates { get; }

        /// <summary>Gets the period to remind of new critical updates.</summary>
        TimeSpan NewCriticalUpdatePeriod { get; }

        /// <summary>Gets the period to remind of critical updates still available.</summary>
        TimeSpan AvailableCriticalUpdatePeriod { get; }

        /// <summary>Gets the period to remind of new normal updates.</summary>
        TimeSpan NewNormalUpdatePeriod { get; }

        /// <summary>Raised when a period was changed.</summary>
        event EventHandler SettingsChanged;
    }
}
