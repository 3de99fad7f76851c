using System.Windows.Controls;

namespace Presentation
{
    /// <summary>
    /// Interaction logic for the settings page view.
    /// </summary>
    public sealed partial class SettingsPageView : UserControl
    {
        public SettingsPageView()
        {
            // Loads the XAML markup. It must run before any named element is used.
            this.InitializeComponent();
        }
    }
}
