using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Input;
using Presentation;
using Serilog;

namespace JaldeMex.SoftwareUpdate.ViewModels.TabSettings
{
    /// <summary>
    ///     Settings view model for the language of the program; a new language applies after a restart.
    /// </summary>
    public sealed class LanguageSettingsViewModel : SettingsViewModelBase
    {
        private static readonly LanguageSetting languageSetting = new LanguageSetting();

        private CultureInfo selectedCulture;

        private bool restartButtonEnabled;

        /// <summary>
        ///     Initializes a new instance of the <see cref="LanguageSettingsViewModel"/> class.
        /// </summary>
        public LanguageSettingsViewModel()
            : base("Language", new Collection<RegistrySetting> { languageSetting })
        {
            this.selectedCulture = languageSetting.Language;
        }

        /// <summary>
        ///     Gets the cultures that the program supports.
        /// </summary>
        public Collection<CultureInfo> AllSupportedCultures => languageSetting.supportedCultures;

        /// <summary>
        ///     Gets the culture stored in the registry.
        /// </summary>
        public CultureInfo CultureFromRegistry => languageSetting.Language;

        /// <summary>
        ///     Gets or sets the culture chosen on the page; choosing one enables the restart.
        /// </summary>
        public CultureInfo SelectedCulture
        {
            get
            {
                return this.selectedCulture;
            }

            set
            {
                this.selectedCulture = value;
                this.RaisePropertyChanged("SelectedCulture");
                this.RestartButtonEnabled = true;
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether the restart button is enabled.
        /// </summary>
        public bool RestartButtonEnabled
        {
            get
            {
                return this.restartButtonEnabled;
            }

            set
            {
                this.restartButtonEnabled = value;
                this.RaisePropertyChanged("RestartButtonEnabled");
            }
        }

        /// <summary>
        ///     Gets the command which stores the chosen culture and restarts the program.
        /// </summary>
        public ICommand Restart => new RelayCommand(this.RestartWithSelectedCulture, () => this.RestartButtonEnabled);

        private void RestartWithSelectedCulture()
        {
            Log.Information("Restarting with culture {Culture}", this.SelectedCulture.Name);
            languageSetting.Language = this.SelectedCulture;
            RestartSesu.RestartSesuWithArguments(string.Empty);
        }
    }
}
