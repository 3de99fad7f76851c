/*
 * Holds the settings kept in the registry. Each is a RegistrySetting subclass that hands its key
 * and default to the base, then reads or writes SettingsValue as text. Typed getters turn that
 * text into a bool, a directory or a deletion mode, and several of them reset an unknown value to
 * the default. UpdateManager creates a new instance for each access to the last check time and to
 * the update source.
 */
using System;
using System.IO;
using App.Strings;
using JaldeMex.SoftwareUpdate;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;
using Serilog;

public sealed class SevenDayPeriodSetting : PeriodSetting
{
    /// <summary>
    /// The default of seven days is stored as 604800 seconds through PeriodSetting.
    /// </summary>
    public SevenDayPeriodSetting() : base(SettingKeys.NewNormalUpdatePeriodKey, new TimeSpan(7, 0, 0, 0)) { }
}

public sealed class LastUpdateSetting : RegistrySetting
{
    /// <summary>
    /// Holds the end of the last successful check as round-trip text written by UpdateManager; text
    /// that does not parse reads there as DateTime.MinValue.
    /// </summary>
    public LastUpdateSetting() : base(SettingKeys.LastUpdateKey, string.Empty) { }
}

public sealed class ImprovementProgramSetting : RegistrySetting
{
    public ImprovementProgramSetting() : base(SettingKeys.ImprovementProgramKey, StringTable.GetString746()) { }

    public bool IsActivated
    {
        get
        {
            bool isActivated;
            string value = SettingsValue;
            // Only the two known strings are accepted; any other value is reset to the default and
            // read again.
            if (value == StringTable.GetString746())
            {
                isActivated = true;
            }
            else if (value == StringTable.GetString743())
            {
                isActivated = false;
            }
            else
            {
                ResetSetting();
                isActivated = IsActivated;
            }
            return isActivated;
        }
        set { SettingsValue = value ? StringTable.GetString746() : StringTable.GetString743(); }
    }
}

public sealed class DownloadLocationSetting : RegistrySetting
{
    public DownloadLocationSetting() : base(SettingKeys.DownloadLocationKey, DefaultDownloadPath) { }

    /// <summary>
    /// The full path of the program's local download directory, resolved once when the type is
    /// initialised and then used as the default location.
    /// </summary>
    public static readonly string DefaultDownloadPath = new DirectoryInfo(JaldeMex.SesuBrick.DAD.Constants.SesuLocalDownloadDirectory).FullName;

    public DirectoryInfo DownloadLocation
    {
        get { return BuildDirectoryInfoFromRegistry(); }
        set { SettingsValue = value.FullName; }
    }

    private DirectoryInfo BuildDirectoryInfoFromRegistry()
    {
        // The stored path must parse as an absolute URI, which a rooted local path does; otherwise
        // the value is reset to DefaultDownloadPath before the DirectoryInfo is built.
        if (!Uri.TryCreate(SettingsValue, UriKind.Absolute, out _))
        {
            // Registry is corrupt
            ResetSetting();
        }
        return new DirectoryInfo(SettingsValue);
    }
}

public sealed class AutoDownloadSetting : RegistrySetting
{
    public AutoDownloadSetting() : base(SettingKeys.AutomaticDownloadKey, StringTable.GetString744()) { }

    public bool IsActivated
    {
        get
        {
            bool isActivated;
            // Only the off string turns it off; every other value, the default included, counts as
            // on.
            if (SettingsValue == StringTable.GetString743())
            {
                isActivated = false;
            }
            else
            {
                isActivated = true;
            }
            return isActivated;
        }
        // Writes the same on and off strings as ImprovementProgramSetting.
        set { SettingsValue = value ? StringTable.GetString746() : StringTable.GetString743(); }
    }

    /// <returns>
    /// True if the parameter hadn't been yet positionned in the registry
    /// </returns>
    public bool EnsureDefaultValue()
    {
        var ret = false;
        // Writes through RegistryUtilities only when no value exists yet, so a stored choice is
        // never overwritten; it returns true only when it wrote.
        if (!RegistryUtilities.ValueExistInRegistry(SettingsName))
        {
            RegistryUtilities.WriteSettingToRegistry(SettingsName, StringTable.GetString745());
            ret = true;
        }
        return ret;
    }
}

public sealed class BigFilesSetting : RegistrySetting
{
    public BigFilesSetting() : base(SettingKeys.DownloadBigFilesAllowedKey, StringTable.GetString744()) { }

    public bool IsActivated
    {
        get
        {
            bool isActivated;
            if (SettingsValue == StringTable.GetString743())
            {
                isActivated = false;
            }
            else
            {
                isActivated = true;
            }
            return isActivated;
        }
        set { SettingsValue = value ? StringTable.GetString746() : StringTable.GetString743(); }
    }

    /// <returns>
    /// True if the parameter hadn't been yet positionned in the registry
    /// </returns>
    public bool EnsureDefaultValue()
    {
        var ret = false;
        // Same rule as in AutoDownloadSetting: a value is written only when none exists yet.
        if (!RegistryUtilities.ValueExistInRegistry(SettingsName))
        {
            RegistryUtilities.WriteSettingToRegistry(SettingsName, StringTable.GetString745());
            ret = true;
        }
        return ret;
    }
}

public sealed class UpdateSourceSetting : RegistrySetting
{
    /// <summary>
    /// With the empty default, UpdateManager falls back to the Feed folder of the local app data
    /// directory.
    /// </summary>
    public UpdateSourceSetting() : base(SettingKeys.UpdateSourceKey, string.Empty) { }
}

public sealed class DeletionActionSetting : RegistrySetting
{
    public DeletionActionSetting() : base(SettingKeys.DeletionActionKey, StringTable.GetString779()) { }
    
    public KeepUpdatesMode GetDeletionAction()
    {
        var option = KeepUpdatesMode.Keep;
        // The value is trimmed, lower-cased and compared ordinally; a value matching neither the
        // confirm string nor the delete string gives Keep and a debug log entry.
        var registryValue = SettingsValue.Trim().ToLowerInvariant();
        if (string.Compare(registryValue, StringTable.GetString780(), StringComparison.Ordinal) == 0)
        {
            option = KeepUpdatesMode.Confirm;
        }
        else if (string.Compare(registryValue, StringTable.GetString781(), StringComparison.Ordinal) == 0)
        {
            option = KeepUpdatesMode.Delete;
        }
        else
        {
            Log.Debug(StringTable.GetString782());
        }
        return option;
    }

    public void SetDeletionAction(KeepUpdatesMode option)
    {
        switch (option)
        {
            case KeepUpdatesMode.Keep:
                SettingsValue = StringTable.GetString779();
                break;
            case KeepUpdatesMode.Confirm:
                SettingsValue = StringTable.GetString780();
                break;
            case KeepUpdatesMode.Delete:
                SettingsValue = StringTable.GetString781();
                break;
            // An undefined mode leaves the stored value unchanged and logs an error.
            default:
                Log.Error(StringTable.GetString783() + option.ToString());
                break;
        }
    }
}
