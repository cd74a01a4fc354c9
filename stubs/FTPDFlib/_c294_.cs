// Stand-in for FTPDFlib._c294_, the PDF writer of the PDF library (not in the tree): it writes
// the drawing operators GalriVia calls into the content stream of the current page.
using System.Globalization;
using System.Text;

namespace FTPDFlib
{
    public class _c294_
    {
        private readonly StringBuilder page = new StringBuilder();

        /// <summary>Pages written so far; drawing goes to the first.</summary>
        public int PageCount { get { return 1; } }

        /// <summary>Stroke and fill colour, components 0..1 (alpha is not written).</summary>
        public void _f462e_(double r, double g, double b, double a)
        {
            Op("{0} {1} {2} RG {0} {1} {2} rg", r, g, b);
        }

        /// <summary>Starts a text object showing text at (x, y) in font font_nr of size size.</summary>
        public void _f4440_(double x, double y, string text, int font_nr, int size)
        {
            Op("BT /F{0} {1} Tf {2} {3} Td", font_nr, size, x, y);
            page.Append('(').Append(text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj\n");
        }

        /// <summary>Ends the text object.</summary>
        public void _f464f_()
        {
            Op("ET");
        }

        /// <summary>Line width.</summary>
        public void _f463a_(double width)
        {
            Op("{0} w", width);
        }

        /// <summary>Strokes a line.</summary>
        public void _f3164_(double x1, double y1, double x2, double y2)
        {
            Op("{0} {1} m {2} {3} l S", x1, y1, x2, y2);
        }

        private void Op(string format, params object[] args)
        {
            page.AppendFormat(CultureInfo.InvariantCulture, format, args).Append('\n');
        }
    }
}
