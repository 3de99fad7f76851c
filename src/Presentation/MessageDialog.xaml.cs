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

        private bool mFlag;

        /// <summary>
        /// Gets or sets the result of the dialog
        /// </summary>
        private bool Flag
        {
            get
            {
                return this.mFlag;
            }

            set
            {
                this.mFlag = value;
                this.DialogResult = this.Flag;
            }
        }

        private string Line1V;

        /// <summary>
        /// Gets or sets the header text
        /// </summary>
        private string Line1
        {
            get
            {
                return this.Line1V;
            }

            set
            {
                this.Line1V = value;

                if (!System.String.IsNullOrEmpty(this.Line1V)) // If there is a string
                {
                    this.headerTextBlock.Visibility = System.Windows.Visibility.Visible; // diplay the textbox
                    this.headerTextBlock.Text = this.Line1; // give the string to the box
                }
            }
        }

        private string Line2V;

        /// <summary>
        /// Gets or sets the detail text
        /// </summary>
        private string Line2
        {
            get
            {
                return this.Line2V;
            }

            set
            {
                this.Line2V = value;

                if (!System.String.IsNullOrEmpty(this.Line2V)) // If there is a string
                {
                    this.detailTextBlock.Visibility = System.Windows.Visibility.Visible; // diplay the textbox
                    this.detailTextBlock.Text = this.Line2; // give the string to the box
                }
            }
        }

        private string Btn1V;

        /// <summary>
        /// Gets or sets the primary button text
        /// </summary>
        private string Btn1
        {
            get
            {
                return this.Btn1V;
            }

            set
            {
                this.Btn1V = value;

                if (!System.String.IsNullOrEmpty(this.Btn1V)) // If there is a string
                {
                    this.primaryButton.Visibility = System.Windows.Visibility.Visible; // diplay the button
                    this.primaryButton.Content = this.Btn1; // give the string to the button
                }
            }
        }

        private string Btn2V;

        /// <summary>
        /// Gets or sets the secondary button text
        /// </summary>
        private string Btn2
        {
            get
            {
                return this.Btn2V;
            }

            set
            {
                this.Btn2V = value;

                if (!System.String.IsNullOrEmpty(this.Btn2V)) // If there is a string
                {
                    this.secondaryButton.Visibility = System.Windows.Visibility.Visible; // diplay the button
                    this.secondaryButton.Content = this.Btn2; // give the string to the button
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
            MessageDialog Confirm = new MessageDialog { Owner = JaldeMex.SoftwareUpdate.MainWindow.Instance };
            Confirm.Line1 = ResourceStrings.LocalizedMessage220();
            Confirm.Line2 = System.String.Format(ResourceStrings.LocalizedMessage221(), ResourceStrings.LocalizedMessage062);
            Confirm.Btn1 = ResourceStrings.LocalizedMessage045();
            Confirm.Btn2 = ResourceStrings.LocalizedMessage023;
            Confirm.ShowDialog();
            return Confirm.Flag;
        }

        /// <summary>
        /// Shows the confirmation dialog
        /// </summary>
        /// <returns>
        /// true when the primary button was clicked
        /// </returns>
        public static bool ShowConfirmDialog()
        {
            MessageDialog Confirm = new MessageDialog { Owner = JaldeMex.SoftwareUpdate.MainWindow.Instance };
             Confirm.Line1 = ResourceStrings.LocalizedMessage219();
             Confirm.Line2 = ResourceStrings.LocalizedMessage218();
             Confirm.Btn1 = ResourceStrings.LocalizedMessage071;
             Confirm.Btn2 = ResourceStrings.LocalizedMessage038;
             Confirm.ShowDialog();
            return Confirm.Flag;
        }

        /// <summary>
        ///  Shows the warning dialog
        /// </summary>
        /// <returns>
        /// true when the primary button was clicked
        /// </returns>
        public static bool ShowWarningDialog()
        {
            MessageDialog Confirm = new MessageDialog { Owner = JaldeMex.SoftwareUpdate.MainWindow.Instance };
             Confirm.Line1 = ResourceStrings.LocalizedMessage163();
             Confirm.Line2 = ResourceStrings.LocalizedMessage164() + App.Strings.StringTable.GetString184() + ResourceStrings.LocalizedMessage141 + App.Strings.StringTable.GetString184() + ResourceStrings.LocalizedMessage166;
             Confirm.Btn1 = ResourceStrings.LocalizedMessage058;
             Confirm.Btn2 = ResourceStrings.LocalizedMessage023;
             Confirm.ShowDialog();
            return Confirm.Flag;
        }

        /// <summary>
        ///  Shows the error dialog
        /// </summary>
        /// <returns>
        /// true when the primary button was clicked
        /// </returns>
        public static bool ShowErrorDialog()
        {
            MessageDialog Confirm = new MessageDialog { Owner = JaldeMex.SoftwareUpdate.MainWindow.Instance };
             Confirm.Line1 = ResourceStrings.LocalizedMessage180();
             Confirm.Line2 = ResourceStrings.LocalizedMessage181();
             Confirm.Btn1 = ResourceStrings.LocalizedMessage071;
             Confirm.Btn2 = ResourceStrings.LocalizedMessage038;
             Confirm.ShowDialog();
            return Confirm.Flag;
        }

        /// <summary>
        /// Handles the secondary button click
        /// </summary>
        /// <param name="sender"> Element sender </param>
        /// <param name="e"> Event argument </param>
        private void OnSecondaryButtonClick(object sender, RoutedEventArgs e)
        {
            this.Flag = false;
           this.Close();
        }

        /// <summary>
        /// Handles the primary button click
        /// </summary>
        /// <param name="sender"> Element sender </param>
        /// <param name="e"> Event argument </param>
        private void OnPrimaryButtonClick(object sender, RoutedEventArgs e)
        {
            this.Flag = true;
            this.Close();
        }
    }
}
