#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Canvas
{
	/// <summary>A point of a curve, in curve units.</summary>
	public class _c14_
	{
		public double X;
		public double Y;

		public _c14_(double x, double y)
		{
			X = x;
			Y = y;
		}
	}

	/// <summary>The curve through the points: y at x, ok false where it has no value.</summary>
	public delegate double _d1_(double x, out bool ok);

	/// <summary>
	/// Curve editor: a drawing area (_f250_) whose points can be selected and dragged, with the
	/// axis values as captions around it.
	/// </summary>
	public class Canvas : UserControl
	{
		/// <summary>Raised when a point is selected or loses the selection.</summary>
		public class _c10_ : EventArgs
		{
		}

		/// <summary>Mouse position in curve units.</summary>
		public class _c13_ : EventArgs
		{
			public double _f1ee_;
			public double _f1ef_;
		}

		/// <summary>The drawing area. The range runs from (_f12e_, _f130_) to (_f12f_, _f131_).</summary>
		public class _c16_ : Control
		{
			public double _f12e_;
			public double _f12f_ = 10.0;
			public double _f130_;
			public double _f131_ = 10.0;
			/// <summary>Pens of the grid, the curve and the selected point.</summary>
			public Pen _f149_ = Pens.LightGray;
			public Pen _f14a_ = Pens.Black;
			public Pen _f14b_ = Pens.Red;
			/// <summary>Number of grid lines per axis.</summary>
			public int grid = 10;
			/// <summary>The curve drawn through the points; without it they are joined by straight lines.</summary>
			public _d1_ _fb1_;
			public event EventHandler<_c10_> EventBearPointGetSelection;
			public event EventHandler<_c10_> EventBearPointLostSelection;
			public event EventHandler<_c13_> EventMouseMove;

			internal List<_c14_> points = new List<_c14_>();
			private _c14_ selected;
			private bool dragging;

			public _c16_()
			{
				DoubleBuffered = true;
				BackColor = Color.White;
			}

			/// <summary>The points of the curve.</summary>
			public _c14_[] _f1c6_()
			{
				return points.ToArray();
			}

			/// <summary>The selected point as an array of one, or an empty array.</summary>
			public _c14_[] GetSelectedPoints()
			{
				return selected == null ? new _c14_[0] : new _c14_[] { selected };
			}

			/// <summary>Draws the curve again.</summary>
			public void _f1ca_()
			{
				Invalidate();
			}

			private PointF ToScreen(_c14_ p)
			{
				double w = _f12f_ - _f12e_, h = _f131_ - _f130_;
				return new PointF((float)((p.X - _f12e_) / (w == 0 ? 1 : w) * (Width - 1)),
					(float)((Height - 1) - (p.Y - _f130_) / (h == 0 ? 1 : h) * (Height - 1)));
			}

			private _c14_ ToCurve(Point p)
			{
				return new _c14_(_f12e_ + (double)p.X / Math.Max(1, Width - 1) * (_f12f_ - _f12e_),
					_f130_ + (double)(Height - 1 - p.Y) / Math.Max(1, Height - 1) * (_f131_ - _f130_));
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);
				for (int i = 1; i < grid; i++)
				{
					e.Graphics.DrawLine(_f149_, i * Width / grid, 0, i * Width / grid, Height);
					e.Graphics.DrawLine(_f149_, 0, i * Height / grid, Width, i * Height / grid);
				}
				if (_fb1_ != null)
				{
					PointF last = PointF.Empty;
					bool have = false;
					for (int px = 0; px < Width; px++)
					{
						bool ok;
						double x = ToCurve(new Point(px, 0)).X;
						double y = _fb1_(x, out ok);
						if (ok)
						{
							PointF s = ToScreen(new _c14_(x, y));
							if (have) e.Graphics.DrawLine(_f14a_, last, s);
							last = s;
						}
						have = ok;
					}
				}
				else
					for (int i = 1; i < points.Count; i++)
						e.Graphics.DrawLine(_f14a_, ToScreen(points[i - 1]), ToScreen(points[i]));
				foreach (_c14_ p in points)
				{
					PointF s = ToScreen(p);
					e.Graphics.DrawRectangle(p == selected ? _f14b_ : _f14a_, s.X - 2, s.Y - 2, 4, 4);
				}
			}

			protected override void OnMouseDown(MouseEventArgs e)
			{
				base.OnMouseDown(e);
				_c14_ hit = null;
				foreach (_c14_ p in points)
				{
					PointF s = ToScreen(p);
					if (Math.Abs(s.X - e.X) <= 4 && Math.Abs(s.Y - e.Y) <= 4)
						hit = p;
				}
				selected = hit;
				dragging = hit != null;
				if (hit != null && EventBearPointGetSelection != null)
					EventBearPointGetSelection(this, new _c10_());
				if (hit == null && EventBearPointLostSelection != null)
					EventBearPointLostSelection(this, new _c10_());
				Invalidate();
			}

			protected override void OnMouseMove(MouseEventArgs e)
			{
				base.OnMouseMove(e);
				_c14_ c = ToCurve(e.Location);
				if (dragging && Enabled)
				{
					selected.X = c.X;
					selected.Y = c.Y;
					Invalidate();
				}
				if (EventMouseMove != null)
					EventMouseMove(this, new _c13_ { _f1ee_ = c.X, _f1ef_ = c.Y });
			}

			protected override void OnMouseUp(MouseEventArgs e)
			{
				base.OnMouseUp(e);
				dragging = false;
			}
		}

		public _c16_ _f250_;
		/// <summary>Captions of the x axis (start, end) and the y axis (start, end).</summary>
		public Label _f21e_, _f220_, _f21f_, _f221_;

		public Canvas()
		{
			_f250_ = new _c16_();
			_f21e_ = new Label();
			_f220_ = new Label();
			_f21f_ = new Label();
			_f221_ = new Label();
			_f21e_.Dock = _f220_.Dock = DockStyle.Bottom;
			_f221_.Dock = _f21f_.Dock = DockStyle.Top;
			_f220_.TextAlign = ContentAlignment.TopRight;
			_f250_.Dock = DockStyle.Fill;
			Controls.Add(_f250_);
			Controls.Add(_f221_);
			Controls.Add(_f21f_);
			Controls.Add(_f220_);
			Controls.Add(_f21e_);
		}

		public double _f12e_ { get { return _f250_._f12e_; } set { _f250_._f12e_ = value; } }
		public double _f12f_ { get { return _f250_._f12f_; } set { _f250_._f12f_ = value; } }
		public double _f130_ { get { return _f250_._f130_; } set { _f250_._f130_ = value; } }
		public double _f131_ { get { return _f250_._f131_; } set { _f250_._f131_ = value; } }
		/// <summary>Number of grid lines per axis.</summary>
		public int _f21a_ { get { return _f250_.grid; } set { _f250_.grid = value; _f250_.Invalidate(); } }
		/// <summary>Axis settings the callers pass (a flag and a count); the canvas keeps them as given.</summary>
		public bool _f219_;
		public int _f21b_;

		/// <summary>Draws the area again after its range changed.</summary>
		public void UpdateImageSections()
		{
			_f250_.Invalidate();
		}

		/// <summary>Sets the axis captions: x from x0 to x1, y from y0 to y1.</summary>
		public void _f233_(double x0, double x1, double y0, double y1)
		{
			_f21e_.Text = x0.ToString();
			_f220_.Text = x1.ToString();
			_f21f_.Text = y0.ToString();
			_f221_.Text = y1.ToString();
		}

		/// <summary>Takes the points of the curve.</summary>
		public void _f120_(List<_c14_> points)
		{
			_f250_.points = new List<_c14_>(points);
			_f250_.Invalidate();
		}

		public _c14_[] GetBearPoints()
		{
			return _f250_._f1c6_();
		}
	}
}
