using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;
using App.Strings;
using Serilog;

namespace Presentation
{
    /// <summary>
    /// Description: Settings view model for the log folder
    /// </summary>
    public sealed class LogFolderSettingsViewModel : SettingsViewModelBase
    {
        public LogFolderSettingsViewModel()
            : base(ResourceStrings.LocalizedMessage171())
        {
        }

        /// <summary>
        /// Gets command to open log file folder
        /// </summary>
        public ICommand OpenLogFileFolder => new JaldeMex.SoftwareUpdate.RelayCommand(OpenLogFolder);

        /// <summary>
        /// Opens the log file folder below the common application data folder
        /// </summary>
        private void OpenLogFolder()
        {
            try
            {
                var folderPathLogFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), StringTable.GetString755(), StringTable.GetString756(), StringTable.GetString757());
                Log.Information(StringTable.GetString758() + folderPathLogFile);
                Process.Start(new ProcessStartInfo { FileName = folderPathLogFile, UseShellExecute = true, Verb = StringTable.GetString598() });
            }
            catch (Exception ex)
            {
                Log.Error(ex, StringTable.GetString759());
            }
        }
    }
}
