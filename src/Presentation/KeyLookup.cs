namespace Presentation {

/// <summary>
/// Gives the base name of the embedded resources of ResourceStrings.
/// </summary>
internal static class KeyLookup {
    internal static string GetResourceBaseName(int key) {
        return "JaldeMex.SoftwareUpdate.Presentation.ResourceStrings";
    }
}
}
