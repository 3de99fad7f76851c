using System.Windows;

namespace Presentation
{
    /// <summary>
    /// Modal dialog with a header, a detail text and up to two buttons.
    /// </summary>
    public sealed partial class MessageDialog : System.Windows.Window
    {
        public MessageDialog()
        {
                this.InitializeComponent();
                this.headerTextBlock.Visibility = System.Windows.Visibility.Collapsed;
                this.detailTextBlock.Visibility = System.Windows.Visibility.Collapsed;
                this.primaryButton.Visibility = System.Windows.Visibility.Collapsed;
                this.secondaryButton.Visibility = System.Windows.Visibility.Collapsed;
        }

        private bool result;

        /// <summary>
        /// Gets or sets the result of the dialog
        /// </summary>
        private bool Result
        {
            get
            {
                return this.result;
            }

            set
            {
                this.result = value;
                this.DialogResult = this.Result;
            }
        }

        private string headerText;

        /// <summary>
        /// Gets or sets the header text
        /// </summary>
        private string HeaderText
        {
            get
            {
                return this.headerText;
            }

            set
            {
                this.headerText = value;

                if (!System.String.IsNullOrEmpty(this.headerText)) // If there is a string
                {
                    this.headerTextBlock.Visibility = System.Windows.Visibility.Visible; // diplay the textbox
                    this.headerTextBlock.Text = this.HeaderText; // give the string to the box
                }
            }
        }

        private string detailText;

        /// <summary>
        /// Gets or sets the detail text
        /// </summary>
        private string DetailText
        {
            get
            {
                return this.detailText;
            }

            set
            {
                this.detailText = value;

                if (!System.String.IsNullOrEmpty(this.detailText)) // If there is a string
                {
                    this.detailTextBlock.Visibility = System.Windows.Visibility.Visible; // diplay the textbox
                    this.detailTextBlock.Text = this.DetailText; // give the string to the box
                }
            }
        }

        private string primaryButtonText;

        /// <summary>
        /// Gets or sets the primary button text
        /// </summary>
        private string PrimaryButtonText
        {
            get
            {
                return this.primaryButtonText;
            }

            set
            {
                this.primaryButtonText = value;

                if (!System.String.IsNullOrEmpty(this.primaryButtonText)) // If there is a string
                {
                    this.primaryButton.Visibility = System.Windows.Visibility.Visible; // diplay the button
                    this.primaryButton.Content = this.PrimaryButtonText; // give the string to the button
                }
            }
        }

        private string secondaryButtonText;

        /// <summary>
        /// Gets or sets the secondary button text
        /// </summary>
        private string SecondaryButtonText
        {
            get
            {
                return this.secondaryButtonText;
            }

            set
            {
                this.secondaryButtonText = value;

                if (!System.String.IsNullOrEmpty(this.secondaryButtonText)) // If there is a string
                {
                    this.secondaryButton.Visibility = System.Windows.Visibility.Visible; // diplay the button
                    this.secondaryButton.Content = this.SecondaryButtonText; // give the string to the button
                }
            }
        }

        /// <summary>
        /// Shows the info dialog
        /// </summary>
        /// <returns>
        /// true when the primary button was clicked
        /// </returns>
        public static bool ShowInfoDialog()
        {
            MessageDialog dialog = new MessageDialog { Owner = JaldeMex.SoftwareUpdate.MainWindow.Instance };
            dialog.HeaderText = ResourceStrings.LocalizedMessage220();
            dialog.DetailText = System.String.Format(ResourceStrings.LocalizedMessage221(), ResourceStrings.LocalizedMessage062);
            dialog.PrimaryButtonText = ResourceStrings.LocalizedMessage045();
            dialog.SecondaryButtonText = ResourceStrings.LocalizedMessage023;
            dialog.ShowDialog();
            return dialog.Result;
        }

        /// <summary>
        /// Shows the confirmation dialog
        /// </summary>
        /// <returns>
        /// true when the primary button was clicked
        /// </returns>
        public static bool ShowConfirmDialog()
        {
            MessageDialog dialog = new MessageDialog { Owner = JaldeMex.SoftwareUpdate.MainWindow.Instance };
             dialog.HeaderText = ResourceStrings.LocalizedMessage219();
             dialog.DetailText = ResourceStrings.LocalizedMessage218();
             dialog.PrimaryButtonText = ResourceStrings.LocalizedMessage071;
             dialog.SecondaryButtonText = ResourceStrings.LocalizedMessage038;
             dialog.ShowDialog();
            return dialog.Result;
        }

        /// <summary>
        ///  Shows the warning dialog
        /// </summary>
        /// <returns>
        /// true when the primary button was clicked
        /// </returns>
        public static bool ShowWarningDialog()
        {
            MessageDialog dialog = new MessageDialog { Owner = JaldeMex.SoftwareUpdate.MainWindow.Instance };
             dialog.HeaderText = ResourceStrings.LocalizedMessage163();
             dialog.DetailText = ResourceStrings.LocalizedMessage164() + App.Strings.StringTable.GetString184() + ResourceStrings.LocalizedMessage141 + App.Strings.StringTable.GetString184() + ResourceStrings.LocalizedMessage166;
             dialog.PrimaryButtonText = ResourceStrings.LocalizedMessage058;
             dialog.SecondaryButtonText = ResourceStrings.LocalizedMessage023;
             dialog.ShowDialog();
            return dialog.Result;
        }

        /// <summary>
        ///  Shows the error dialog
        /// </summary>
        /// <returns>
        /// true when the primary button was clicked
        /// </returns>
        public static bool ShowErrorDialog()
        {
            MessageDialog dialog = new MessageDialog { Owner = JaldeMex.SoftwareUpdate.MainWindow.Instance };
             dialog.HeaderText = ResourceStrings.LocalizedMessage180();
             dialog.DetailText = ResourceStrings.LocalizedMessage181();
             dialog.PrimaryButtonText = ResourceStrings.LocalizedMessage071;
             dialog.SecondaryButtonText = ResourceStrings.LocalizedMessage038;
             dialog.ShowDialog();
            return dialog.Result;
        }

        /// <summary>
        /// Handles the secondary button click
        /// </summary>
        /// <param name="sender"> Element sender </param>
        /// <param name="e"> Event argument </param>
        private void OnSecondaryButtonClick(object sender, RoutedEventArgs e)
        {
            this.Result = false;
           this.Close();
        }

        /// <summary>
        /// Handles the primary button click
        /// </summary>
        /// <param name="sender"> Element sender </param>
        /// <param name="e"> Event argument </param>
        private void OnPrimaryButtonClick(object sender, RoutedEventArgs e)
        {
            this.Result = true;
            this.Close();
        }
    }
}
