using System;
using System.Diagnostics;
using Serilog;

namespace JaldeMex.SoftwareUpdate.ViewModels.TabUpdates
{
    /// <summary>
    /// The release note of the available updates.
    /// </summary>
    public sealed class UpdatesAvailableViewModel
    {
        /// <summary>
        /// Opens the release note that ReleaseNotesSetting names (a file or a web address), then clears the setting.
        /// </summary>
        /// <returns>true when the release note was opened</returns>
        public static bool TryOpenReleaseNote()
        {
            var releaseNote = new ReleaseNotesSetting().SettingsValue;
            if (string.IsNullOrEmpty(releaseNote))
            {
                Log.Information("No release note set");
                return false;
            }

            try
            {
                Process.Start(new ProcessStartInfo { FileName = releaseNote, UseShellExecute = true })?.Dispose();
                // read once: the panel doesn't come back after the next check
                new ReleaseNotesSetting().ResetSetting();
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Unable to open the release note " + releaseNote);
                return false;
            }
        }
    }
}
