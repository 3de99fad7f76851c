using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using App.Strings;

namespace Presentation
{
    /// <summary>
    /// Window that slides in at the bottom right corner of the work area.
    /// </summary>
    public sealed partial class SlideInNotificationWindow : Window
    {
        public SlideInNotificationWindow()
        {
            this.InitializeComponent();
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            DragMove();
        }

        /// <summary>
        /// OnBadgeLoaded: set badget at a suitable location
        /// </summary>
        private void OnBadgeLoaded(object sender, RoutedEventArgs e)
        {
            this.Left = SystemParameters.WorkArea.Width - this.Width;
            this.Top = SystemParameters.WorkArea.Height - this.Height - 15d;

            PopupViewModel.GetInstance().FrameContentStartMargin = new Thickness(this.Width, 0d, 0d, 0d);

            Storyboard slideIn = this.ContentHost.FindResource(StringTable.GetString526()) as Storyboard;
            Storyboard.SetTarget(slideIn, this.ContentHost);
            slideIn.Begin();
        }
    }
}
