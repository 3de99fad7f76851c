/*
 * Listens to the update manager's progress event and turns each report into a product label, a
 * percentage and a step text. The view learns of changes through three property notifications
 * raised at the end of each report.
 */
using System.Globalization;
using App.Strings;

namespace Presentation
{
    /// <summary>
    /// View model reporting the progress of the check for updates.
    /// </summary>
    public sealed class UpdateProgressViewModel : NotifyBase
    {
        private string _currentProduct;
        private int _progress;
        private string _currentStep;

        public UpdateProgressViewModel()
        {
            // Subscribes at construction; nothing here unsubscribes.
            JaldeMex.SoftwareUpdate.UpdateManager.ProgressCheckForUpdates += UpdateManager_ProgressCheckForUpdatesEventHandler;
        }

        public string CurrentProduct
        {
            get => _currentProduct;
            // The private setters raise no notification; the handler raises the notifications
            // itself after all values are set.
            private set => _currentProduct = value;
        }

        public int Progress
        {
            get => _progress;
            private set => _progress = value;
        }

        public string CurrentStep
        {
            get => _currentStep;
            private set => _currentStep = value;
        }

        private void UpdateManager_ProgressCheckForUpdatesEventHandler(object sender, JaldeMex.SoftwareUpdate.ProgressCheckForUpdatesEventArgs e)
        {
            this.CurrentProduct = e.ProductDisplayName + StringTable.GetString562() + e.ProductVersion;
            // With a total of zero, Progress and CurrentStep keep their previous values, while
            // CurrentProduct still changes.
            if (e.TotalNumberOfProducts > 0)
            {
                // The current product number is zero-based. For product 2 of 5, (2 / 5) × 100
                // gives 40, and the cast truncates any fraction.
                this.Progress = (int)((double)e.CurrentProductNumber / e.TotalNumberOfProducts * 100);
                // Adds one for display, so the same report shows 3, the separator, then 5.
                this.CurrentStep = (e.CurrentProductNumber + 1).ToString(CultureInfo.InvariantCulture) + StringTable.GetString662() + e.TotalNumberOfProducts.ToString(CultureInfo.InvariantCulture);
            }
            
            // Raised even when the total was zero, so the view always refreshes.
            this.RaisePropertyChanged(StringTable.GetString563());
            this.RaisePropertyChanged(StringTable.GetString663());
            this.RaisePropertyChanged(StringTable.GetString564());
        }
    }
}
