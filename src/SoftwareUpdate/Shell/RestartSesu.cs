using System.Diagnostics;
using System.Reflection;
using System.Windows;
using Serilog;

namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    /// Restarts the program.
    /// </summary>
    public static class RestartSesu
    {
        /// <summary>
        /// Starts the program again with the given arguments and ends this one.
        /// </summary>
        public static void RestartSesuWithArguments(string arguments)
        {
            Log.Information("Restarting with arguments: " + arguments);
            Process.Start(Assembly.GetExecutingAssembly().Location, arguments);
            if (MainWindow.Instance != null)
            {
                MainWindow.Instance.SesuExit();
            }
            else
            {
                Application.Current?.Shutdown(0);
            }
        }
    }
}
