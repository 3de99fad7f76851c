using System.Collections.ObjectModel;

namespace Presentation
{
    /// <summary>
    /// Base of the settings pages: a title for the settings list and the settings that the page keeps.
    /// </summary>
    public abstract class SettingsViewModelBase : NotifyBase
    {
        protected SettingsViewModelBase(string title)
            : this(title, new Collection<RegistrySetting>())
        {
        }

        protected SettingsViewModelBase(string title, Collection<RegistrySetting> settings)
        {
            this.Title = title;
            this.Settings = settings;
        }

        /// <summary>
        /// Gets the title that the settings list shows.
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// Gets the settings of the page.
        /// </summary>
        public Collection<RegistrySetting> Settings { get; }

        /// <summary>
        /// Loads the stored values into the page.
        /// </summary>
        public virtual void LoadSettings()
        {
            this.RefreshSettings();
        }

        /// <summary>
        /// Refreshes every binding of the page from the stored values.
        /// </summary>
        public virtual void RefreshSettings()
        {
            this.RaisePropertyChanged(string.Empty);
        }

        /// <summary>
        /// Resets the settings of the page to their defaults.
        /// </summary>
        public void ResetSetting()
        {
            foreach (var setting in this.Settings)
            {
                setting.ResetSetting();
            }

            this.LoadSettings();
        }
    }
}
