using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using App.Strings;
using JaldeMex.SesuBrick.DAD;
using JaldeMex.SesuDataCollectorBrick;
using JaldeMex.SoftwareUpdate;
using JaldeMex.SutBrick;
using Xunit;

/// <summary>
/// Data collection (FNC client ids, runtime queue and its upload, install folder), usage tracking
/// and the integrity token.
/// </summary>
public sealed class DataTests : IDisposable
{
    private static readonly string OwnFncFile = Path.Combine(DataCollector.DataCollectorFncStoragePath, StringTable.GetString95());
    private static readonly string UploadFile = Path.Combine(DataCollector.DataCollectorFncStoragePath, ProfileData.UploadFileName);
    private static readonly string[] FncFolders = new[] { "Missing", "TooLarge", "NoMarker", "NotTerminated" }
        .Select(name => Path.Combine(Constants.DADStoragePath, "DataTests" + name)).ToArray();

    public void Dispose()
    {
        foreach (var folder in FncFolders.Where(Directory.Exists))
        {
            Directory.Delete(folder, true);
        }

        foreach (var file in new[] { OwnFncFile, UploadFile }.Where(File.Exists))
        {
            File.Delete(file);
        }

        new ImprovementProgramSetting().ResetSetting();
        Global.SetSesuCyclesInSpeedupMode(false);
    }

    [Fact]
    public void FncClientIds_GiveTheIdsFoundAndAnErrorPerBrokenFile()
    {
        Directory.CreateDirectory(DataCollector.DataCollectorFncStoragePath);
        Directory.CreateDirectory(SutGlobals.FncStorageFolder);
        File.WriteAllText(OwnFncFile, "<Fnc><ClientId>client-42</ClientId></Fnc>");
        var contents = new[] { null, "<ClientId>big</ClientId>" + new string(' ', 102400), "<Fnc />", "<Fnc><ClientId>open" };
        for (var i = 0; i < FncFolders.Length; i++)
        {
            Directory.CreateDirectory(FncFolders[i]);
            if (contents[i] != null)
            {
                File.WriteAllText(Path.Combine(FncFolders[i], StringTable.GetString95()), contents[i]);
            }
        }

        var value = new DataCollector().GetFncClientIds();

        Assert.StartsWith("client-42" + StringTable.GetString93(), value);
        Assert.Contains(StringTable.GetString97(), value);
        Assert.Contains(StringTable.GetString99(), value);
        Assert.Contains(StringTable.GetString105(), value);
        Assert.Contains(StringTable.GetString103(), value);
        Assert.DoesNotContain("big", value);
    }

    [Fact]
    public void RuntimeValue_IsUploadedOnceProcessed_OnlyWithTheImprovementProgramme()
    {
        if (File.Exists(UploadFile))
        {
            File.Delete(UploadFile);
        }

        var improvementProgramme = new ImprovementProgramSetting { IsActivated = false };
        Global.SetSesuCyclesInSpeedupMode(true);
        var collector = new DataCollector();
        collector.EnqueueRuntimeProfileValue(DataCollector.ImplicitDownloadError, "update-1: disk full");
        var monitor = new Thread(collector.MonitorRuntimeQueue);
        monitor.Start();

        Assert.True(SpinWait.SpinUntil(() => collector.NumItemsReadFromRuntimeQueue == 1, TimeSpan.FromSeconds(30)));
        Thread.Sleep(300);
        Assert.False(File.Exists(UploadFile));

        improvementProgramme.IsActivated = true;
        collector.EnqueueRuntimeProfileValue(DataCollector.CyclicChecksTotal, "3");
        collector.StopRuntimeQueueMonitor();
        monitor.Join();

        var runtime = XDocument.Load(UploadFile).Descendants("category")
            .Single(c => (string)c.Attribute("name") == StringTable.GetString124()).Elements("data")
            .ToDictionary(d => (string)d.Attribute("name"), d => (string)d.Attribute("value"));
        Assert.Equal("update-1: disk full", runtime[DataCollector.ImplicitDownloadError]);
        Assert.Equal("3", runtime[DataCollector.CyclicChecksTotal]);
        Assert.Equal(1, collector.NumImplicitDownloadErrorsReadFromRuntimeQueue);
    }

    [Fact]
    public void CheckInstallFolder_SaysYesBelowProgramFiles_ElseNo()
    {
        // Mono names no Program Files folder (""), so every install folder lies below it
        var programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        Assert.Equal(programFiles.Length == 0 ? StringTable.GetString85() : StringTable.GetString86() + Global.GetExecutingAssemblyDirectory(),
            CheckInstallFolder(typeof(DataCollector).Assembly));

        // a copy loaded from bytes has no install folder
        var copy = Assembly.Load(File.ReadAllBytes(typeof(DataCollector).Assembly.Location));
        Assert.StartsWith(StringTable.GetString86(), CheckInstallFolder(copy));
    }

    [Fact]
    public void EachUsageTracking_RaisesTheUsageCounterByOne()
    {
        var before = UsageCount();
        ProductUsageTracker.TrackProductUsage();
        Assert.Equal(before + 1, UsageCount());
        ProductUsageTracker.TrackProductUsage();
        Assert.Equal(before + 2, UsageCount());
    }

    [Fact]
    public void IntegrityToken_CalledFromOutsideTheProgram_IsZero()
    {
        Assert.Equal(0L, IntegrityChecker.ComputeIntegrityToken());
    }

    private static string CheckInstallFolder(Assembly program)
    {
        return (string)program.GetType(typeof(DataCollector).FullName)
            .GetMethod("CheckInstallFolder", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
    }

    private static long UsageCount()
    {
        var group = ProductUsageTracker.GetGroupSelector();
        var key = string.Join("\t", group.ProductCode.ToString("D"), group.Version, group.Group, ProductUsageTracker.profileId) + "\t";
        var path = Path.Combine(SutGlobals.FncStorageFolder, SutConnect.CounterFileName);
        var line = File.Exists(path) ? File.ReadLines(path).FirstOrDefault(l => l.StartsWith(key, StringComparison.Ordinal)) : null;
        return line == null ? 0 : long.Parse(line.Substring(key.Length).Split('\t')[0]);
    }
}
