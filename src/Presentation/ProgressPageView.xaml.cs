using System.Windows.Controls;

namespace Presentation
{
    /// <summary>
    /// Interaction logic for the progress page view.
    /// </summary>
    public sealed partial class ProgressPageView : UserControl
    {
        public ProgressPageView()
        {
            // Loads the XAML markup. It must run before any named element is used.
            this.InitializeComponent();
        }
    }
}
