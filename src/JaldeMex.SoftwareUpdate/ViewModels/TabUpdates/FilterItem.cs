namespace JaldeMex.SoftwareUpdate.ViewModels.TabUpdates
{
    /// <summary>
    /// One entry of the updates tab's filter (a severity or a product); unchecked entries hide their updates.
    /// </summary>
    public class FilterItem : NotifyBase
    {
        private bool _isChecked = true;

        public string DisplayName { get; set; }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                RaisePropertyChanged(nameof(IsChecked));
            }
        }
    }
}
