/*
 * Keeps three update-check periods in static settings shared by every instance, offers six fixed
 * period choices for them, and exposes a sleep period and a maximum time between checks. Each
 * Selected* property maps between a chosen schedule entry and its setting's period, and setting
 * one writes the new period and raises SettingsChanged. LoadSettings reloads through the base
 * class, raises three property notifications and then SettingsChanged. SelectableValues must exist
 * before any Selected* getter runs, which the constructor ensures by building it first.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using App.Strings;

namespace Presentation
{
    /// <summary>
    /// Settings view model for the time between checks for updates.
    /// </summary>
    public sealed class UpdateCheckSettingsViewModel : SettingsViewModelBase, JaldeMex.SoftwareUpdate.INotificationSettings
    {
        private System.TimeSpan _sleepPeriod;
        private System.TimeSpan _maxTimeToNextCheckForUpdates;

        public UpdateCheckSettingsViewModel()
            : base(ResourceStrings.LocalizedMessage044(), new Collection<RegistrySetting> { NewCriticalSetting, AvailableCriticalSetting, NewNormalSetting })
        {
            this.SelectableValues = this.CreateSelectableValues();
            this.NewCriticalUpdatePeriod = NewCriticalSetting.Period;
            this.NewNormalUpdatePeriod = NewNormalSetting.Period;
            this.AvailableCriticalUpdatePeriod = AvailableCriticalSetting.Period;
            // Default sleep period is one hour.
            this.SleepPeriod = new TimeSpan(1, 0, 0);
            // 6*24+21 gives 165 hours, which is 6 days and 21 hours.
            this.MaxTimeToNextCheckForUpdates = new TimeSpan(6*24+21, 0, 0);

            // In speedup mode the one-hour sleep is replaced by 15 seconds, and the persistent
            // update manager's error-level reduction is also called.
            if (JaldeMex.SoftwareUpdate.Global.AreSesuCyclesInSpeedupMode())
            {
                this.SetSleepPeriodForSpeedup();
                JaldeMex.SoftwareUpdate.UpdateManagerPersistent.ReduceImplicitDownloadErrorLevelsForUnitTestsOnly();
            }
        }

        /// <summary>
        /// Static field initializers run before the first instance is built, so these are ready
        /// when the constructor passes them to the base class, even though they are declared below
        /// it.
        /// </summary>
        private static readonly OneDayPeriodSetting NewCriticalSetting = new OneDayPeriodSetting();
        private static readonly WeeklyReminderSetting AvailableCriticalSetting = new WeeklyReminderSetting();
        private static readonly SevenDayPeriodSetting NewNormalSetting = new SevenDayPeriodSetting();

        /// <summary>
        /// Gets the sleep period
        /// </summary>
        public TimeSpan SleepPeriod
        {
            get => _sleepPeriod;
            private set => _sleepPeriod = value;
        }

        /// <summary>
        /// Gets the maximum time between two checks for updates.
        /// </summary>
        public TimeSpan MaxTimeToNextCheckForUpdates
        {
            get => _maxTimeToNextCheckForUpdates;
            private set => _maxTimeToNextCheckForUpdates = value;
        }

        public ObservableCollection<UpdateScheduleEntry> SelectableValues { get; set; }

        /// <summary>
        /// The getter looks up the entry whose period equals the stored one; the setter calls
        /// GetPeriod on the value, so a null value throws.
        /// </summary>
        public UpdateScheduleEntry SelectedNewCritical
        {
            get => GetSelectedItem(NewCriticalSetting);
            set
            {
                // The chained assignment writes the period to the setting, then the period
                // property setter writes the same value again.
                this.NewCriticalUpdatePeriod = NewCriticalSetting.Period = value.GetPeriod();
                this.OnSettingsChanged();
            }
        }

        public UpdateScheduleEntry SelectedAvailableCritical
        {
            get => GetSelectedItem(AvailableCriticalSetting);
            set
            {
                this.AvailableCriticalUpdatePeriod = AvailableCriticalSetting.Period = value.GetPeriod();
                this.OnSettingsChanged();
            }
        }

        public UpdateScheduleEntry SelectedNewNormal
        {
            get => GetSelectedItem(NewNormalSetting);
            set
            {
                this.NewNormalUpdatePeriod = NewNormalSetting.Period = value.GetPeriod();
                this.OnSettingsChanged();
            }
        }

        /// <summary>
        /// These period properties read and write the static settings directly and raise neither
        /// SettingsChanged nor property notifications.
        /// </summary>
        public TimeSpan NewCriticalUpdatePeriod
        {
            get => NewCriticalSetting.Period;
            set
            {
                NewCriticalSetting.Period = value;
            }
        }
        
        public TimeSpan AvailableCriticalUpdatePeriod
        {
            get => AvailableCriticalSetting.Period;
            set
            {
                AvailableCriticalSetting.Period = value;
            }
        }

        public TimeSpan NewNormalUpdatePeriod
        {
            get => NewNormalSetting.Period;
            set
            {
                NewNormalSetting.Period = value;
            }
        }

        /// <summary>
        /// Shortens the sleep period to 15 seconds for speedup mode.
        /// </summary>
        public void SetSleepPeriodForSpeedup()
        {
            this.SleepPeriod = new TimeSpan(0, 0, 15);
        }

        public event System.EventHandler SettingsChanged;

        private UpdateScheduleEntry GetSelectedItem(PeriodSetting setting)
        {
            // First throws InvalidOperationException when no entry matches, for example when a
            // stored period of 3 days is not one of the six choices.
            return this.SelectableValues.First(v => v.GetPeriod() == setting.Period);
        }

        public override void LoadSettings()
        {
            base.LoadSettings();
            // Raises notifications for three property names from the string table, so bindings
            // re-read the values the base class just loaded.
            this.RaisePropertyChanged(StringTable.GetString812());
            this.RaisePropertyChanged(StringTable.GetString813());
            this.RaisePropertyChanged(StringTable.GetString814());
            this.OnSettingsChanged();
        }

        /// <summary>
        /// Populates SelectableValues.
        /// </summary>
        public ObservableCollection<UpdateScheduleEntry> CreateSelectableValues()
        {
            var selectableValues = new ObservableCollection<UpdateScheduleEntry>();
            // Entries are added in order: 1, 7, 14, 28 and 84 days, then a zero period last.
            var oneDay = new UpdateScheduleEntry() { Acronym = ResourceStrings.LocalizedMessage118() };
            oneDay.SetPeriod(new TimeSpan(1, 0, 0, 0));
            selectableValues.Add(oneDay);
            var oneWeek = new UpdateScheduleEntry() { Acronym = ResourceStrings.LocalizedMessage174() };
            oneWeek.SetPeriod(new TimeSpan(7, 0, 0, 0));
            selectableValues.Add(oneWeek);
            var twoWeeks = new UpdateScheduleEntry() { Acronym = ResourceStrings.LocalizedMessage113() };
            twoWeeks.SetPeriod(new TimeSpan(14, 0, 0, 0));
            selectableValues.Add(twoWeeks);
            var fourWeeks = new UpdateScheduleEntry() { Acronym = ResourceStrings.LocalizedMessage145() };
            fourWeeks.SetPeriod(new TimeSpan(28, 0, 0, 0));
            selectableValues.Add(fourWeeks);
            var twelveWeeks = new UpdateScheduleEntry() { Acronym = ResourceStrings.LocalizedMessage161() };
            twelveWeeks.SetPeriod(new TimeSpan(84, 0, 0, 0));
            selectableValues.Add(twelveWeeks);
            var never = new UpdateScheduleEntry() { Acronym = ResourceStrings.LocalizedMessage146() };
            // A stored zero period matches this entry in GetSelectedItem.
            never.SetPeriod(new TimeSpan(0, 0, 0, 0));
            selectableValues.Add(never);
            return selectableValues;
        }

        protected void OnSettingsChanged()
        {
            // The null-conditional call makes raising the event a no-op when there are no
            // subscribers.
            this.SettingsChanged?.Invoke(this, System.EventArgs.Empty);
        }
    }
}
