using System.Collections.ObjectModel;
using JaldeMex.SoftwareUpdate.ViewModels.TabUpdates;

public sealed class UpdateFilterViewModel : NotifyBase
{
    public string Category { get; set; }

    public ObservableCollection<FilterItem> CategoryItems { get; set; } = new ObservableCollection<FilterItem>();
}
