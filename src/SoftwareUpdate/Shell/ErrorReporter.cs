using System;
using System.Windows;
using Serilog;

namespace Presentation
{
    /// <summary>
    /// Tells the user about errors in message boxes and logs them.
    /// </summary>
    public static class ErrorReporter
    {
        public static void ShowWarningMessageDialog(string message)
        {
            Log.Warning(message);
            MessageBox.Show(message, ResourceStrings.LocalizedMessage062, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        public static void ShowWarningMessageDialog(Exception exception, string target)
        {
            Log.Warning(exception, "Unable to open " + target);
            MessageBox.Show(target + Environment.NewLine + exception.Message, ResourceStrings.LocalizedMessage062, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        public static void ShowErrorMessageDialog(string message)
        {
            Log.Error(message);
            MessageBox.Show(message, ResourceStrings.LocalizedMessage062, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public static void ShowErrorMessageDialogInDebugInfo(string message)
        {
            Log.Error("Debug info: " + message);
            MessageBox.Show("Debug info:" + Environment.NewLine + message, ResourceStrings.LocalizedMessage062, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public static void ReportException(Exception exception, string target)
        {
            Log.Error(exception, "Error while opening " + target);
            MessageBox.Show(target + Environment.NewLine + exception.Message, ResourceStrings.LocalizedMessage062, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
