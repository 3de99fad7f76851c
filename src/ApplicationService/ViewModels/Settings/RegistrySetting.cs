using App.Strings;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;

public sealed class UpdateEnabledSetting : RegistrySetting
{
    public UpdateEnabledSetting() : base(SettingKeys.ProxyAddressKey, StringTable.GetString747())
    {
    }
}

public sealed class UpdateChannelSetting : RegistrySetting
{
    public UpdateChannelSetting() : base(SettingKeys.ProxyPortKey, StringTable.GetString247())
    {
    }
}

public sealed class DefaultRegistrySetting : RegistrySetting
{
    public DefaultRegistrySetting() : base(SettingKeys.ServerUrlKey, string.Empty)
    {
    }
}
