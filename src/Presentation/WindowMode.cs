namespace Presentation
{
    /// <summary>
    /// The modes of MessageWindow (also known as UpdateDialogType).
    /// </summary>
    public enum WindowMode
    {
        RestartRequiredAfterUpdate,
        RestartRequiredBeforeUpdate,
        MissingFileLocation,
        InsufficientUpdateDownloadMemory
    }
}
