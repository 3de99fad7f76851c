/*
 * Filter entries that add a severity or a product code to FilterItem.
 */
using JaldeMex.SesuBrick.DAD;
using JaldeMex.SoftwareUpdate.ViewModels.TabUpdates;

public sealed class SeverityFilterItem : FilterItem
{
    public SeverityType Severity { get; set; }
}

public sealed class ProductCodeFilterItem : FilterItem
{
    public string ProductCode { get; set; }
}
