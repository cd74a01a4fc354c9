/*
 * Formats numbers as text: the shortest decimal with at most five places, or prices with two.
 */
using System;

namespace GalriVia
{
    public static class _c1a8_
    {
        public static string Float(double value)
        {
            // F5 rounds to five places in the current culture, so 1.5 gives "1.50000". Trailing
            // zeros and then a bare separator are trimmed, so 2 becomes "2".
            string ss = string.Format("{0,5:F5}", value);
            if (ss.IndexOfAny(new char[] { ',', '.' }) >= 0)
            {
                ss = ss.TrimEnd('0');
                ss = ss.TrimEnd(',', '.');
            }
            return ss;
        }

        /// <summary>
        /// As Float, with the given decimal separator whatever the culture: 1.5 with ',' gives "1,5".
        /// </summary>
        public static string Float(double value, char separator)
        {
            return Float(value).Replace(',', separator).Replace('.', separator);
        }

        /// <summary>
        /// Negative values return the given text instead of a number.
        /// </summary>
        public static string Price(double value, string less_zero_text)
        {
            if (value < 0)
                return less_zero_text;
            return string.Format("{0:F2}", value);
        }
    }

}
