using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace GalriVia
{
    /// <summary>
    /// The rich text of a text box (FTComponent.TextBoxDrawAndLayers): an RTF string shown in a box of the given
    /// size. _f32d9_ loads it, zoom sets the scale, print draws it and _f32e8_ renders it to a
    /// bitmap, kept by its owner in _f32cf_. The text is drawn plain, line by line, in the
    /// default face; _f32d2_ holds the link boxes, of which plain text has none. Written from
    /// the calls of its users.
    /// </summary>
    public class _c1ce_
    {
        public Bitmap _f32cf_;
        public List<_c1d3_> _f32d2_ = new List<_c1d3_>();

        private readonly int width;
        private readonly int height;
        private readonly bool has_table;
        private string text = "";
        private double scale = 1.0;

        public _c1ce_(int width, int height, bool has_table)
        {
            this.width = Math.Max(1, width);
            this.height = Math.Max(1, height);
            this.has_table = has_table;
        }

        public void _f32d9_(string rtf)
        {
            text = PlainText(rtf ?? "");
            _f32cf_ = null;
        }

        public void zoom(double zoom, bool printer)
        {
            scale = zoom > 0 ? zoom : 1.0;
        }

        public void print(Graphics g, int x, int y, bool background, bool final_pass)
        {
            float w = (float)(width * scale), h = (float)(height * scale);
            if (background)
                g.FillRectangle(Brushes.White, x, y, w, h);
            using (Font font = new Font("Arial", (float)Math.Max(1.0, 8.0 * scale), FontStyle.Regular, GraphicsUnit.Pixel))
                g.DrawString(text, font, Brushes.Black, new RectangleF(x, y, w, h));
        }

        public Bitmap _f32e8_(float dpi_x, float dpi_y)
        {
            Bitmap bitmap = new Bitmap((int)(width * scale) + 1, (int)(height * scale) + 1);
            bitmap.SetResolution(dpi_x, dpi_y);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                print(g, 0, 0, false, true);
            }
            return bitmap;
        }

        /// <summary>
        /// The text of an RTF string: groups of the header destinations are left out, \par and
        /// \line end a line, \tab and table cells give a tab, \'hh and \uN give their character.
        /// </summary>
        private string PlainText(string rtf)
        {
            if (!rtf.StartsWith("{\\rtf"))
                return rtf;
            StringBuilder sb = new StringBuilder();
            Stack<bool> skip = new Stack<bool>();
            bool skipping = false;
            int uc_skip = 0;
            for (int i = 0; i < rtf.Length; i++)
            {
                char c = rtf[i];
                if (c == '{') { skip.Push(skipping); continue; }
                if (c == '}') { skipping = skip.Count > 0 && skip.Pop(); continue; }
                if (c == '\r' || c == '\n') continue;
                if (c != '\\')
                {
                    if (uc_skip > 0) uc_skip--;
                    else if (!skipping) sb.Append(c);
                    continue;
                }
                if (i + 1 >= rtf.Length) break;
                char n = rtf[i + 1];
                if (n == '\\' || n == '{' || n == '}') { if (!skipping) sb.Append(n); i++; continue; }
                if (n == '*') { skipping = true; i++; continue; }
                if (n == '\'' && i + 3 < rtf.Length)
                {
                    if (!skipping) sb.Append((char)int.Parse(rtf.Substring(i + 2, 2), NumberStyles.HexNumber));
                    i += 3;
                    continue;
                }
                int j = i + 1;
                while (j < rtf.Length && char.IsLetter(rtf[j])) j++;
                string word = rtf.Substring(i + 1, j - i - 1);
                int k = j;
                if (k < rtf.Length && (rtf[k] == '-' || char.IsDigit(rtf[k]))) { k++; while (k < rtf.Length && char.IsDigit(rtf[k])) k++; }
                string arg = rtf.Substring(j, k - j);
                if (k < rtf.Length && rtf[k] == ' ') k++;
                i = k - 1;
                switch (word)
                {
                    case "fonttbl": case "colortbl": case "stylesheet": case "info": case "pict": case "header": case "footer":
                        skipping = true; break;
                    case "par": case "line": case "row":
                        if (!skipping) sb.Append('\n'); break;
                    case "tab": case "cell":
                        if (!skipping) sb.Append(has_table && word == "cell" ? "  " : "\t"); break;
                    case "u":
                        int code;
                        if (!skipping && int.TryParse(arg, out code)) { sb.Append((char)(code < 0 ? code + 65536 : code)); uc_skip = 1; }
                        break;
                }
            }
            return sb.ToString().TrimEnd('\n');
        }
    }

    /// <summary>
    /// A clickable box in a rich text, with the link it leads to.
    /// </summary>
    public class _c1d3_
    {
        public Rectangle box;
        public string target;

        public bool _f330d_(Point p)
        {
            return box.Contains(p);
        }
    }
}
