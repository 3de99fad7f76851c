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
    }
}
