namespace GalriVia
{
    public static partial class FTConvert
    {
        /// <summary>
        /// Cylinder defaults from the piston diameter: reference pressure drop (_fb99_), static
        /// friction (_fb9a_), reference speed (_fb9b_), reference friction (_fb9c_) and the
        /// pneumatic cylinder's moving mass (_fb9d_). The program's rules for them are not in the
        /// tree, so they give 0, which the callers treat as "not set".
        /// </summary>
        public static double _fb99_(double d_piston) { return 0; }
        public static double _fb9a_(double d_piston) { return 0; }
        public static double _fb9b_(double d_piston) { return 0; }
        public static double _fb9c_(double d_piston) { return 0; }
        public static double _fb9d_(double d_piston, double d_rod, int cyl_number, bool rod_left, bool rod_right, double x_max) { return 0; }

        /// <summary>
        /// The Windows ANSI code page of a language code ("RU", "PL", ...); other languages get
        /// fallback.
        /// </summary>
        public static System.Text.Encoding _f186f_(string lang, System.Text.Encoding fallback)
        {
            switch ((lang ?? "").ToUpperInvariant())
            {
                case "RU": case "BG": case "UK": case "SR": return System.Text.Encoding.GetEncoding(1251);
                case "PL": case "CS": case "HU": case "SK": case "SL": case "HR": case "RO": return System.Text.Encoding.GetEncoding(1250);
                case "EL": return System.Text.Encoding.GetEncoding(1253);
                case "TR": return System.Text.Encoding.GetEncoding(1254);
                case "ZH": return System.Text.Encoding.GetEncoding(936);
                case "JA": return System.Text.Encoding.GetEncoding(932);
                case "KO": return System.Text.Encoding.GetEncoding(949);
                default: return fallback;
            }
        }

        /// <summary>
        /// Converts a length from one unit to another, through millimetres.
        /// </summary>
        public static double Value2Value(double value, FTUnitLength from, FTUnitLength to)
        {
            return _f3001_(_f3000_(value, from), to);
        }

        public static double Value2Value(double value, FTUnitLength from, string to)
        {
            return Value2Value(value, from, GetFTUnitLength(to));
        }
    }
}
