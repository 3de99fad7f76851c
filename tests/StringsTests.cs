using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using App.Strings;
using JaldeMex.SoftwareUpdate;
using Presentation;
using Xunit;

/// <summary>
/// The string data as the program reads it: property names raised to the views, the progress text.
/// </summary>
public sealed class StringsTests
{
    [Fact]
    public void CheckForUpdatesProgress_ReachesUpdateProgressViewModel()
    {
        var feed = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "StringsTests-" + Guid.NewGuid().ToString("N")));
        File.WriteAllText(Path.Combine(feed.FullName, "updates.xml"),
            "<feed><product name=\"Viewer\" displayName=\"Viewer\" version=\"1.0\" />" +
            "<product name=\"Editor\" displayName=\"Editor\" version=\"2.5\" /></feed>");
        var source = new UpdateSourceSetting();
        var panel = new UpdateProgressViewModel();
        var raised = new List<string>();
        panel.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
        try
        {
            source.SettingsValue = feed.FullName;
            Assert.Equal(CheckForUpdatesResult.DoneSuccessfully, UpdateManager.CheckForUpdates());
        }
        finally
        {
            RegistryUtilities.DeleteSettingFromRegistry(source.SettingsName);
            feed.Delete(true);
        }

        Assert.Equal("Editor - Version 2.5", panel.CurrentProduct);
        Assert.Equal("2/2", panel.CurrentStep);
        Assert.Equal(50, panel.Progress);
        // each name raised is exactly the name of the property that changed
        Assert.Equal(new[] { "CurrentProduct", "CurrentStep", "Progress" }, raised.GetRange(raised.Count - 3, 3));
    }

    [Fact]
    public void CompiledViews_AreEmbeddedAtTheUrisTheirCodeLoads()
    {
        // MessageWindow and ContentPanel load their BAML from these URIs in InitializeComponent
        var keys = new HashSet<string>();
        using (var reader = new ResourceReader(typeof(UpdateProgressViewModel).Assembly.GetManifestResourceStream("SoftwareUpdate.g.resources")))
        {
            var entry = reader.GetEnumerator();
            while (entry.MoveNext())
            {
                keys.Add((string)entry.Key);
            }
        }

        foreach (var uri in new[] { StringTable.GetString137(), StringTable.GetString529() })
        {
            Assert.StartsWith("/SoftwareUpdate;component/", uri);
            Assert.Contains(Path.ChangeExtension(uri.Substring("/SoftwareUpdate;component/".Length), ".baml"), keys);
        }
    }
}
