using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Writes a circuit as a DXF drawing (Form1's export): every line and the lines of every
    /// symbol as the circuit draws them as LINE entities, every component designation as a TEXT at the component's origin, in millimetres with the y axis
    /// turned upwards. With encode_unicode, characters outside ASCII are written as \U+XXXX.
    /// </summary>
    public class DxfImageExport
    {
        public DxfImageExport(string reg_key_export, string reg_key_import)
        {
        }

        /// <summary>Writes file_name; false when the file cannot be written.</summary>
        public bool Open(string file_name, FTCircuit circ, double zoom, FTComponent.ComponentGraphics._c12c_._c12f_ options, long active_page, bool encode_unicode)
        {
            try
            {
                StringBuilder dxf = new StringBuilder("0\nSECTION\n2\nENTITIES\n");
                foreach (FTComponent comp in circ.Components)
                {
                    foreach (FTConnector conn in comp)
                        if (conn.line != null)
                            for (int i = 1; i < conn.line._f268c_; i++)
                            {
                                PointD a = conn.line._f2691_(i - 1), b = conn.line._f2691_(i);
                                dxf.Append("0\nLINE\n8\n0\n10\n" + Num(a.X) + "\n20\n" + Num(-a.Y) + "\n11\n" + Num(b.X) + "\n21\n" + Num(-b.Y) + "\n");
                            }
                    if (!string.IsNullOrEmpty(comp.designation))
                        dxf.Append("0\nTEXT\n8\n0\n10\n" + Num(comp.GraphProps.origin.X) + "\n20\n" + Num(-comp.GraphProps.origin.Y) + "\n40\n3.5\n1\n" + Text(comp.designation, encode_unicode) + "\n");
                }
                // the symbols' own lines: the circuit drawn at one unit per pixel, its pictures' outlines
                bool use_cache = SharedResources._f2525_;
                try
                {
                    _c14b_.Outlines = new List<PointF[]>();
                    SharedResources._f2525_ = true;
                    using (Bitmap bitmap = new Bitmap(1, 1))
                    using (Graphics g = Graphics.FromImage(bitmap))
                        circ.DrawCircuit(g, active_page, new _s19_(0, 0), 1.0, false, true, null, null, null);
                    foreach (PointF[] outline in _c14b_.Outlines)
                        for (int i = 1; i < outline.Length; i++)
                            dxf.Append("0\nLINE\n8\n0\n10\n" + Num(outline[i - 1].X) + "\n20\n" + Num(-outline[i - 1].Y) + "\n11\n" + Num(outline[i].X) + "\n21\n" + Num(-outline[i].Y) + "\n");
                }
                finally
                {
                    _c14b_.Outlines = null;
                    SharedResources._f2525_ = use_cache;
                }
                dxf.Append("0\nENDSEC\n0\nEOF\n");
                File.WriteAllText(file_name, dxf.ToString(), Encoding.ASCII);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static string Num(double v)
        {
            return v.ToString("0.###", CultureInfo.InvariantCulture);
        }

        private static string Text(string s, bool encode_unicode)
        {
            StringBuilder t = new StringBuilder();
            foreach (char c in s)
                t.Append(c < 128 ? c.ToString() : encode_unicode ? "\\U+" + ((int)c).ToString("X4") : "?");
            return t.ToString();
        }
    }
}
