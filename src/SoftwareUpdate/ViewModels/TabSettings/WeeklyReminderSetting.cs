using System;

/// <summary>
/// Keeps its period under the critical-update reminder key, defaulting to seven days.
/// </summary>
public sealed class WeeklyReminderSetting : PeriodSetting
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="WeeklyReminderSetting"/> class with a period of one week.
    /// </summary>
    public WeeklyReminderSetting()
        : base(SettingKeys.AvailableCriticalUpdatePeriodKey, new TimeSpan(7, 0, 0, 0))
    {
    }
}
