using AvalonLibrary.Services;
using Presentation;
using JaldeMex.SesuBrick.DAD;
using JaldeMex.SoftwareUpdate;
using JaldeMex.SoftwareUpdate.Utilities;
using JaldeMex.SutBrick;
using JaldeMex.SutContracts;
using JaldeMex.SutContracts.Model;
using Serilog;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

public static class ProductUsageTracker
{
    #region Fields

    /// <summary>
    /// The Product code of SESU
    /// </summary>
    private static readonly Guid ProductCode = Constants.ProductCodeSesu;
    private static readonly string SOFTWARE_UPDATE_VERSION = Global.GetSesuVersionForProfileUpload();

    /// <summary>
    /// The country and culture combination the program is using.
    /// </summary>
    public static readonly string profileId = NpiConstants.NpiCountryCultureDefaultValue;

    /// <summary>
    /// Static initializers run in textual order, so ProductCode and SOFTWARE_UPDATE_VERSION must
    /// stay above this line; if they were moved below it, the selector would get an empty Guid and
    /// a null version.
    /// </summary>
    private static GroupSelector productGroupSelector = new GroupSelector(ProductCode, SOFTWARE_UPDATE_VERSION, ApplicationConfiguration.SutProfileGroup);

    /// <summary>
    /// One shared instance serves every counter increase made through this class.
    /// </summary>
    private static SutConnect sutConnect = new SutConnect();

    #endregion 

    #region Methods

    /// <summary>
    /// Increase the usage count in the NPI profile
    /// </summary>
    public static void TrackProductUsage()
    {
        // Each call raises the usage counter of the default country and culture profile for this
        // application's group.
        GetSutConnect().IncreaseProductCounter(GetGroupSelector(), profileId, 0d);
    }

    /// <summary>
    /// The GroupSelector for this application
    /// </summary>
    public static GroupSelector GetGroupSelector()
    {
        return productGroupSelector;
    }

    /// <summary>
    /// The SutConnect object used for NPI uploads. 
    /// </summary>
    public static SutConnect GetSutConnect()
    {
        return sutConnect;
    }

    #endregion Methods
}
