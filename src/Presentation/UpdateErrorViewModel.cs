using System.Windows.Input;
using App.Strings;
using Serilog;

namespace Presentation
{
    /// <summary>
    /// View model for the panel shown when the check for updates failed.
    /// </summary>
    public sealed class UpdateErrorViewModel : NotifyBase
    {
        public UpdateErrorViewModel()
        {
        }

        /// <summary>
        /// Gets Error details
        /// </summary>
        public string NoConnectionErrorDetails => JaldeMex.SoftwareUpdate.UpdateManager.LastCheckForUpdatesError;
        
        /// <summary>
        /// Gets command to open Sesu proxy settings
        /// </summary>
        public ICommand OpenSesuProxySettings => new JaldeMex.SoftwareUpdate.RelayCommand(OpenProxySettings);
        
        /// <summary>
        /// Run the command for opening SESU proxy settings
        /// </summary>
        private void OpenProxySettings()
        {
            // Instance can be null. The log line then shows no window, and the call below is
            // skipped.
            JaldeMex.SoftwareUpdate.MainWindow instance = JaldeMex.SoftwareUpdate.MainWindow.Instance;
            Log.Information(StringTable.GetString603() + instance);
            instance?.ShowProxySettings();
        }

        /// <summary>
        /// Gets command to Check again for updates
        /// </summary>
        public ICommand ReCheckForUpdates => new JaldeMex.SoftwareUpdate.RelayCommand(CheckAgainForUpdates);

        /// <summary>
        /// Asks the main window to check again for updates
        /// </summary>
        private void CheckAgainForUpdates()
        {
            // Instance can be null. The log line then shows no window, and the call below is
            // skipped.
            JaldeMex.SoftwareUpdate.MainWindow instance = JaldeMex.SoftwareUpdate.MainWindow.Instance;
            Log.Information(StringTable.GetString604() + instance);
            instance?.CheckAgainForUpdates(false);
        }
    }
}
