using App.Strings;
using JaldeMex.SesuUtilities;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;
using Serilog;

public sealed class ProxyCredentialsSetting : RegistrySetting
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="ProxyCredentialsSetting"/> class.
    /// </summary>
    public ProxyCredentialsSetting()
        : base(SettingKeys.ProxyCredentialsRequiredKey, UI_Resources.Registry_Off)
    {
    }

    /// <summary>
    ///     Gets or sets a value indicating if proxy credentials are required.
    /// </summary>
    public bool ProxyCredentialsRequired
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
                    settingsValue = ProxyCredentialsRequired;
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
