// Stand-in for FTPDFlib._c294_, the PDF writer of the PDF library (not in the tree): it writes
// the drawing operators GalriVia calls into the content stream of the current page, and the
// export (_c86_._f1569_) sizes its pages and saves them as a PDF file.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Text;

namespace FTPDFlib
{
    public class _c294_
    {
        private StringBuilder page = new StringBuilder();
        private readonly List<string> pages = new List<string>();
        private readonly List<double[]> sizes = new List<double[]>();
        private double width_cm = 29.7, height_cm = 21.0;

        /// <summary>Resolution the export draws at.</summary>
        public int dpi;

        public _c294_()
        {
        }

        /// <summary>A document whose pages are width_cm by height_cm.</summary>
        public _c294_(double width_cm, double height_cm)
        {
            this.width_cm = width_cm;
            this.height_cm = height_cm;
        }

        /// <summary>Pages written so far; drawing goes to the last.</summary>
        public int PageCount { get { return pages.Count > 0 ? pages.Count : 1; } }

        /// <summary>Starts a page of the document size.</summary>
        public void SetPageSize()
        {
            SetPageSize(width_cm, height_cm);
        }

        /// <summary>Starts a page of width_cm by height_cm.</summary>
        public void SetPageSize(double width_cm, double height_cm)
        {
            if (pages.Count > 0) pages[pages.Count - 1] = page.ToString();
            page = new StringBuilder();
            pages.Add(null);
            sizes.Add(new[] { width_cm, height_cm });
        }

        /// <summary>Line cap of the strokes: 0 butt, 1 round, 2 square.</summary>
        public void SetPenCap(LineCap cap)
        {
            Op("{0} J", cap == LineCap.Round ? 1 : cap == LineCap.Square ? 2 : 0);
        }

        /// <summary>Stroke colour; fill sets the fill colour too.</summary>
        public void SetStrokeColor(Color color, bool fill)
        {
            SetStrokeColor(color.R, color.G, color.B, color.A, fill);
        }

        /// <summary>Stroke colour in 0..255; -1 leaves the colours of the drawing (black).</summary>
        public void SetStrokeColor(int r, int g, int b, int a, bool fill)
        {
            if (r < 0) r = g = b = 0;
            Op(fill ? "{0} {1} {2} RG {0} {1} {2} rg" : "{0} {1} {2} RG", r / 255.0, g / 255.0, b / 255.0);
        }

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

        /// <summary>Writes the pages to file_name; open shows the file afterwards. False when it cannot be written.</summary>
        public bool save(string file_name, bool open)
        {
            try
            {
                if (pages.Count == 0)
                {
                    pages.Add(null);
                    sizes.Add(new[] { width_cm, height_cm });
                }
                pages[pages.Count - 1] = page.ToString();
                List<string> objs = new List<string>();
                StringBuilder kids = new StringBuilder();
                for (int i = 0; i < pages.Count; i++)
                {
                    int n = 4 + 2 * i;
                    kids.Append(n).Append(" 0 R ");
                    string content = pages[i] ?? "";
                    objs.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F0 3 0 R /F1 3 0 R >> >> /Contents {2} 0 R >>",
                        sizes[i][0] * 72 / 2.54, sizes[i][1] * 72 / 2.54, n + 1));
                    objs.Add("<< /Length " + Encoding.ASCII.GetByteCount(content) + " >>\nstream\n" + content + "endstream");
                }
                objs.InsertRange(0, new[] { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" });
                StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
                List<int> offsets = new List<int>();
                for (int i = 0; i < objs.Count; i++)
                {
                    offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
                    pdf.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n");
                }
                int xref = Encoding.ASCII.GetByteCount(pdf.ToString());
                pdf.Append("xref\n0 ").Append(objs.Count + 1).Append("\n0000000000 65535 f \n");
                foreach (int o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
                pdf.Append("trailer\n<< /Size ").Append(objs.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
                File.WriteAllText(file_name, pdf.ToString(), Encoding.ASCII);
                if (open) System.Diagnostics.Process.Start(file_name);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void Op(string format, params object[] args)
        {
            page.AppendFormat(CultureInfo.InvariantCulture, format, args).Append('\n');
        }
    }
}
