namespace GalriVia
{
    /// <summary>
    /// Text direction test used when drawing symbol texts. Written from its callers.
    /// </summary>
    public static class _c1ac_
    {
        /// <summary>
        /// True when the text holds a character of a right-to-left script (Hebrew, Arabic,
        /// Syriac, Thaana, N'Ko and their presentation forms).
        /// </summary>
        public static bool IsAnyCharacterRightToLeft(this string s)
        {
            if (s == null)
                return false;
            foreach (char c in s)
                if ((c >= '\u0590' && c <= '\u08FF') || (c >= '\uFB1D' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFF'))
                    return true;
            return false;
        }
    }
}
