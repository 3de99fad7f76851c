using System;
using System.Windows.Input;

namespace Presentation
{
    using App.Strings;
    using Serilog;

    /// <summary>
    /// View model for the data collection error panel
    /// </summary>
    public sealed class CollectionErrorViewModel : NotifyBase
    {
        public CollectionErrorViewModel()
        {
        }
        
        /// <summary>
        /// Gets Error details
        /// </summary>
        public string NoConnectionErrorDetails => JaldeMex.SoftwareUpdate.UpdateManager.LastCheckForUpdatesError;
        
        /// <summary>
        /// Gets command to fix collection error
        /// </summary>
        public ICommand FixCollectionError => new JaldeMex.SoftwareUpdate.RelayCommand(FixError);

        /// <summary>
        /// Deletes the configuration folder in the local application data directory and restarts
        /// </summary>
        private void FixError()
        {
            // The folder is deleted recursively. A failure is only logged, and the restart below
            // still happens.
            try
            {
                System.IO.Directory.Delete(System.IO.Path.Combine(JaldeMex.SesuBrick.DAD.Constants.SesuLocalAppDataDirectory, StringTable.GetString601()), true);
            }
            catch (Exception ex)
            {
                Log.Error(ex, StringTable.GetString602());
            }

            JaldeMex.SoftwareUpdate.RestartSesu.RestartSesuWithArguments(string.Empty);
        }
    }
}
