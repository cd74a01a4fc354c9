using System.Collections.Generic;

namespace GrafcetUserControl
{
    // Types the editors and their callers in EvviVan share (absent from the tree, written from their uses).
    public enum Steps { Simple, Initial, Enclosing, InitialEnclosing, Macro, Mentry, Mexit }

    public enum Actions { assignation, conditionalAssignation, onActivation, onDeactivation, atClearing, onEvent, forcingControl }

    public delegate List<string> GetStringListDelegate();

    /// <summary>The variable tree, name to description; the flag asks for all variables.</summary>
    public delegate Dictionary<string, string> GetStringTreeDelegate(bool all);
}
