using App.Strings;
using JaldeMex.SoftwareUpdate;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;
using Serilog;

public sealed class ProxyAddressSetting : RegistrySetting
{
    public ProxyAddressSetting() : base(SettingKeys.ProxyAddressKey, StringTable.GetString747())
    {
    }
}

public sealed class ProxyPortSetting : RegistrySetting
{
    public ProxyPortSetting() : base(SettingKeys.ProxyPortKey, StringTable.GetString247())
    {
    }
}

public sealed class ServerUrlSetting : RegistrySetting
{
    public ServerUrlSetting() : base(SettingKeys.ServerUrlKey, string.Empty)
    {
    }
}

/// <summary>
///     A setting of the program, kept as a string value in the program's registry key.
/// </summary>
public abstract class RegistrySetting
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="RegistrySetting"/> class.
    /// </summary>
    /// <param name="settingsName">The name of the registry value.</param>
    /// <param name="defaultValue">The value used while none is stored.</param>
    protected RegistrySetting(string settingsName, string defaultValue)
    {
        this.SettingsName = settingsName;
        this.DefaultValue = defaultValue;
    }

    /// <summary>
    ///     Gets the name of the registry value.
    /// </summary>
    public string SettingsName { get; }

    /// <summary>
    ///     Gets the default value.
    /// </summary>
    public string DefaultValue { get; }

    /// <summary>
    ///     Gets or sets the stored value; a missing value reads as the default.
    /// </summary>
    public string SettingsValue
    {
        get
        {
            return RegistryUtilities.ReadSettingFromRegistry(this.SettingsName, this.DefaultValue);
        }

        set
        {
            RegistryUtilities.WriteSettingToRegistry(this.SettingsName, value);
        }
    }

    /// <summary>
    ///     Stores the default value.
    /// </summary>
    public void ResetSetting()
    {
        Log.Information("Resetting setting {SettingsName} to {DefaultValue}", this.SettingsName, this.DefaultValue);
        this.SettingsValue = this.DefaultValue;
    }

    /// <summary>
    ///     Deletes the stored value, so that the default applies.
    /// </summary>
    public void DeleteSettingInRegistry()
    {
        RegistryUtilities.DeleteSettingFromRegistry(this.SettingsName);
    }
}
