using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using App.Strings;
using Presentation;
using Serilog;

namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    /// The program's start and end: logging, language, speedup mode, the main window,
    /// data collection and usage tracking.
    /// </summary>
    public partial class App : Application
    {
        private DataCollector dataCollector;

        private void OnStartup(object sender, StartupEventArgs e)
        {
            var logFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), StringTable.GetString755(), StringTable.GetString756(), StringTable.GetString757());
            Log.Logger = new LoggerConfiguration()
                .MinimumLevel.Debug()
                .WriteTo.File(Path.Combine(logFolder, "SoftwareUpdate.log"), rollingInterval: RollingInterval.Day, retainedFileCountLimit: 7)
                .CreateLogger();
            Log.Information("Starting " + Global.GetSesuVersionForProfileUpload() + " with arguments: " + string.Join(" ", e.Args));
            DispatcherUnhandledException += (_, args) => Log.Fatal(args.Exception, "Unhandled exception");

            Global.SetSesuCyclesInSpeedupMode(e.Args.Contains(StringTable.GetString157()));
            ApplyStoredLanguage();

            var mainWindow = new MainWindow();
            MainWindow = mainWindow;
            mainWindow.ShowWindow(true, true);

            var dataCollectionThread = new Thread(SendProfileData) { IsBackground = true, Name = "DataCollection" };
            dataCollectionThread.Start();

            try
            {
                ProductUsageTracker.TrackProductUsage();
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Product usage tracking failed");
            }
        }

        /// <summary>
        /// Uses the language kept by LanguageSetting for the texts and the UI thread.
        /// </summary>
        internal static void ApplyStoredLanguage()
        {
            var culture = new LanguageSetting().Language;
            ResourceStrings.SetCulture(culture);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            Log.Information("Language: " + culture.Name);
        }

        private void SendProfileData()
        {
            try
            {
                dataCollector = new DataCollector();
                dataCollector.SendProfileDataAndMonitorRuntimeQueue();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Data collection stopped");
            }
        }

        private void OnExit(object sender, ExitEventArgs e)
        {
            dataCollector?.StopRuntimeQueueMonitor();
            UpdateManager.StopCyclicTimer();
            UpdateManagerPersistent.Save();
            Log.Information("Exit");
            Log.CloseAndFlush();
        }
    }
}
