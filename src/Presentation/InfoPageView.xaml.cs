using System.Windows.Controls;

namespace Presentation
{
    /// <summary>
    /// Interaction logic for the info page view.
    /// </summary>
    public sealed partial class InfoPageView : System.Windows.Controls.UserControl
    {
        public InfoPageView()
        {
            // Loads the XAML markup. It must run before any named element is used.
            this.InitializeComponent();
        }
    }
}
