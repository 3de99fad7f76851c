namespace Presentation
{
    /// <summary>
    /// The modes of MessageWindow.
    /// </summary>
    public enum WindowMode
    {
        RestartRequiredAfterUpdate,
        RestartRequiredBeforeUpdate,
        MissingFileLocation,
        InsufficientUpdateDownloadMemory
    }
}
