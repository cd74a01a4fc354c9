namespace GalriVia
{
    /// <summary>
    /// Checks of results that must hold: the expression is always evaluated (callers rely on its
    /// side effects), and a false result is reported in debug builds. Written from its callers.
    /// </summary>
    public static class _c1aa_
    {
        public static void Verify(bool condition)
        {
            System.Diagnostics.Debug.Assert(condition);
        }
    }
}
