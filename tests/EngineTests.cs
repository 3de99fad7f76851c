using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JaldeMex.SesuBrick;
using JaldeMex.SesuBrick.DAD;
using JaldeMex.SoftwareUpdate;
using Xunit;

/// <summary>
/// The update engine against a feed folder and a state folder of its own; the registry values it touched are deleted.
/// </summary>
public sealed class EngineTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "EngineTests-" + Guid.NewGuid().ToString("N"));
    private readonly Periods periods = new Periods();
    private readonly string stateDirectory = UpdateManagerPersistent.StateDirectory;

    public EngineTests()
    {
        Directory.CreateDirectory(Path.Combine(folder, "feed"));
        new UpdateSourceSetting().SettingsValue = Path.Combine(folder, "feed");
        UpdateManagerPersistent.StateDirectory = Path.Combine(folder, "state");
        UpdateManagerPersistent.Load();
        UpdateManager.NotificationSettings = periods;
        UpdateManager.ResetLastSuccessfulCheckForUpdatesEndTime();
    }

    public void Dispose()
    {
        new UpdateSourceSetting().DeleteSettingInRegistry();
        new LastUpdateSetting().DeleteSettingInRegistry();
        UpdateManagerPersistent.GetMaxImplicitDownloadSizeCallback = null;
        UpdateManagerPersistent.StateDirectory = stateDirectory;
        UpdateManagerPersistent.Load();
        Directory.Delete(folder, true);
    }

    [Fact]
    public void Check_FillsAvailableUpdatesAndReportsEachProduct()
    {
        WriteFeed(Product("A", Update("A-1", "Important"), Update("A-2", "Optional")), Product("B", Update("B-1", "Recommended")));
        var progress = new List<string>();
        EventHandler<ProgressCheckForUpdatesEventArgs> onProgress = (s, e) => progress.Add(e.CurrentProductNumber + "/" + e.TotalNumberOfProducts + " " + e.ProductDisplayName);
        UpdateManager.ProgressCheckForUpdates += onProgress;
        try
        {
            Assert.Equal(CheckForUpdatesResult.DoneSuccessfully, UpdateManager.CheckForUpdates());
        }
        finally
        {
            UpdateManager.ProgressCheckForUpdates -= onProgress;
        }

        Assert.Equal(new[] { "0/2 A Suite", "1/2 B Suite" }, progress);
        Assert.Equal(new[] { "A-1", "A-2", "B-1" }, Ids(UpdateManager.AvailableUpdates));
        Assert.Empty(UpdateManager.HiddenUpdates);
        Assert.True(UpdateManager.HasCriticalUpdates);
        Assert.True(UpdateManagerPersistent.IsNew(UpdateManager.AvailableUpdates[0]));
        Assert.True(DateTime.Now - UpdateManager.LastSuccessfulCheckForUpdatesEndTime < TimeSpan.FromMinutes(1));
    }

    [Fact]
    public void HiddenUpdate_StaysHiddenAfterANewCheckAndAfterReloadingTheState()
    {
        WriteFeed(Product("A", Update("A-1", "Important"), Update("A-2", "Optional")));
        UpdateManager.CheckForUpdates();
        UpdateManagerPersistent.SetHiddenState(UpdateManager.AvailableUpdates[1], true);
        UpdateManager.PrepareFetchedUpdatesForUse();
        Assert.Equal(new[] { "A-2" }, Ids(UpdateManager.HiddenUpdates));

        UpdateManager.CheckForUpdates();
        Assert.Equal(new[] { "A-2" }, Ids(UpdateManager.HiddenUpdates));

        Assert.True(UpdateManagerPersistent.Load());
        UpdateManager.CheckForUpdates();
        Assert.Equal(new[] { "A-1" }, Ids(UpdateManager.AvailableUpdates));
        Assert.Equal(new[] { "A-2" }, Ids(UpdateManager.HiddenUpdates));
    }

    [Fact]
    public void UnreadableFeed_FailsWithItsReasonAndRaisesTheFailureCounterUntilASuccess()
    {
        File.WriteAllText(Path.Combine(folder, "feed", "updates.xml"), "no xml");

        Assert.Equal(CheckForUpdatesResult.NotDoneFailed, UpdateManager.CheckForUpdates());
        Assert.Equal(CheckForUpdatesResult.NotDoneFailed, UpdateManager.CheckForUpdates());

        Assert.Contains("not valid XML", UpdateManager.LastCheckForUpdatesError);
        Assert.Equal(2, UpdateManagerPersistent.CheckForUpdatesFailedCounter);
        Assert.True(DateTime.Now - UpdateManagerPersistent.CheckForUpdatesFailedLastIncreased < TimeSpan.FromMinutes(1));
        WriteFeed(Product("A", Update("A-1", "Important")));
        Assert.Equal(CheckForUpdatesResult.DoneSuccessfully, UpdateManager.CheckForUpdates());
        Assert.Equal(0, UpdateManagerPersistent.CheckForUpdatesFailedCounter);
    }

    [Fact]
    public void Reminders_OnlyOfWhatThePopupShows_OncePerPeriodOfTheirKind_ThenAsSeenUpdates()
    {
        periods.NewCriticalUpdatePeriod = TimeSpan.FromDays(1);
        periods.AvailableCriticalUpdatePeriod = TimeSpan.FromDays(3);
        periods.NewNormalUpdatePeriod = TimeSpan.Zero;
        WriteFeed(Product("A", Update("A-1", "Important"), Update("A-2", "Important"), Update("A-3", "Optional")));
        UpdateManager.CheckForUpdates();
        var told = new List<InformOnUpdateKind>();
        var now = DateTime.Now;

        // nothing downloaded or forced: the popup would show nothing, so nothing is told or stamped
        UpdateManager.RemindUser(now, told.Add);
        Assert.Empty(told);
        Assert.Equal(default(DateTime), UpdateManagerPersistent.LastInfoOnNewCriticalUpdates);

        var installer = Path.Combine(folder, "installer.exe");
        File.WriteAllText(installer, "installer");
        foreach (var update in UpdateManager.AvailableUpdates.Where(update => update.Id != "A-2"))
        {
            UpdateManagerPersistent.SetDownloadProgress(update, installer, 100, 9, false);
        }
        UpdateManager.RemindUser(now, told.Add);
        UpdateManager.RemindUser(now.AddHours(23), told.Add);
        UpdateManager.RemindUser(now.AddDays(1), told.Add);
        UpdateManager.RemindUser(now.AddDays(3), told.Add);

        Assert.Equal(new[] { InformOnUpdateKind.NewCritical, InformOnUpdateKind.AvailableCritical }, told.ToArray());
        Assert.Equal(new[] { false, true, true }, UpdateManager.AvailableUpdates.Select(UpdateManagerPersistent.IsNew));
    }

    [Fact]
    public void ImplicitDownload_RefusedBySizeErrorCountAndUserCancel()
    {
        UpdateManagerPersistent.GetMaxImplicitDownloadSizeCallback = () => 100;
        var update = NewUpdate("S-1", 100);
        Assert.True(UpdateManagerPersistent.IsAllowedForImplicitDownload(update));
        Assert.False(UpdateManagerPersistent.IsAllowedForImplicitDownload(NewUpdate("S-2", 101)));

        UpdateManagerPersistent.AddImplicitDownloadError(update);
        UpdateManagerPersistent.AddImplicitDownloadError(update);
        Assert.True(UpdateManagerPersistent.IsAllowedForImplicitDownload(update));
        UpdateManagerPersistent.AddImplicitDownloadError(update);
        Assert.False(UpdateManagerPersistent.IsAllowedForImplicitDownload(update));

        UpdateManagerPersistent.ResetAllImplicitDownloadErrors();
        UpdateManagerPersistent.MarkDownloadAsCancelledOrPausedByUser(update);
        Assert.False(UpdateManagerPersistent.IsAllowedForImplicitDownload(update));
    }

    [Fact]
    public void Statistics_CountDueCyclicChecksAndAreHandedOnWhenTheLastUploadIsADayOld()
    {
        WriteFeed(Product("A", Update("A-1", "Important"), Update("A-2", "Optional")));
        UpdateManager.CheckForUpdates();
        UpdateManagerPersistent.SetHiddenState(UpdateManager.AvailableUpdates[1], true);
        var raised = new List<StatisticReadyToUploadEventArgs>();
        EventHandler<StatisticReadyToUploadEventArgs> onReady = (s, e) => raised.Add(e);
        UpdateManagerStatistic.StatisticReadyToUpload += onReady;
        try
        {
            UpdateManager.ResetLastSuccessfulCheckForUpdatesEndTime();
            UpdateManager.CheckForUpdatesIfDue(DateTime.Now);
            UpdateManager.CheckForUpdatesIfDue(DateTime.Now);
            Assert.Equal(1, UpdateManagerStatistic.GetNumCyclicChecksTotal());
            Assert.Empty(raised);

            UpdateManagerStatistic.SetBackLastStatisticUpload();
            File.Delete(Path.Combine(folder, "feed", "updates.xml"));
            UpdateManager.ResetLastSuccessfulCheckForUpdatesEndTime();
            UpdateManager.CheckForUpdatesIfDue(DateTime.Now);
            UpdateManager.CheckForUpdatesIfDue(DateTime.Now.AddHours(1));
        }
        finally
        {
            UpdateManagerStatistic.StatisticReadyToUpload -= onReady;
        }

        var statistic = Assert.Single(raised);
        Assert.Equal(2, statistic.NumCyclicChecksTotal);
        Assert.Equal(1, statistic.NumCyclicChecksFailed);
        Assert.Equal(new[] { "A-2" }, statistic.HiddenUpdateIds);
        Assert.Equal(1, UpdateManagerStatistic.GetNumCyclicChecksTotal());
    }

    [Fact]
    public void UnreadableStateFile_IsTheCollectionErrorAndIsLeftForTheFix()
    {
        var stateFile = Path.Combine(folder, "state", "UpdateManagerState.xml");
        Directory.CreateDirectory(Path.GetDirectoryName(stateFile));
        File.WriteAllText(stateFile, "<broken");
        WriteFeed(Product("A", Update("A-1", "Important")));

        Assert.False(UpdateManagerPersistent.Load());
        Assert.Equal(CheckForUpdatesResult.NotDoneFailed, UpdateManager.CheckForUpdates());

        Assert.True(UpdateManagerPersistent.HasCollectionError);
        Assert.Contains(stateFile, UpdateManager.LastCheckForUpdatesError);
        Assert.Equal("<broken", File.ReadAllText(stateFile));
    }

    private void WriteFeed(params string[] products)
    {
        File.WriteAllText(Path.Combine(folder, "feed", "updates.xml"), "<feed>" + string.Concat(products) + "</feed>");
    }

    private static string Product(string name, params string[] updates)
    {
        return "<product name='" + name + "' displayName='" + name + " Suite' version='1.0'>" + string.Concat(updates) + "</product>";
    }

    private static string Update(string id, string severity)
    {
        return "<update id='" + id + "' title='" + id + "' severity='" + severity + "' availabilityDate='2026-01-01' downloadSize='10' downloadAddress='" + id + ".exe' additionalInfo='http://localhost/" + id + "' />";
    }

    private static ISesuUpdate NewUpdate(string id, long size)
    {
        return new MultiPlatformUpdate(id, id, SeverityType.Important, UpdateType.Normal, DateTime.Today, size, "A", "1.0", "A Suite", id + ".exe", new Uri("http://localhost/" + id));
    }

    private static string[] Ids(IEnumerable<ISesuUpdate> updates)
    {
        return updates.Select(update => update.Id).ToArray();
    }

    private sealed class Periods : INotificationSettings
    {
        public TimeSpan SleepPeriod => TimeSpan.FromHours(1);

        public TimeSpan MaxTimeToNextCheckForUpdates => TimeSpan.FromDays(7);

        public TimeSpan NewCriticalUpdatePeriod { get; set; } = TimeSpan.FromDays(1);

        public TimeSpan AvailableCriticalUpdatePeriod { get; set; } = TimeSpan.FromDays(7);

        public TimeSpan NewNormalUpdatePeriod { get; set; } = TimeSpan.FromDays(7);

        public event EventHandler SettingsChanged { add { } remove { } }
    }
}
