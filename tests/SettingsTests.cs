using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using JaldeMex.SoftwareUpdate;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;
using Presentation;
using Xunit;

/// <summary>
/// The settings as the pages and the program use them; every test deletes the registry values it touched.
/// </summary>
public sealed class SettingsTests : IDisposable
{
    private readonly List<string> touched = new List<string>();

    public void Dispose()
    {
        foreach (var name in touched)
        {
            RegistryUtilities.DeleteSettingFromRegistry(name);
        }
    }

    private T Touch<T>(T setting) where T : RegistrySetting
    {
        touched.Add(setting.SettingsName);
        return setting;
    }

    private T TouchPage<T>(T page) where T : SettingsViewModelBase
    {
        touched.AddRange(page.Settings.Select(s => s.SettingsName));
        return page;
    }

    [Fact]
    public void PeriodChosenOnThePage_IsReadBackByANewPage()
    {
        var page = TouchPage(new UpdateCheckSettingsViewModel());
        var changed = 0;
        page.SettingsChanged += (s, e) => changed++;
        var fourWeeks = page.SelectableValues.Single(v => v.GetPeriod() == TimeSpan.FromDays(28));

        page.SelectedNewNormal = fourWeeks;

        Assert.Equal(1, changed);
        Assert.Equal(TimeSpan.FromDays(28), new UpdateCheckSettingsViewModel().SelectedNewNormal.GetPeriod());
    }

    [Fact]
    public void CorruptStoredValues_ResetToTheirDefaults()
    {
        var period = Touch(new OneDayPeriodSetting());
        AssertResetsToDefault(period, "one day", () => Assert.Equal(TimeSpan.FromDays(1), period.Period));

        var improvementProgram = Touch(new ImprovementProgramSetting());
        AssertResetsToDefault(improvementProgram, "maybe", () => Assert.True(improvementProgram.IsActivated));

        var language = Touch(new LanguageSetting());
        var japanese = new CultureInfo("ja-JP").LCID.ToString(CultureInfo.InvariantCulture);
        AssertResetsToDefault(language, japanese, () => Assert.Equal(new CultureInfo(LanguageSetting.defaultCultureName).LCID, language.Language.LCID));

        var downloadLocation = Touch(new DownloadLocationSetting());
        AssertResetsToDefault(downloadLocation, "no folder", () => Assert.Equal(DownloadLocationSetting.DefaultDownloadPath, downloadLocation.DownloadLocation.FullName));
    }

    private static void AssertResetsToDefault(RegistrySetting setting, string corruptValue, Action read)
    {
        setting.SettingsValue = corruptValue;
        read();
        Assert.Equal(setting.DefaultValue, setting.SettingsValue);
    }

    [Fact]
    public void LanguageChange_IsStoredBeforeItsHandlersRun()
    {
        var language = Touch(new LanguageSetting());
        var french = new CultureInfo("fr-FR");
        CultureInfo applied = null;
        EventHandler handler = (s, e) => applied = new LanguageSetting().Language;
        LanguageSetting.AddLanguageChangedHandler(handler);
        try
        {
            language.Language = french;
        }
        finally
        {
            LanguageSetting.RemoveLanguageChangedHandler(handler);
        }

        Assert.Equal(french.LCID, applied.LCID);
    }

    [Fact]
    public void ResetAutomaticDownload_IsOnLikeTheFirstStartDefault()
    {
        var automaticDownload = Touch(new AutoDownloadSetting());
        automaticDownload.IsActivated = false;

        automaticDownload.ResetSetting();

        Assert.True(automaticDownload.IsActivated);
    }

    [Fact]
    public void KeepInstallersChoice_RoundTripsThroughDeletionActionSetting()
    {
        var stored = Touch(new DeletionActionSetting());
        foreach (var mode in new[] { KeepUpdatesMode.Delete, KeepUpdatesMode.Confirm, KeepUpdatesMode.Keep })
        {
            var page = new DownloadFolderSettingsViewModel();
            page.SelectedKeepUpdatesSetting = page.KeepUpdatesOptions.Single(o => o.GetAction() == mode);

            Assert.Equal(mode, stored.GetDeletionAction());
            Assert.Equal(mode, new DownloadFolderSettingsViewModel().SelectedKeepUpdatesSetting.GetAction());
        }

        stored.SettingsValue = "shred";
        Assert.Equal(KeepUpdatesMode.Keep, new DownloadFolderSettingsViewModel().SelectedKeepUpdatesSetting.GetAction());
    }

    [Fact]
    public void ImprovementProgramSwitch_IsStored()
    {
        Touch(new ImprovementProgramSetting());
        new ImprovementProgramSettingsViewModel().IsCheckedImprovementProgram = false;
        Assert.False(new ImprovementProgramSetting().IsActivated);

        new ImprovementProgramSettingsViewModel().IsCheckedImprovementProgram = true;
        Assert.True(new ImprovementProgramSettingsViewModel().IsCheckedImprovementProgram);
    }

    [Fact]
    public void ProxyDescription_FollowsTheProxySettings()
    {
        var page = TouchPage(new ProxySettingsViewModel());
        page.ProxyAddress = "proxy.example.com";
        page.ProxyPort = "3128";
        page.IsProxyEnabled = false;
        Assert.Null(RegistryUtilities.GetProxyDescription().ProxyAddress);

        page.IsProxyEnabled = true;
        var proxy = RegistryUtilities.GetProxyDescription();
        Assert.Equal("http://proxy.example.com:3128/", proxy.ProxyAddress);
        Assert.Null(proxy.ProxyCredential);

        page.ProxyCredentialsRequired = true;
        Assert.NotNull(RegistryUtilities.GetProxyDescription().ProxyCredential);

        page.ProxyAddress = " ";
        Assert.Null(RegistryUtilities.GetProxyDescription().ProxyAddress);
    }
}
