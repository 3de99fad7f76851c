using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App.Strings;
using JaldeMex.SoftwareUpdate;
using JaldeMex.SoftwareUpdate.ViewModels.TabHiddenUpdates;
using Xunit;

/// <summary>
/// The WPF-free parts of the UI jobs: the update centre's commands on the engine's state and the
/// hidden updates tab (list, select all, unhide).
/// </summary>
public sealed class UiTests
{
    [Fact]
    public void UpdateCentre_CommandsChangeTheEnginesState()
    {
        var centre = new UpdateCenterViewModel();
        var raised = new List<string>();
        centre.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

        centre.ModifyFailedCounter.Execute(StringTable.GetString558());
        centre.ModifyFailedCounter.Execute(StringTable.GetString557());
        centre.ModifyFailedCounter.Execute(StringTable.GetString557());
        centre.ModifyFailedCounter.Execute(StringTable.GetString259());
        Assert.Equal(1, UpdateManagerPersistent.CheckForUpdatesFailedCounter);
        Assert.Equal(1, centre.FailedCounter);
        Assert.Contains(nameof(UpdateCenterViewModel.FailedCounter), raised);

        var now = new DateTime(2026, 1, 2, 3, 4, 5);
        var longAgo = new DateTime(1957, 02, 23);
        UpdateManagerPersistent.LastInfoOnNewCriticalUpdates = now;
        UpdateManagerPersistent.LastInfoOnAvailableCriticalUpdates = now;
        UpdateManagerPersistent.LastInfoOnNewNormalUpdates = now;
        centre.ResetLastTime.Execute(StringTable.GetString549());
        Assert.Equal(longAgo, UpdateManagerPersistent.LastInfoOnNewCriticalUpdates);
        Assert.Equal(now, UpdateManagerPersistent.LastInfoOnAvailableCriticalUpdates);
        centre.ResetLastTime.Execute(StringTable.GetString550());
        Assert.Equal(longAgo, UpdateManagerPersistent.LastInfoOnAvailableCriticalUpdates);
        Assert.Equal(longAgo, UpdateManagerPersistent.LastInfoOnNewNormalUpdates);
    }

    [Fact]
    public void UpdateCentre_ImpossibleDates_LeaveTheFailureTimeAlone()
    {
        var centre = new UpdateCenterViewModel();
        var raised = new List<string>();
        centre.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
        UpdateManagerPersistent.CheckForUpdatesFailedLastIncreased = DateTime.MinValue;

        centre.ModifyLastIncreased.Execute(StringTable.GetString259());
        centre.FailedLastIncreased = "not a date";

        Assert.Equal(DateTime.MinValue, UpdateManagerPersistent.CheckForUpdatesFailedLastIncreased);
        Assert.Contains(nameof(UpdateCenterViewModel.FailedLastIncreased), raised);
    }

    [Fact]
    public void HiddenUpdatesTab_ListsSelectsAllAndUnhides()
    {
        var feed = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "UiTests-" + Guid.NewGuid().ToString("N")));
        File.WriteAllText(Path.Combine(feed.FullName, "updates.xml"),
            "<feed><product name=\"Viewer\" displayName=\"Viewer\" version=\"1.0\">" +
            "<update id=\"ui-1\" title=\"Fix one\" severity=\"Important\" availabilityDate=\"2026-01-01\" downloadSize=\"10\" downloadAddress=\"one.exe\" additionalInfo=\"http://localhost/one\" />" +
            "<update id=\"ui-2\" title=\"Fix two\" severity=\"Optional\" availabilityDate=\"2026-01-02\" downloadSize=\"10\" downloadAddress=\"two.exe\" additionalInfo=\"http://localhost/two\" />" +
            "</product></feed>");
        var source = new UpdateSourceSetting();
        try
        {
            source.SettingsValue = feed.FullName;
            Assert.Equal(CheckForUpdatesResult.DoneSuccessfully, UpdateManager.CheckForUpdates());
            foreach (var update in UpdateManager.AvailableUpdates.Where(u => u.Id.StartsWith("ui-")).ToList())
            {
                UpdateManagerPersistent.SetHiddenState(update, true);
            }
            UpdateManager.PrepareFetchedUpdatesForUse();

            var tab = new TabHiddenUpdatesViewModel();
            tab.UpdateUi();
            var hidden = tab.HiddenUpdates.Where(h => h.HiddenUpdateInfo[0].Id.StartsWith("ui-")).ToList();
            Assert.Equal(2, hidden.Count);
            Assert.DoesNotContain(UpdateManager.AvailableUpdates, u => u.Id.StartsWith("ui-"));

            tab.SelectAllIsChecked = true;
            Assert.All(tab.HiddenUpdates, h => Assert.True(h.IsChecked));
            hidden[1].IsChecked = false;
            Assert.False(tab.SelectAllIsChecked);

            // one update unhidden from its own row, the other as the selection
            hidden[0].UnhideUpdate.Execute(null);
            Assert.Contains(UpdateManager.AvailableUpdates, u => u.Id == "ui-1");
            tab.UpdateUi();
            tab.HiddenUpdates.Single(h => h.HiddenUpdateInfo[0].Id == "ui-2").IsChecked = true;
            tab.UnhideSelected.Execute(null);

            Assert.DoesNotContain(tab.HiddenUpdates, h => h.HiddenUpdateInfo[0].Id.StartsWith("ui-"));
            Assert.Contains(UpdateManager.AvailableUpdates, u => u.Id == "ui-2");
        }
        finally
        {
            RegistryUtilities.DeleteSettingFromRegistry(source.SettingsName);
            feed.Delete(true);
        }
    }
}
