namespace Jalvefen.Passthru.Utility
{
    /// <summary>
    /// States of the main window: what it shows and which events it takes.
    /// </summary>
    public enum ApplicationStates
    {
        Unknown = 0,
        WaitForVCI = 1,
        VCIConnected = 2,
        License = 3,
    }
}
