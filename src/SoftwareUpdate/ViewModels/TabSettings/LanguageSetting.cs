using AvalonLibrary.Services;
using JaldeMex.SesuBrick.DAD;
using App.Strings;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;

using Serilog;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;

public sealed class LanguageSetting : RegistrySetting
{
    public static readonly string defaultCultureName = SESU_Resources.SESU_LanguageSettingsViewModel_Culture_DEFAULT;

    /// <summary>
    /// list containing all culture supported by the application
    /// </summary>
    public System.Collections.ObjectModel.Collection<CultureInfo> supportedCultures = new System.Collections.ObjectModel.Collection<CultureInfo>
    {
       new CultureInfo(SESU_Resources.SESU_LanguageSettingsViewModel_Culture_DEFAULT),
       new CultureInfo(SESU_Resources.SESU_LanguageSettingsViewModel_Culture_ENGLISH),
       new CultureInfo(SESU_Resources.SESU_LanguageSettingsViewModel_Culture_CHINESE),
       new CultureInfo(SESU_Resources.SESU_LanguageSettingsViewModel_Culture_FRENCH),
       new CultureInfo(SESU_Resources.SESU_LanguageSettingsViewModel_Culture_GERMAN),
       new CultureInfo(SESU_Resources.SESU_LanguageSettingsViewModel_Culture_ITALIAN),
       new CultureInfo(SESU_Resources.SESU_LanguageSettingsViewModel_Culture_POLISH),
       new CultureInfo(SESU_Resources.SESU_LanguageSettingsViewModel_Culture_PORTUGUESE),
       new CultureInfo(SESU_Resources.SESU_LanguageSettingsViewModel_Culture_SPANISH),
       new CultureInfo(SESU_Resources.SESU_LanguageSettingsViewModel_Culture_RUSSIAN)
    };

    /// <summary>
    ///Event declaration which is raised after the user decides to change localization culture, to inform also other opened windows about the culture change.
    /// </summary>
    private static event EventHandler LocalizationCultureChanged;
    
    /// <summary>
    ///     initialisation of the RegistrySetting model which is used by this view model.
    /// </summary>
    public LanguageSetting() 
        : base(SettingKeys.LanguageKey, new CultureInfo(defaultCultureName).LCID.ToString(CultureInfo.InvariantCulture))
    {
    }
    /// <summary>
    ///     Gets or sets the language.
    /// </summary>
    /// <value>
    ///     The language.
    /// </value>
    public CultureInfo Language
    {
        get
        {
            return new CultureInfo(GetValidatedLocalizationCultureLcid());
        }

        set
        {
            SettingsValue = value.LCID.ToString(CultureInfo.InvariantCulture);
            RaiseLocalizationCultureChangedEvent();
        }
    }

    /// <summary>
    /// Adds the specified subcriber to the event which is raised when the culture changed.
    /// </summary>
    /// <param name="handler">The event handler to add to the culture changed event.</param>
    public static void AddLanguageChangedHandler(EventHandler handler)
    {
        LocalizationCultureChanged += handler;
    }

    /// <summary>
    /// Removes the specified subcriber from the event which is raised when the culture changed.
    /// </summary>
    /// <param name="handler">The event handler to remove from the culture changed event.</param>
    public static void RemoveLanguageChangedHandler(EventHandler handler)
    {
        LocalizationCultureChanged -= handler;
    }

    /// <summary>
    ///     Raise the event when the culture of the application was switch
    /// </summary>
    private static void RaiseLocalizationCultureChangedEvent()
    {
       LocalizationCultureChanged?.Invoke(null, EventArgs.Empty);
    }
    /// <summary>
    /// Gets the validated localization culture LCID using the localization culture 
    /// stored in the registry as reference. If the value from registry when 
    /// converted cannot be found in the supported cultures list then the language
    /// settings are reset and the LCID of the default culture is returned.
    /// </summary>
    /// <returns></returns>
    private int GetValidatedLocalizationCultureLcid()
    {
        int validatedCultureLcid;

        try
        {
            validatedCultureLcid = Convert.ToInt32(this.SettingsValue);
        }
        catch
        {
            // If the registry contains invalid values then reset the registry to default values. 
            ResetSetting();
            validatedCultureLcid = GetValidatedLocalizationCultureLcid();
        }

        // If the value from registry when converted cannot be found in the supported cultures list then
        // reset the language registry settings
        if (!IsValidCulture(validatedCultureLcid))
        {
            ResetSetting();
            validatedCultureLcid = GetValidatedLocalizationCultureLcid();

        }
        return validatedCultureLcid;
    }

    /// <summary>
    ///     Determines whether a given Culture in LCID Format is supported by the application.
    /// </summary>
    /// <param name="culture"></param>
    /// <returns>
    ///   <c>true</c> if [is valid culture LCID] [the specified culture LCID]; otherwise, <c>false</c>.
    /// </returns>
    private bool IsValidCulture(int culture)
    {
        return supportedCultures.Any(c => c.LCID == culture);
    }
}
