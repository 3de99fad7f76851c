using System.Windows.Controls;

namespace Presentation
{
    /// <summary>
    /// Interaction logic for the blank page view.
    /// </summary>
    public sealed partial class BlankPageView : UserControl
    {
        public BlankPageView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fills the summary with PopupManager's critical, recommended and optional lists
        /// (already sorted by the given kinds).
        /// </summary>
        /// <returns>true when there is something to show</returns>
        public bool ApplyInformKinds(JaldeMex.SoftwareUpdate.InformOnUpdateKind informOnUpdateKind)
        {
            var popupManager = PopupManager.GetInstance();
            this.criticalList.ItemsSource = popupManager.GetCriticalUpdates();
            this.recommendedList.ItemsSource = popupManager.GetRecommendedUpdates();
            this.optionalList.ItemsSource = popupManager.GetOptionalUpdates();
            this.criticalPanel.Visibility = popupManager.GetCriticalUpdates().Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            this.recommendedPanel.Visibility = popupManager.GetRecommendedUpdates().Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            this.optionalPanel.Visibility = popupManager.GetOptionalUpdates().Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            return informOnUpdateKind != JaldeMex.SoftwareUpdate.InformOnUpdateKind.None && popupManager.GetCurrentUpdates() != null && popupManager.GetCurrentUpdates().Count > 0;
        }
    }
}
