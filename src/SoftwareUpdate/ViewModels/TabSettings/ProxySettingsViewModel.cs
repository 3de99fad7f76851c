using App.Strings;
using JaldeMex.SesuUtilities;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;
using Serilog;

public sealed class ProxyEnabledSetting : RegistrySetting
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="ProxyEnabledSetting"/> class.
    /// </summary>
    public ProxyEnabledSetting()
        : base(SettingKeys.LastSeenKey, UI_Resources.Registry_Off)
    {
    }

    /// <summary>
    ///     Gets or sets a value indicating whether proxy is enabled.
    /// </summary>
    public bool IsProxyEnabled
    {
        get
        {
            bool settingsValue;
            switch (SettingsValue)
            {
                case UI_Resources.Registry_On:
                    settingsValue = true;
                    break;
                case UI_Resources.Registry_Off:
                    settingsValue = false;
                    break;
                default:
                    ResetSetting();
                    settingsValue = IsProxyEnabled;
                    break;
            }
            
            return settingsValue;
        }

        set
        {
            SettingsValue = value ? UI_Resources.Registry_On : UI_Resources.Registry_Off;
        }
    }
}
