// FTControls: the program's page-division ruler beside the circuit view (the library is not in the
// tree; written from what EvviVan's circuit window uses).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FTControls
{
    /// <summary>
    /// A ruler along one edge of the circuit view showing the page-division stops (_f39b6_, in
    /// drawing units) and the field labels between them (_f39b7_). The inner stops can be dragged;
    /// on release the new stops go to StopChangedCallback. Escape (_f39b1_) cancels a drag.
    /// </summary>
    public class PageSplitter : UserControl
    {
        public delegate void StopsChangedCallbackDelegate(object sender, double[] stops);
        public StopsChangedCallbackDelegate StopChangedCallback;

        private double[] stops;
        private int dragIndex = -1;
        private double dragValue;

        /// <summary>The ruler runs left to right (true) or top to bottom.</summary>
        public bool Horizontal { get; set; }
        /// <summary>Drawing coordinate shown at the start of the ruler.</summary>
        public double Offset { get; set; }
        public double Zoom { get; set; } = 1.0;
        /// <summary>Inner stops may be dragged.</summary>
        public bool _f39b3_ { get; set; }
        /// <summary>Field labels are drawn.</summary>
        public bool _f39b5_ { get; set; }
        public string[] _f39b7_ { get; set; }
        public string _f39b8_ { get; set; } = "Microsoft Sans Serif";
        public double _f39b9_ { get; set; } = 8.25;
        public Color _f39ba_ { get; set; } = SystemColors.ControlText;
        public FontStyle _f3971_ { get; set; }

        public double[] _f39b6_ { get { return stops; } set { stops = value; Invalidate(); } }

        /// <summary>A stop is being dragged.</summary>
        public bool _f39bb_ { get { return dragIndex >= 0; } }

        public PageSplitter()
        {
            DoubleBuffered = true;
        }

        /// <summary>Cancels the drag in progress (Escape).</summary>
        public void _f39b1_(KeyPressEventArgs e)
        {
            dragIndex = -1;
            Capture = false;
            Invalidate();
            if (e != null) e.Handled = true;
        }

        private float ToScreen(double v) { return (float)((v - Offset) * Zoom); }
        private double ToModel(int p) { return p / Zoom + Offset; }
        private int Along(MouseEventArgs e) { return Horizontal ? e.X : e.Y; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!_f39b3_ || stops == null || e.Button != MouseButtons.Left) return;
            for (int i = 1; i < stops.Length - 1; i++)
                if (Math.Abs(ToScreen(stops[i]) - Along(e)) <= 3)
                {
                    dragIndex = i;
                    dragValue = stops[i];
                    Capture = true;
                    return;
                }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragIndex < 0) return;
            // A stop stays between its neighbours.
            dragValue = Math.Max(stops[dragIndex - 1], Math.Min(stops[dragIndex + 1], ToModel(Along(e))));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragIndex < 0) return;
            double[] changed = (double[])stops.Clone();
            changed[dragIndex] = dragValue;
            dragIndex = -1;
            Capture = false;
            StopChangedCallback?.Invoke(this, changed);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (stops == null || stops.Length == 0) return;
            double[] shown = (double[])stops.Clone();
            if (dragIndex >= 0) shown[dragIndex] = dragValue;
            float depth = Horizontal ? Height : Width;
            using (Pen pen = new Pen(_f39ba_))
            using (SolidBrush brush = new SolidBrush(_f39ba_))
            using (Font font = new Font(_f39b8_, (float)_f39b9_, _f3971_))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                for (int i = 0; i < shown.Length; i++)
                {
                    float p = ToScreen(shown[i]);
                    if (Horizontal) e.Graphics.DrawLine(pen, p, 0, p, depth);
                    else e.Graphics.DrawLine(pen, 0, p, depth, p);
                    if (!_f39b5_ || _f39b7_ == null || i + 1 >= shown.Length || i >= _f39b7_.Length) continue;
                    float q = ToScreen(shown[i + 1]);
                    RectangleF field = Horizontal ? new RectangleF(p, 0, q - p, depth) : new RectangleF(0, p, depth, q - p);
                    e.Graphics.DrawString(_f39b7_[i], font, brush, field, format);
                }
            }
        }
    }
}
