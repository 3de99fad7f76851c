using App.Strings;
using JaldeMex.SesuUtilities;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;
using Serilog;

/// <summary>
/// Stores the proxy switch as the On or Off resource string, with Off passed to the base alongside
/// the key.
/// </summary>
public sealed class ProxyEnabledSetting : RegistrySetting
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="ProxyEnabledSetting"/> class.
    /// </summary>
    public ProxyEnabledSetting()
        : base(SettingKeys.ProxyEnabledKey, UI_Resources.Registry_Off)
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
                // Any other stored text is reset and then read again; this relies on ResetSetting
                // leaving On or Off, since another unknown value would land here again.
                default:
                    ResetSetting();
                    settingsValue = IsProxyEnabled;
                    break;
            }
            
            return settingsValue;
        }

        set
        {
            // Writing only the two resource strings keeps the getter's switch on its known cases.
            SettingsValue = value ? UI_Resources.Registry_On : UI_Resources.Registry_Off;
        }
    }
}

namespace JaldeMex.SoftwareUpdate.ViewModels.TabSettings
{
    using System.Collections.ObjectModel;
    using Presentation;

    /// <summary>
    ///     Settings view model for the proxy through which the program reaches the update server.
    /// </summary>
    public sealed class ProxySettingsViewModel : SettingsViewModelBase
    {
        /// <summary>
        /// These settings are static, so every view model instance reads and writes the same
        /// values.
        /// </summary>
        private static readonly ProxyAddressSetting proxyAddressSetting = new ProxyAddressSetting();
        private static readonly ProxyPortSetting proxyPortSetting = new ProxyPortSetting();
        private static readonly ProxyCredentialsSetting proxyCredentialsSetting = new ProxyCredentialsSetting();

        /// <summary>
        ///     Initializes a new instance of the <see cref="ProxySettingsViewModel"/> class.
        /// </summary>
        public ProxySettingsViewModel()
            : base("Proxy", new Collection<RegistrySetting> { ProxyEnabled, proxyAddressSetting, proxyPortSetting, proxyCredentialsSetting })
        {
        }

        /// <summary>
        ///     Gets the setting which tells whether the proxy is used.
        /// </summary>
        public static ProxyEnabledSetting ProxyEnabled { get; } = new ProxyEnabledSetting();

        /// <summary>
        ///     Gets or sets a value indicating whether the proxy is used.
        /// </summary>
        public bool IsProxyEnabled
        {
            get
            {
                return ProxyEnabled.IsProxyEnabled;
            }

            set
            {
                ProxyEnabled.IsProxyEnabled = value;
                // Logs the value that was just written rather than reading the setting back.
                Log.Information("Proxy enabled: {IsProxyEnabled}", value);
                // Raised after the write so bindings that read the property again see the new
                // value.
                this.RaisePropertyChanged("IsProxyEnabled");
            }
        }

        /// <summary>
        ///     Gets or sets the proxy's address.
        /// </summary>
        public string ProxyAddress
        {
            get
            {
                return proxyAddressSetting.SettingsValue;
            }

            set
            {
                proxyAddressSetting.SettingsValue = value;
                this.RaisePropertyChanged("ProxyAddress");
            }
        }

        /// <summary>
        ///     Gets or sets the proxy's port.
        /// </summary>
        public string ProxyPort
        {
            get
            {
                return proxyPortSetting.SettingsValue;
            }

            set
            {
                proxyPortSetting.SettingsValue = value;
                this.RaisePropertyChanged("ProxyPort");
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether the proxy requires the user's credentials.
        /// </summary>
        public bool ProxyCredentialsRequired
        {
            get
            {
                return proxyCredentialsSetting.ProxyCredentialsRequired;
            }

            set
            {
                proxyCredentialsSetting.ProxyCredentialsRequired = value;
                this.RaisePropertyChanged("ProxyCredentialsRequired");
            }
        }
    }
}
