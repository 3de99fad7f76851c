/*
 * Holds whether the release-note user info is visible and offers a command that opens the release
 * note. A successful open hides that info again.
 */
using System.Windows;
using System.Windows.Input;
using App.Strings;

namespace Presentation
{
    /// <summary>
    /// View model for the release note information
    /// </summary>
    public sealed class ReleaseNoteViewModel : NotifyBase
    {
        /// <summary>
        /// Hidden until someone sets the property.
        /// </summary>
        private Visibility _userInfoVisibility = Visibility.Collapsed;

        public ReleaseNoteViewModel()
        {
        }

        public Visibility UserInfoVisibility
        {
            get => _userInfoVisibility;
            set
            {
                _userInfoVisibility = value;
                // The notification lets bound views react to visibility changes.
                this.RaisePropertyChanged(StringTable.GetString664());
            }
        }

        public ICommand OpenReleaseNoteCommand => new JaldeMex.SoftwareUpdate.RelayCommand(OpenReleaseNote);

        private void OpenReleaseNote()
        {
            // Visibility is changed only when opening succeeds; on failure the info stays as it
            // was.
            if (JaldeMex.SoftwareUpdate.ViewModels.TabUpdates.UpdatesAvailableViewModel.TryOpenReleaseNote())
            {
                this.UserInfoVisibility = Visibility.Collapsed;
            }
        }
    }
}
