/*
 * Provides helpers nested in the form: a fixed US-English number format, an id-plus-text record
 * that displays its text, a comparer that ignores operator characters at string ends, and an
 * integer-backed connection-kind enum.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace EvviVan
{
    public partial class _c86_ : Form
    {
        /// <summary>
        /// Passing false ignores user overrides, so '.' stays the decimal separator whatever the
        /// machine's regional settings are.
        /// </summary>
        public static System.Globalization.NumberFormatInfo enUsNumbersFormat = new System.Globalization.CultureInfo("en-US", false).NumberFormat;



        public class DbObject
        {
            public long id;
            public string designation;

            public DbObject(long Id, string Designation)
            {
                id = Id;
                designation = Designation;
            }

            public override string ToString()
            {
                return designation;
            }
        }


        public class OperatorTrimComparer : IComparer<string>
        {
            private static char[] trimChars = "+-/:*%<>~()".ToCharArray();

            public OperatorTrimComparer()
            {
            }

            public int Compare(string x, string y)
            {
                // Trim strips these characters only at the ends, so "+abc" and "abc-" compare
                // equal while "a+b" keeps its '+'; a null argument throws.
                return string.Compare(x.Trim(trimChars), y.Trim(trimChars));
            }
        }


        public enum ConnectionType : int
        {
            None = 0,
            Keyboard = 1,
            Mouse = 2,
            Timer = 3,
            DigitalInput = 4,
            DigitalOutput = 5,
            AnalogInput = 6,
            AnalogOutput = 7,
            Serial = 8,
            Parallel = 9,
            Network = 10,
            OPC = 11,
            DDE = 12,
            Usb = 13,
            Fieldbus = 14,
            Custom = 15,
        }
    }
}
