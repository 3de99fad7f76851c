using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using JaldeMex.SoftwareUpdate.ViewModels.TabUpdates;

namespace JaldeMex.SoftwareUpdate.ViewModels.TabHiddenUpdates
{
    /// <summary>
    /// View model of the hidden updates tab: the hidden updates, select all, unhide.
    /// </summary>
    public sealed class TabHiddenUpdatesViewModel : NotifyBase
    {
        private bool _selectAllIsChecked;
        private ObservableCollection<HiddenUpdateViewModel> _hiddenUpdates = new ObservableCollection<HiddenUpdateViewModel>();

        public TabHiddenUpdatesViewModel()
        {
            TabHiddenUpdatesInstance = this;
        }

        /// <summary>
        /// The hidden updates tab's view model; null until the main window has made it.
        /// </summary>
        public static TabHiddenUpdatesViewModel TabHiddenUpdatesInstance { get; private set; }

        public ObservableCollection<HiddenUpdateViewModel> HiddenUpdates => _hiddenUpdates;

        /// <summary>
        /// The select-all box: checking or unchecking it checks or unchecks every hidden update.
        /// </summary>
        public bool SelectAllIsChecked
        {
            get { return _selectAllIsChecked; }
            set
            {
                _selectAllIsChecked = value;
                if (value != AllButtonsChecked())
                {
                    foreach (var hiddenUpdate in _hiddenUpdates)
                    {
                        hiddenUpdate.IsChecked = value;
                    }
                }
                RaisePropertyChanged(nameof(SelectAllIsChecked));
            }
        }

        public bool AllButtonsChecked()
        {
            return _hiddenUpdates.Count > 0 && _hiddenUpdates.All(h => h.IsChecked);
        }

        public bool IsAnyChecked => _hiddenUpdates.Any(h => h.IsChecked);

        public ICommand UnhideSelected => new RelayCommand(UnhideSelectedUpdates, () => IsAnyChecked);

        /// <summary>
        /// Rebuilds the list from the update manager's hidden updates.
        /// </summary>
        public void UpdateUi()
        {
            foreach (var hiddenUpdate in _hiddenUpdates)
            {
                hiddenUpdate.RemoveChangedListener(OnHiddenUpdateChanged);
            }
            var hiddenUpdates = new ObservableCollection<HiddenUpdateViewModel>();
            foreach (var update in UpdateManager.HiddenUpdates)
            {
                var hiddenUpdate = new HiddenUpdateViewModel(update);
                hiddenUpdate.AddChangedListener(OnHiddenUpdateChanged);
                hiddenUpdates.Add(hiddenUpdate);
            }
            _hiddenUpdates = hiddenUpdates;
            _selectAllIsChecked = false;
            RaisePropertyChanged(nameof(HiddenUpdates));
            RaisePropertyChanged(nameof(SelectAllIsChecked));
        }

        private void UnhideSelectedUpdates()
        {
            foreach (var hiddenUpdate in _hiddenUpdates.Where(h => h.IsChecked))
            {
                UpdateManagerPersistent.SetHiddenState(hiddenUpdate.HiddenUpdateInfo[0], false);
            }
            UpdateManager.PrepareFetchedUpdatesForUse();
            TabUpdatesViewModel.TabUpdatesInstance?.UpdateUpdates();
            UpdateUi();
        }

        private void OnHiddenUpdateChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsAnyChecked));
        }
    }
}
