using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using JaldeMex.SesuBrick.DAD;
using JaldeMex.SoftwareUpdate;
using JaldeMex.SoftwareUpdate.ViewModels.TabHiddenUpdates;
using JaldeMex.SoftwareUpdate.ViewModels.TabUpdates;

public sealed class HiddenUpdateViewModel : NotifyBase
{
    #region Delegates and events

    private bool _isChecked;
    private event EventHandler Changed;
    private ObservableCollection<ISesuUpdate> _hiddenUpdateInfo;

    #endregion Delegates and events

    #region Construct

    public HiddenUpdateViewModel()
    {
        HiddenUpdateInfo = new ObservableCollection<ISesuUpdate>();
    }

    public HiddenUpdateViewModel(ISesuUpdate notification)
    {
        HiddenUpdateInfo = new ObservableCollection<ISesuUpdate>
        {
            notification
        };
    }

    #endregion

    #region Properties
    public bool IsChecked
    {
        get => _isChecked;
        set
        {
            _isChecked = value;
            RaisePropertyChanged(nameof(IsChecked));
            
            TabHiddenUpdatesViewModel.TabHiddenUpdatesInstance.SelectAllIsChecked =
                TabHiddenUpdatesViewModel.TabHiddenUpdatesInstance.AllButtonsChecked();
            OnChanged();
        }
    }

    public void AddChangedListener(EventHandler handler)
    {
        Changed += handler;
    }

    public void RemoveChangedListener(EventHandler handler)
    {
        Changed -= handler;
    }

    private void OnChanged()
    {
        Changed?.Invoke(this, EventArgs.Empty);
    }

    public ObservableCollection<ISesuUpdate> HiddenUpdateInfo
    {
        get => _hiddenUpdateInfo;
        private set => _hiddenUpdateInfo = value;
    }

    #endregion

    #region RelayCommands
    public ICommand UnhideUpdate => new RelayCommand(() =>
    {
        UpdateManagerPersistent.SetHiddenState(HiddenUpdateInfo[0], false);
        UpdateManager.PrepareFetchedUpdatesForUse();
        if (TabUpdatesViewModel.TabUpdatesInstance is not null)
        {
            //Trigger update of data binding to datagrid, if datagrid is accessible
            TabUpdatesViewModel.TabUpdatesInstance.UpdateUpdates();
            TabHiddenUpdatesViewModel.TabHiddenUpdatesInstance.UpdateUi();
        }
    });
    #endregion

}
