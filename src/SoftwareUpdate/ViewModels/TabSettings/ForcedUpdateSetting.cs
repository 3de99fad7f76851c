/*
 * Maps the forced-updates setting, stored as the On/Off resource strings with On passed as its
 * default, to a boolean. Reading an unrecognized stored value resets the setting and then reads it
 * again.
 */
using AvalonLibrary.Services;
using JaldeMex.SesuBrick.DAD;
using App.Strings;
using JaldeMex.SesuUtilities;
using JaldeMex.SoftwareUpdate.Utilities;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;
using Serilog;
using System.Windows;


public sealed class ForcedUpdateSetting : RegistrySetting
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="ForcedUpdateSetting"/> class.
    /// </summary>
    public ForcedUpdateSetting() 
        : base(SettingKeys.ForcedUpdatesKey, UI_Resources.Registry_On)
    {
    }

    /// <summary>
    ///     Gets or sets a value indicating whether the setting is activated.
    /// </summary>
    public bool IsActivated
    {
        get
        {
            bool isActivated;
            switch (SettingsValue)
            {
                case UI_Resources.Registry_On:
                    isActivated = true;
                    break;
                case UI_Resources.Registry_Off:
                    isActivated = false;
                    break;
                default:
                    ResetSetting();
                    // Re-reads the property after the reset, so this depends on the reset leaving
                    // On or Off stored; any other value would make the getter recurse again.
                    isActivated = IsActivated;
                    break;
            }

            return isActivated;
        }

        set
        {
            // Writes only the two strings the getter recognizes, so a value set here never reaches
            // the reset branch.
            SettingsValue = value ? UI_Resources.Registry_On : UI_Resources.Registry_Off;
        }
    }
}
