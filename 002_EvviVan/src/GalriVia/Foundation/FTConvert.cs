namespace GalriVia
{
    public static partial class FTConvert
    {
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
