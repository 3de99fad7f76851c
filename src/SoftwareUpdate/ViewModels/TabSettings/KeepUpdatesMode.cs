namespace JaldeMex.SoftwareUpdate.ViewModels.TabSettings
{
    /// <summary>
    /// What happens to an installer after its update was installed.
    /// </summary>
    public enum KeepUpdatesMode
    {
        Keep,
        Confirm,
        Delete
    }
}
