using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace GalriVia
{
    /// <summary>
    /// A recorded picture: drawing calls are kept with the transform in force and played back by
    /// Draw, shifted by the draw position minus reference_x/reference_y. zoom, color, the
    /// rotations and the scales are the keys its owners compare to see whether the picture still
    /// fits; zoom 0 means it does not. While a PDF document is open (SharedResources.PDF), Draw
    /// plays the picture onto the canvas of its current page instead. Written from the calls its
    /// users make.
    /// </summary>
    public class _c14b_
    {
        public double zoom;
        public Color color;
        public double _f860_;
        public double _f861_ = 1;
        public double _f862_ = 1;
        public double _f2b85_ = 1;
        public double l_scale_y = 1;
        public double l_rot;
        public int reference_x;
        public int reference_y;

        /// <summary>
        /// While set, playing a picture back also adds the outline of each line, polyline, polygon,
        /// rectangle and ellipse in it to this list, at the place it is drawn (the DXF export reads
        /// the symbols' lines this way).
        /// </summary>
        public static List<PointF[]> Outlines;

        private readonly List<Tuple<Matrix, Action<Graphics>, PointF[]>> items = new List<Tuple<Matrix, Action<Graphics>, PointF[]>>();

        private void Add(Matrix transform, Action<Graphics> paint, params PointF[] outline)
        {
            items.Add(Tuple.Create(transform == null || transform.IsIdentity ? null : transform.Clone(), paint, outline.Length > 1 ? outline : null));
        }

        private static PointF[] Closed(PointF[] points)
        {
            PointF[] closed = new PointF[points.Length + 1];
            points.CopyTo(closed, 0);
            closed[points.Length] = points[0];
            return closed;
        }

        private static PointF[] Box(RectangleF r)
        {
            return Closed(new PointF[] { r.Location, new PointF(r.Right, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) });
        }

        private static PointF[] Oval(float x, float y, float w, float h)
        {
            PointF[] points = new PointF[37];
            for (int i = 0; i <= 36; i++)
                points[i] = new PointF(x + w / 2 * (1 + (float)Math.Cos(i * Math.PI / 18)), y + h / 2 * (1 + (float)Math.Sin(i * Math.PI / 18)));
            return points;
        }

        private static PointF[] ToPointF(Point[] points)
        {
            return Array.ConvertAll(points, p => (PointF)p);
        }

        /// <summary>
        /// Forgets the picture; with reset the keys are cleared too, so nothing matches it.
        /// </summary>
        public void Clear(bool reset)
        {
            items.Clear();
            if (reset)
                zoom = 0;
        }

        [DllImport(SharedResources._f259b_, EntryPoint = "FTPDFgetPageBits", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FTPDFgetPageBits(IntPtr pdf, out int width, out int height);

        /// <summary>
        /// Plays the picture back with its origin at (x, y); a clip with a size limits it.
        /// </summary>
        public void Draw(Graphics g, int x, int y, RectangleD clip)
        {
            if (SharedResources.PDF != IntPtr.Zero)
            {
                IntPtr bits = FTPDFgetPageBits(SharedResources.PDF, out int width, out int height);
                if (bits != IntPtr.Zero)
                {
                    using (Bitmap page = new Bitmap(width, height, width * 4, PixelFormat.Format32bppPArgb, bits))
                    using (Graphics page_graphics = Graphics.FromImage(page))
                    {
                        page_graphics.SmoothingMode = g.SmoothingMode;
                        Play(page_graphics, x, y, clip);
                    }
                    return;
                }
            }
            Play(g, x, y, clip);
        }

        private void Play(Graphics g, int x, int y, RectangleD clip)
        {
            GraphicsState state = g.Save();
            try
            {
                Matrix current = g.Transform;
                if (clip.Width > 0 && clip.Height > 0)
                    g.SetClip(new RectangleF((float)clip.X, (float)clip.Y, (float)clip.Width, (float)clip.Height));
                foreach (Tuple<Matrix, Action<Graphics>, PointF[]> item in items)
                {
                    Matrix m = (item.Item1 ?? current).Clone();
                    m.Translate(x - reference_x, y - reference_y, MatrixOrder.Append);
                    g.Transform = m;
                    item.Item2(g);
                    if (Outlines != null && item.Item3 != null)
                    {
                        PointF[] outline = (PointF[])item.Item3.Clone();
                        m.TransformPoints(outline);
                        Outlines.Add(outline);
                    }
                }
            }
            finally
            {
                g.Restore(state);
            }
        }

        public void AddLine(Pen pen, double x1, double y1, double x2, double y2, Matrix transform = null)
        {
            Add(transform, g => g.DrawLine(pen, (float)x1, (float)y1, (float)x2, (float)y2), new PointF((float)x1, (float)y1), new PointF((float)x2, (float)y2));
        }

        public void AddLine(Pen pen, PointF p1, PointF p2)
        {
            Add(null, g => g.DrawLine(pen, p1, p2), p1, p2);
        }

        public void AddText(string text, Font font, Brush brush, double x, double y, StringFormat format, Matrix transform, bool outlined = false)
        {
            Add(transform, g =>
            {
                if (outlined)
                    FTComponent.ComponentGraphics._c12c_._s23_._f27f5_(g, text, font, (SolidBrush)brush, (int)Math.Round(x), (int)Math.Round(y), format);
                else
                    g.DrawString(text, font, brush, (float)x, (float)y, format);
            });
        }

        // open polyline
        public void _f2b86_(Pen pen, PointF[] points)
        {
            Add(null, g => g.DrawLines(pen, points), points);
        }

        public void _f2b86_(Pen pen, Point[] points)
        {
            Add(null, g => g.DrawLines(pen, points), ToPointF(points));
        }

        public void _f2b86_(Pen pen, double[] x, double[] y)
        {
            _f2b86_(pen, ToPoints(x, y));
        }

        // polygon outline
        public void _f2b88_(Pen pen, PointF[] points)
        {
            Add(null, g => g.DrawPolygon(pen, points), Closed(points));
        }

        public void _f2b88_(Pen pen, Point[] points)
        {
            Add(null, g => g.DrawPolygon(pen, points), Closed(ToPointF(points)));
        }

        // filled triangle
        public void _f2b89_(Brush brush, int x1, int y1, int x2, int y2, int x3, int y3)
        {
            _f2b92_(brush, new Point[] { new Point(x1, y1), new Point(x2, y2), new Point(x3, y3) });
        }

        // rectangle from (x1, y1) to (x2, y2) filled with a gradient
        public void _f2b8c_(Color c1, Color c2, LinearGradientMode mode, int x1, int y1, int x2, int y2, Matrix transform)
        {
            Rectangle r = new Rectangle(x1, y1, Math.Max(1, x2 - x1), Math.Max(1, y2 - y1));
            Add(transform, g =>
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(r, c1, c2, mode))
                    g.FillRectangle(brush, r);
            }, Box(r));
        }

        // filled rectangle, by corners or as a rectangle
        public void _f2b8e_(Brush brush, int x1, int y1, int x2, int y2, Matrix transform = null)
        {
            _f2b8e_(brush, new RectangleF(x1, y1, x2 - x1, y2 - y1), transform);
        }

        public void _f2b8e_(Brush brush, RectangleF rect, Matrix transform = null)
        {
            Add(transform, g => g.FillRectangle(brush, rect), Box(rect));
        }

        // polygon filled with a gradient over bounds at angle degrees
        public void _f2b90_(Color c1, Color c2, PointF[] points, RectangleD bounds, double angle)
        {
            Rectangle r = new Rectangle((int)bounds.X, (int)bounds.Y, Math.Max(1, (int)bounds.Width), Math.Max(1, (int)bounds.Height));
            Add(null, g =>
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(r, c1, c2, (float)angle))
                    g.FillPolygon(brush, points);
            }, Closed(points));
        }

        // filled polygon
        public void _f2b92_(Brush brush, PointF[] points)
        {
            Add(null, g => g.FillPolygon(brush, points), Closed(points));
        }

        public void _f2b92_(Brush brush, Point[] points)
        {
            Add(null, g => g.FillPolygon(brush, points), Closed(ToPointF(points)));
        }

        public void _f2b92_(Brush brush, PointD[] points)
        {
            PointF[] pts = new PointF[points.Length];
            for (int i = 0; i < points.Length; i++)
                pts[i] = new PointF((float)points[i].X, (float)points[i].Y);
            _f2b92_(brush, pts);
        }

        public void _f2b92_(Brush brush, double[] x, double[] y)
        {
            _f2b92_(brush, ToPoints(x, y));
        }

        // filled ellipse in the box (x, y, w, h)
        public void _f2b95_(Brush brush, int x, int y, int w, int h)
        {
            Add(null, g => g.FillEllipse(brush, x, y, w, h), Oval(x, y, w, h));
        }

        // bitmap with its top left corner at (x, y)
        public void _f2b98_(Image bitmap, double x, double y)
        {
            Add(null, g => g.DrawImage(bitmap, (float)x, (float)y));
        }

        // bitmap stretched to w by h
        public void _f2b98_(Image bitmap, double x, double y, double w, double h)
        {
            Add(null, g => g.DrawImage(bitmap, (float)x, (float)y, (float)w, (float)h));
        }

        // rectangle outline, by corners or as a rectangle
        public void _f27c9_(Pen pen, int x1, int y1, int x2, int y2)
        {
            _f27c9_(pen, new Rectangle(x1, y1, x2 - x1, y2 - y1));
        }

        public void _f27c9_(Pen pen, Rectangle rect)
        {
            Add(null, g => g.DrawRectangle(pen, rect), Box(rect));
        }

        public void _f27c9_(Pen pen, RectangleD rect)
        {
            _f27c9_(pen, rect.ToRectangle());
        }

        // ellipse outline in the box (x, y, w, h)
        public void _f27cc_(Pen pen, int x, int y, int w, int h)
        {
            Add(null, g => g.DrawEllipse(pen, x, y, w, h), Oval(x, y, w, h));
        }

        private static PointF[] ToPoints(double[] x, double[] y)
        {
            PointF[] pts = new PointF[Math.Min(x.Length, y.Length)];
            for (int i = 0; i < pts.Length; i++)
                pts[i] = new PointF((float)x[i], (float)y[i]);
            return pts;
        }
    }
}
