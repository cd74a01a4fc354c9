namespace GalriVia
{
    /// <summary>
    /// Kinds of objects the object browser lists; its type check boxes each set one bit, and the
    /// browser's filter is their OR. Only the main program uses it, so it stands here in the
    /// namespace its callers name.
    /// </summary>
    [System.Flags]
    public enum ObjectTypes
    {
        None = 0,
        MainComponents = 1,
        SubComponents = 2,
        SecondarySymbols = 4,
        TerminalStrips = 8,
        Terminals = 16,
        Cables = 32,
        Interruptions = 64,
        CrossReferences = 128,
        Connectors = 256,
        Lines = 512,
        Tubes = 1024,
        Wires = 2048
    }
}
