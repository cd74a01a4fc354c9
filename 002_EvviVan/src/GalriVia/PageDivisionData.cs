using System;
using System.Globalization;
using System.Text;

namespace GalriVia
{
    /// <summary>
    /// Page division of a drawing sheet: row borders (_f25df_, y) with their labels (_f25e0_) and
    /// column borders (_f25e1_, x) with their labels (_f25e2_), in drawing units.
    /// </summary>
    public class PageDivisionData
    {
        public enum DividerCountMode
        {
            _ea6_,
            _ea7_,
            _ea8_
        }

        /// <summary>Where the division comes from: set here, _ea9_ own, _eaa_ inherited.</summary>
        public enum _f25e3_
        {
            None,
            _ea9_,
            _eaa_
        }

        public double[] _f25df_ = new double[0];

        public string[] _f25e0_ = new string[0];

        public double[] _f25e1_ = new double[0];

        public string[] _f25e2_ = new string[0];

        public _f25e3_ _f25e4_;

        /// <summary>Descending numbering of the columns (_f25e9_) and rows (_f25ea_).</summary>
        public bool _f25e9_, _f25ea_;

        public bool _f1ec3_;

        public PageDivisionData Clone()
        {
            PageDivisionData result = (PageDivisionData)MemberwiseClone();
            result._f25df_ = (double[])_f25df_?.Clone();
            result._f25e0_ = (string[])_f25e0_?.Clone();
            result._f25e1_ = (double[])_f25e1_?.Clone();
            result._f25e2_ = (string[])_f25e2_?.Clone();
            return result;
        }

        /// <summary>
        /// Default division of a sheet of the given size: 4 rows labelled A to D and columns of
        /// about the same size numbered from 1, e.g. 6 columns on a landscape A4 sheet.
        /// </summary>
        public void _f25e6_(double width, double height, bool landscape)
        {
            double w = landscape ? height : width;
            double h = landscape ? width : height;
            if (w <= 0 || h <= 0) return;
            int rows = 4;
            int cols = Math.Max(1, (int)Math.Round(rows * w / h));
            _f25df_ = new double[rows + 1];
            _f25e0_ = new string[rows];
            for (int i = 0; i <= rows; i++) _f25df_[i] = h * i / rows;
            for (int i = 0; i < rows; i++) _f25e0_[i] = ((char)('A' + i)).ToString();
            _f25e1_ = new double[cols + 1];
            _f25e2_ = new string[cols];
            for (int i = 0; i <= cols; i++) _f25e1_[i] = w * i / cols;
            for (int i = 0; i < cols; i++) _f25e2_[i] = (i + 1).ToString();
        }

        /// <summary>
        /// Numbering scheme of a label list, as the drawing frame names it: "a..z", "A..Z" or
        /// "1..99", taken from the first label.
        /// </summary>
        public static string _f25e5_(string[] descriptions)
        {
            string first = descriptions != null && descriptions.Length > 0 ? descriptions[0] : null;
            if (!string.IsNullOrEmpty(first) && char.IsLower(first[0])) return "a..z";
            if (!string.IsNullOrEmpty(first) && char.IsUpper(first[0])) return "A..Z";
            return "1..99";
        }

        /// <summary>
        /// Counting mode of a label list, from its first label: a..z, A..Z or 1..99.
        /// </summary>
        public static DividerCountMode _f1af8_(string[] labels)
        {
            string first = labels != null && labels.Length > 0 ? labels[0] : null;
            if (!string.IsNullOrEmpty(first) && char.IsLower(first[0])) return DividerCountMode._ea8_;
            if (!string.IsNullOrEmpty(first) && char.IsUpper(first[0])) return DividerCountMode._ea7_;
            return DividerCountMode._ea6_;
        }

        /// <summary>
        /// count labels counted on from start in the given mode ("C" gives C, D, E ...); with
        /// bottom_right the list runs backwards, so start is its last label. skip_i_o leaves out
        /// the letters I and O.
        /// </summary>
        public static string[] MakeEnumStrings(int count, string start, DividerCountMode mode, bool bottom_right, bool skip_i_o)
        {
            string[] labels = new string[Math.Max(0, count)];
            int number;
            if (mode == DividerCountMode._ea6_) number = int.TryParse(start, out number) ? number : 1;
            else number = string.IsNullOrEmpty(start) ? 0 : char.ToUpperInvariant(start[0]) - 'A';
            for (int i = 0; i < labels.Length; i++)
            {
                string label;
                if (mode == DividerCountMode._ea6_) label = (number++).ToString();
                else
                {
                    while (skip_i_o && (number == 'I' - 'A' || number == 'O' - 'A')) number++;
                    label = ((char)('A' + number++ % 26)).ToString();
                    if (mode == DividerCountMode._ea8_) label = label.ToLowerInvariant();
                }
                labels[bottom_right ? labels.Length - 1 - i : i] = label;
            }
            return labels;
        }

        /// <summary>count borders spread evenly from 0 to size (count 5 over 400 gives 0, 100 ... 400).</summary>
        public static double[] MakeNumberRange(int count, double size)
        {
            double[] borders = new double[Math.Max(0, count)];
            for (int i = 0; i < borders.Length; i++) borders[i] = borders.Length > 1 ? size * i / (borders.Length - 1) : 0;
            return borders;
        }

        /// <summary>
        /// All borders and labels in one text. A ruler component carries it as its description,
        /// so an unchanged division is recognised.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("$DIV:");
            foreach (double d in _f25df_ ?? new double[0]) sb.Append(d.ToString(CultureInfo.InvariantCulture)).Append(' ');
            sb.Append('|').Append(string.Join(",", _f25e0_ ?? new string[0])).Append('|');
            foreach (double d in _f25e1_ ?? new double[0]) sb.Append(d.ToString(CultureInfo.InvariantCulture)).Append(' ');
            sb.Append('|').Append(string.Join(",", _f25e2_ ?? new string[0]));
            sb.Append('|').Append(_f25e9_ ? 1 : 0).Append(_f25ea_ ? 1 : 0);
            return sb.ToString();
        }
    }
}
