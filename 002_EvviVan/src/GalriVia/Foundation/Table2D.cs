namespace ValdeVan.EvviVan.Table.Base
{
    /// <summary>
    /// A two-dimensional table shown in a circuit text box. It lives in GalriVia because GalriVia
    /// stores it and ValdeVan, which edits it, builds on GalriVia.
    /// </summary>
    public partial class Table2D
    {
    }
}

namespace ValdeVan.EvviVan.FlexList.Base
{
    /// <summary>
    /// Definition of a flexible list shown in a circuit text box (stored by GalriVia, edited in
    /// ValdeVan).
    /// </summary>
    public partial class FlexListDefinition
    {
    }
}
