/*
 * Period settings stored as text holding whole seconds, plus small holders for retention choices
 * and schedule entries.
 */
using System;
using System.Globalization;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;

public sealed class RetentionOption
{
    public string DisplayValue { get; internal set; }

    /// <summary>
    /// Read through GetAction; only code in this assembly can change it with SetAction.
    /// </summary>
    private KeepUpdatesMode m_action;
    public KeepUpdatesMode GetAction()
    {
        return m_action;
    }
    internal void SetAction(KeepUpdatesMode val)
    {
        m_action = val;
    }
}

public sealed class OneDayPeriodSetting : PeriodSetting
{
    /// <summary>
    /// The default of one day is stored as 86400 seconds.
    /// </summary>
    public OneDayPeriodSetting() : base(SettingKeys.NewCriticalUpdatePeriodKey, new TimeSpan(1, 0, 0, 0)) { }
}

public sealed class ReleaseNotesSetting : RegistrySetting
{
    public ReleaseNotesSetting() : base(SettingKeys.ReleaseNotesKey, string.Empty) { }
}

public class PeriodSetting : RegistrySetting
{
    public string Acronym { get; set; }
    
    /// <summary>
    /// The default is converted to seconds with the invariant culture, so seven days is stored as
    /// 604800.
    /// </summary>
    public PeriodSetting(string settingsName, TimeSpan defaultTimeSpan) : base(settingsName, defaultTimeSpan.TotalSeconds.ToString(CultureInfo.InvariantCulture)) { }

    public TimeSpan Period
    {
        get
        {
            try
            {
                // The text is read back as whole seconds: 3600 gives one hour. A value that does
                // not convert is reset to the default and read again.
                return new TimeSpan(0, 0, 0, Convert.ToInt32(SettingsValue));
            }
            catch (Exception)
            {
                ResetSetting();
                return Period;
            }
        }
        set { SettingsValue = value.TotalSeconds.ToString(CultureInfo.InvariantCulture); }
    }
}

public sealed class UpdateScheduleEntry
{
    public string Acronym { get; set; }

    private TimeSpan m_period;
    public TimeSpan GetPeriod()
    {
        return m_period;
    }
    public void SetPeriod(TimeSpan period)
    {
        m_period = period;
    }
}
