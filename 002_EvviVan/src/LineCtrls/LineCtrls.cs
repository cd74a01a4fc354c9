// LineCtrls: the program's line colour, thickness, style and end-cap pickers (the library is not in
// the tree; written from what its callers in EvviVan, FS5FunctionDiagram, FTHatchingControl and
// ValdeVan use).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GalriVia;

namespace LineCtrls
{
    /// <summary>
    /// Called with true before and false after the colour dialog of _c200_, so the owner can lock
    /// itself while the dialog is open.
    /// </summary>
    public delegate void ActivateCallBackDelegate(bool do_lock);
    public delegate void ColorCallBackDelegate(Color col);

    /// <summary>Colour field; a click opens the colour dialog while the owner is locked.</summary>
    public class _c200_ : UserControl
    {
        private Color _color = Color.Black;
        public ActivateCallBackDelegate _f39ed_;
        public ColorCallBackDelegate _f39ec_;
        public event EventHandler ValueChanged;

        /// <summary>
        /// Setting the colour only repaints. ValueChanged and _f39ec_ fire only when a colour is
        /// picked in the dialog.
        /// </summary>
        public Color color { get { return _color; } set { _color = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush br = new SolidBrush(_color))
                e.Graphics.FillRectangle(br, 2, 2, Width - 5, Height - 5);
            // Fill and outline are inset 2 pixels; a rectangle of width Width - 5 starting at 2
            // ends at Width - 3, inside the control. The outline turns grey while the control is
            // disabled.
            e.Graphics.DrawRectangle(Enabled ? Pens.Black : Pens.Gray, 2, 2, Width - 5, Height - 5);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The unlock call at the end runs whether the dialog was confirmed or cancelled.
            _f39ed_?.Invoke(true);
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = _color;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    color = dlg.Color;
                    // On a confirmed pick the property takes the colour and repaints first, then
                    // ValueChanged fires, then the colour callback.
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                    _f39ec_?.Invoke(_color);
                }
            }
            _f39ed_?.Invoke(false);
        }
    }

    /// <summary>Colour field of the oscilloscope dialogs, drawn as a line in the colour.</summary>
    public class LineEditCtrl : UserControl
    {
        /// <summary>
        /// This nested delegate is a separate type from the namespace-level ColorCallBackDelegate,
        /// though the signatures match.
        /// </summary>
        public delegate void ColorCallBackDelegate(Color col);
        private Color _color = Color.Black;
        public ColorCallBackDelegate _f39ec_;

        public Color color { get { return _color; } set { _color = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws a 3-pixel line across the vertical middle, from x 2 to Width - 3.
            using (Pen pen = new Pen(_color, 3))
                e.Graphics.DrawLine(pen, 2, Height / 2, Width - 3, Height / 2);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = _color;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    color = dlg.Color;
                    // Unlike _c200_, no lock callback and no ValueChanged event accompany the
                    // pick.
                    _f39ec_?.Invoke(_color);
                }
            }
        }
    }

    /// <summary>Line thickness chosen from the list given in _f3a06_.</summary>
    public class _c203_ : ComboBox
    {
        public delegate void WidthCallBackDelegate(double lineWidth);
        public WidthCallBackDelegate _f3a05_;
        public event EventHandler ValueChanged;
        /// <summary>
        /// Null until _f3a06_ is set; until then, thickness selects nothing.
        /// </summary>
        private double[] list;
        private double _thickness;

        public _c203_() { DropDownStyle = ComboBoxStyle.DropDownList; }

        public double[] _f3a06_
        {
            get { return list; }
            set
            {
                list = value;
                Items.Clear();
                if (value != null)
                    foreach (double d in value) Items.Add(d);
                // Reapplying the stored thickness selects it in the new list. With list {0.25,
                // 0.5, 1} and thickness 0.5 the index becomes 1. A thickness not in the list
                // leaves no row selected, but the value is kept.
                thickness = _thickness;
            }
        }

        public double thickness
        {
            get { return _thickness; }
            set
            {
                _thickness = value;
                SelectedIndex = list == null ? -1 : Array.IndexOf(list, value);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Programmatic selections land on the stored value and so return here. Only a user's
            // choice of a different entry updates the value and fires ValueChanged and then
            // _f3a05_.
            if (SelectedIndex < 0 || list[SelectedIndex] == _thickness) return;
            _thickness = list[SelectedIndex];
            ValueChanged?.Invoke(this, EventArgs.Empty);
            _f3a05_?.Invoke(_thickness);
        }
    }

    /// <summary>Line style (solid, dashed, dotted, dash-dot), each row drawn as its pattern.</summary>
    public class LineStyleControl : ComboBox
    {
        public delegate void StyleCallBackDelegate(LineStyle style);
        public StyleCallBackDelegate _f3a00_;
        public event EventHandler ValueChanged;
        /// <summary>
        /// This order fixes the item index of each style, both for selection and for drawing the
        /// rows.
        /// </summary>
        private static readonly LineStyle[] styles = { LineStyle.STY_STDLINE, LineStyle.STY_DASH, LineStyle.STY_DOT, LineStyle.STY_DASHDOT };
        private LineStyle _style = LineStyle.STY_STDLINE;

        public LineStyleControl()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            foreach (LineStyle s in styles) Items.Add(s);
            // styles[0] equals the initial _style, so this selection raises no event.
            SelectedIndex = 0;
        }

        public LineStyle style
        {
            get { return _style; }
            // A style outside the array gives index -1, which leaves the box empty while _style
            // holds the value.
            set { _style = value; SelectedIndex = Array.IndexOf(styles, value); }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedIndex < 0 || styles[SelectedIndex] == _style) return;
            _style = styles[SelectedIndex];
            ValueChanged?.Invoke(this, EventArgs.Empty);
            _f3a00_?.Invoke(_style);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index -1 comes for the empty box, which gets its background only.
            if (e.Index < 0) return;
            using (Pen pen = new Pen(e.ForeColor, 2))
            {
                // STY_STDLINE matches no case and keeps the pen's default solid style.
                switch (styles[e.Index])
                {
                    case LineStyle.STY_DASH: pen.DashStyle = DashStyle.Dash; break;
                    case LineStyle.STY_DOT: pen.DashStyle = DashStyle.Dot; break;
                    case LineStyle.STY_DASHDOT: pen.DashStyle = DashStyle.DashDot; break;
                }
                // Each pattern is drawn as a 2-pixel line through the row's vertical middle, 4
                // pixels in from each side.
                int y = e.Bounds.Y + e.Bounds.Height / 2;
                e.Graphics.DrawLine(pen, e.Bounds.X + 4, y, e.Bounds.Right - 4, y);
            }
        }
    }

    /// <summary>Line end cap; reverse marks the start cap of a line.</summary>
    public class _c201_ : ComboBox
    {
        public delegate void LineEndCapCallBackDelegate(_f2e9c_ cap);
        public LineEndCapCallBackDelegate _f39f4_;
        public bool reverse;
        private _f2e9c_ _cap;

        public _c201_()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            // The list holds every value of _f2e9c_, and the first is selected at start.
            foreach (_f2e9c_ c in Enum.GetValues(typeof(_f2e9c_))) Items.Add(c);
            SelectedIndex = 0;
        }

        public _f2e9c_ cap { get { return _cap; } set { _cap = value; SelectedItem = value; } }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // As in the other boxes, only a user's change to a different cap reaches _f39f4_. This
            // box raises no ValueChanged event.
            if (SelectedIndex < 0 || (_f2e9c_)SelectedItem == _cap) return;
            _cap = (_f2e9c_)SelectedItem;
            _f39f4_?.Invoke(_cap);
        }
    }
}
