using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using App.Strings;
using Serilog;

namespace Presentation
{
    /// <summary>
    /// Settings view model for the improvement program.
    /// </summary>
    public sealed class ImprovementProgramSettingsViewModel : SettingsViewModelBase
    {
        public ImprovementProgramSettingsViewModel()
            : base(ResourceStrings.LocalizedMessage133(), new Collection<RegistrySetting> { ImprovementProgramSetting })
        {
        }

        private static readonly ImprovementProgramSetting ImprovementProgramSetting = new ImprovementProgramSetting();

        /// <summary>
        /// Gets or sets Flag of the single control of the panel
        /// </summary>
        public bool IsCheckedImprovementProgram
        {
            get => ImprovementProgramSetting.IsActivated;
            set 
            { 
                ImprovementProgramSetting.IsActivated = value;
                RaisePropertyChanged(StringTable.GetString809());
            }
        }

        /// <summary>
        /// Gets command to open the privacy policy
        /// </summary>
        public ICommand OpenPrivacyPolicy => new JaldeMex.SoftwareUpdate.RelayCommand(OpenPrivacyPolicyLink);

        /// <summary>
        /// Update datas binding at start.
        /// </summary>
        public override void LoadSettings()
        {
            base.LoadSettings();
            RaisePropertyChanged(StringTable.GetString809());
        }

        /// <summary>
        /// Executes Command: Open the external link for the Privacy Policy
        /// </summary>
        private void OpenPrivacyPolicyLink()
        {
            try
            {
                System.Diagnostics.Process.Start(StringTable.GetString810());
            }
            catch (Exception ex)
            {
                Log.Error(ex, StringTable.GetString811());
                ErrorReporter.ReportException(ex, StringTable.GetString810());
            }
        }
    }
}
