/*
 * A rotary input control drawn as a three-spoke wheel, a ten-tick knob or a needle dial, depending
 * on Style. Dragging turns the pointer's angle around Center into small steps that accumulate in
 * currentValue; that value may run over several turns and is clamped to Minimum..Maximum.
 * displayAngle is the value reduced to one turn, and it is what gets painted. The Value setter,
 * the mouse wheel and a double-click set the value directly or, with Animate on, let
 * animationTimer ease it toward targetValue. Each of these paths raises ValueChanged and repaints,
 * and with FollowExternalAngle set, painting shows ExternalAngle instead.
 */
namespace SteeringWheelCtrl
{
	public partial class _c279_ : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// _f1025_ is the dial (upper half, pivot near the bottom edge) and _e1f5_ the knob.
		/// </summary>
		public enum _f2de1_
		{
			_f1025_,
			Wheel,
			_e1f5_
		}

		public enum _f43bf_
		{
			/// <summary>
			/// Clockwise is the enum default, matching the initial direction of -1.
			/// </summary>
			Clockwise,
			CounterClockwise
		}

		/// <summary>
		/// Pointer angle minus displayAngle, taken on a press and again when a drag hits a limit,
		/// so the shape turns relative to where it was grabbed instead of jumping to the pointer.
		/// </summary>
		private double grabAngleOffset;

		/// <summary>
		/// Angle that is painted: currentValue modulo a full turn, which keeps the sign of
		/// currentValue as C# % does.
		/// </summary>
		private double displayAngle;

		/// <summary>
		/// Accumulated rotation. It is not wrapped, so two full turns give about 12.57.
		/// </summary>
		private double currentValue;

		private double externalAngle;

		/// <summary>
		/// displayAngle after the previous mouse event; each drag step is measured from it.
		/// </summary>
		private double lastAngle;

		/// <summary>
		/// Clamped goal that OnAnimationTick eases currentValue toward.
		/// </summary>
		private double targetValue;

		private bool animate;

		private bool followExternalAngle;

		private bool debug;

		private double minimum;

		private double maximum = 100.0;

		private double defaultValue;

		private System.Drawing.Color wheelColor = System.Drawing.Color.Black;

		/// <summary>
		/// Sign applied to every angle: -1 for Clockwise, +1 for CounterClockwise, set through
		/// Orientation.
		/// </summary>
		private double direction = -1.0;

		private bool interacting;

		private bool test;

		private _f43bf_ orientation;

		private _f2de1_ style = _f2de1_.Wheel;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Timer animationTimer;

		private System.Windows.Forms.Timer interactionTimer;

		/// <summary>
		/// Pivot for both drawing and mouse angles. For Wheel and _e1f5_ it is the middle of the
		/// control; otherwise it is centred horizontally and 15 px above the bottom edge, e.g.
		/// (100, 85) on a 200×100 control.
		/// </summary>
		private System.Drawing.Point Center
		{
			get
			{
				if (style == _f2de1_.Wheel || style == _f2de1_._e1f5_)
				{
					return new System.Drawing.Point(base.Width / 2, base.Height / 2);
				}

				return new System.Drawing.Point(base.Width / 2, base.Height - 15);
			}
		}

		/// <summary>
		/// True while a press holds mouse capture, or after a wheel notch with FollowExternalAngle
		/// set, until interactionTimer clears it. The test flag forces true.
		/// </summary>
		public bool IsInteracting
		{
			get
			{
				if (!test)
				{
					return interacting;
				}

				return true;
			}
		}

		/// <summary>
		/// Each notch adds Delta × 0.0034906585…, e.g. 120 gives about 0.419, and goes through
		/// Value so clamping and animation apply. With FollowExternalAngle on and no drag active,
		/// interacting is raised and the 500 ms interactionTimer enabled to clear it later.
		/// </summary>
		protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
		{
			if (FollowExternalAngle && !base.Capture)
			{
				interacting = true;
				interactionTimer.Interval = 500;
				interactionTimer.Enabled = true;
			}

			Value = currentValue + (double)e.Delta * 0.0034906585039886591;
		}

		public event System.EventHandler ValueChanged;

		public System.Drawing.Color WheelColor
		{
			get
			{
				return wheelColor;
			}
			set
			{
				wheelColor = value;
			}
		}

		public double Minimum
		{
			get
			{
				return minimum;
			}
			set
			{
				minimum = value;
			}
		}

		public double Maximum
		{
			get
			{
				return maximum;
			}
			set
			{
				maximum = value;
			}
		}

		public double DefaultValue
		{
			get
			{
				return defaultValue;
			}
			set
			{
				defaultValue = value;
			}
		}

		public bool Animate
		{
			get
			{
				return animate;
			}
			set
			{
				animate = value;
			}
		}

		public bool FollowExternalAngle
		{
			get
			{
				return followExternalAngle;
			}
			set
			{
				followExternalAngle = value;
			}
		}

		public _f43bf_ Orientation
		{
			get
			{
				return orientation;
			}
			set
			{
				orientation = value;
				// Every angle in the drawing and drag maths is multiplied by this sign.
				direction = ((orientation == _f43bf_.CounterClockwise) ? 1 : (-1));
			}
		}

		public double Value
		{
			get
			{
				return currentValue;
			}
			set
			{
				// Out-of-range input is clamped first, e.g. 150 with Maximum 100 becomes 100.
				targetValue = value;
				if (targetValue < Minimum)
				{
					targetValue = Minimum;
				}

				if (targetValue > Maximum)
				{
					targetValue = Maximum;
				}

				// With Animate on, only the target is stored; currentValue, the repaint and
				// ValueChanged then come from OnAnimationTick.
				if (animate)
				{
					if (targetValue < Minimum)
					{
						targetValue = Minimum;
					}

					if (targetValue > Maximum)
					{
						targetValue = Maximum;
					}

					animationTimer.Start();
					return;
				}

				currentValue = targetValue;
				// Wrap to one turn for drawing, e.g. 7.0 becomes about 0.717.
				displayAngle = currentValue % 6.2831853071795862;
				Invalidate();
				// Update paints at once, so the new angle is on screen before ValueChanged
				// handlers run.
				Update();
				if (ValueChanged != null)
				{
					ValueChanged.Invoke(this, new System.EventArgs());
				}
			}
		}

		public double ExternalAngle
		{
			get
			{
				return externalAngle;
			}
			set
			{
				// Repaint only when the angle moves by more than 1e-6; the field is stored either
				// way.
				if (System.Math.Abs(externalAngle - value) > 9.9999999999999995E-07)
				{
					Invalidate();
				}

				externalAngle = value;
			}
		}

		public _f2de1_ Style
		{
			get
			{
				return style;
			}
			set
			{
				style = value;
			}
		}

		public bool Debug
		{
			get
			{
				return debug;
			}
			set
			{
				debug = value;
			}
		}

		public _c279_()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Draws the rim, a hub and three spokes 120° apart, starting from angle × direction + 90°,
		/// so angle 0 points straight up. Pen width 5 + 2·exp runs from 7 at exp 1 down to 1 at exp
		/// -2. Only the exp -2 pass adds a red 8 px dot near the rim on the first spoke, which
		/// shows the rotation.
		/// </summary>
		private void DrawWheel(System.Drawing.Graphics g, double angle, int w, int h, int cx, int cy, System.Drawing.Color col, int exp)
		{
			try
			{
				using (System.Drawing.Pen pen = new System.Drawing.Pen(col, 5 + 2 * exp))
				{
					g.DrawEllipse(pen, new System.Drawing.Rectangle(cx - w / 2 + 3, cy - h / 2 + 3, w - 6, h - 6));
					using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(col))
					{
						g.FillEllipse(brush, new System.Drawing.Rectangle(cx - w / 10 - exp, cy - h / 10 - exp, w / 5 + 2 * exp, h / 5 + 2 * exp));
					}

					double num = System.Math.PI * 2.0 / 3.0 * (double)direction;
					bool flag = true;
					double num2 = angle * direction + System.Math.PI / 2.0;
					for (int i = 0; i < 3; i++)
					{
						double num3 = System.Math.Cos(num2) * (double)(w - 2) / 2.0;
						// Screen y grows downward, hence the negated sine.
						double num4 = (0.0 - System.Math.Sin(num2)) * (double)(h - 2) / 2.0;
						g.DrawLine(pen, cx, cy, cx + (int)System.Math.Round(num3), cy + (int)System.Math.Round(num4));
						if (flag && exp == -2)
						{
							num3 = System.Math.Cos(num2) * (double)(w - 6) / 2.0 - 4.0;
							num4 = (0.0 - System.Math.Sin(num2)) * (double)(h - 6) / 2.0 - 4.0;
							using (System.Drawing.SolidBrush brush2 = new System.Drawing.SolidBrush(System.Drawing.Color.Red))
							{
								g.FillEllipse(brush2, new System.Drawing.Rectangle(cx + (int)System.Math.Round(num3), cy + (int)System.Math.Round(num4), 8, 8));
							}

							flag = false;
						}

						num2 += num;
					}

					using (System.Drawing.SolidBrush brush3 = new System.Drawing.SolidBrush(System.Drawing.Color.Gray))
					{
						g.FillEllipse(brush3, new System.Drawing.Rectangle(cx - w / 20, cy - h / 20, w / 10 - 1, h / 10 - 1));
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Ten rays 36° apart reach just past the outline ((w+2)/2). A gray disc inset 6 px and a
		/// dark centre half the size are then painted over them, so mostly the ray ends remain as
		/// ticks. Pen width is 9 + 2·exp, and the red 6 px marker is added on the exp -2 pass only.
		/// </summary>
		private void DrawKnob(System.Drawing.Graphics g, double angle, int w, int h, int cx, int cy, System.Drawing.Color col, int exp)
		{
			try
			{
				using (System.Drawing.Pen pen = new System.Drawing.Pen(col, 9 + 2 * exp))
				{
					using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(col))
					{
						g.FillEllipse(brush, new System.Drawing.Rectangle(cx - w / 2 + 1, cy - h / 2 + 1, w - 2, h - 2));
					}

					using (System.Drawing.SolidBrush brush2 = new System.Drawing.SolidBrush(col))
					{
						g.FillEllipse(brush2, new System.Drawing.Rectangle(cx - w / 10 - exp, cy - h / 10 - exp, w / 5 + 2 * exp, h / 5 + 2 * exp));
					}

					double num = System.Math.PI * 2.0 / 10.0 * (double)direction;
					bool flag = true;
					double num2 = angle * direction + System.Math.PI / 2.0;
					for (int i = 0; i < 10; i++)
					{
						double num3 = System.Math.Cos(num2) * (double)(w + 2) / 2.0;
						double num4 = (0.0 - System.Math.Sin(num2)) * (double)(h + 2) / 2.0;
						g.DrawLine(pen, cx, cy, cx + (int)System.Math.Round(num3), cy + (int)System.Math.Round(num4));
						if (flag && exp == -2)
						{
							num3 = System.Math.Cos(num2) * (double)(w - 6) / 2.0 - 3.0;
							num4 = (0.0 - System.Math.Sin(num2)) * (double)(h - 6) / 2.0 - 3.0;
							using (System.Drawing.SolidBrush brush3 = new System.Drawing.SolidBrush(System.Drawing.Color.Red))
							{
								g.FillEllipse(brush3, new System.Drawing.Rectangle(cx + (int)System.Math.Round(num3), cy + (int)System.Math.Round(num4), 6, 6));
							}

							flag = false;
						}

						num2 += num;
					}

					using (System.Drawing.SolidBrush brush4 = new System.Drawing.SolidBrush(System.Drawing.Color.Gray))
					{
						g.FillEllipse(brush4, new System.Drawing.Rectangle(cx - w / 2 + 6, cy - h / 2 + 6, w / 1 - 12, h / 1 - 12));
					}

					using (System.Drawing.SolidBrush brush5 = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(64, 64, 64)))
					{
						g.FillEllipse(brush5, new System.Drawing.Rectangle(cx - w / 4, cy - h / 4, w / 2, h / 2));
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// A needle from the pivot plus a filled quadrilateral between 25% and 50% of its length.
		/// The four corners are given in needle-relative units: x runs along the needle, and y
		/// gives a half-width of about 0.056 at the outer end and 0.045 at the inner end, widened
		/// by 2·exp/h. They are then rotated by the needle angle and scaled by w-2 and h-2.
		/// </summary>
		private void DrawDial(System.Drawing.Graphics g, double angle, int w, int h, int cx, int cy, System.Drawing.Color col, int exp)
		{
			try
			{
				using (System.Drawing.Pen pen = new System.Drawing.Pen(col, 5 + 2 * exp))
				{
					double num = angle * direction + System.Math.PI / 2.0;
					double num2 = System.Math.Cos(num) * (double)(w - 2) / 2.0;
					double num3 = (0.0 - System.Math.Sin(num)) * (double)(h - 2) / 2.0;
					g.DrawLine(pen, cx, cy, cx + (int)System.Math.Round(num2), cy + (int)System.Math.Round(num3));
					System.Drawing.PointF[] array = new System.Drawing.PointF[4];
					array[0] = new System.Drawing.PointF(0.5f, -5.5555558E-2f - (float)(2 * exp) / 1f / (float)h);
					array[1] = new System.Drawing.PointF(0.5f, 5.5555558E-2f + (float)(2 * exp) / 1f / (float)h);
					array[2] = new System.Drawing.PointF(0.25f, 4.5454547E-2f + (float)(2 * exp) / 1f / (float)h);
					array[3] = new System.Drawing.PointF(0.25f, -4.5454547E-2f - (float)(2 * exp) / 1f / (float)h);
					for (int i = 0; i < array.Length; i++)
					{
						array[i] = new System.Drawing.PointF((int)System.Math.Round((double)cx + (System.Math.Cos(num) * (double)array[i].X * (double)(w - 2) + System.Math.Sin(num) * (double)array[i].Y * (double)(w - 2))), (int)System.Math.Round((double)cy - System.Math.Sin(num) * (double)array[i].X * (double)(h - 2) + System.Math.Cos(num) * (double)array[i].Y * (double)(h - 2)));
					}

					using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(col))
					{
						g.FillPolygon(brush, array);
					}

					using (System.Drawing.SolidBrush brush2 = new System.Drawing.SolidBrush(System.Drawing.Color.Gray))
					{
						g.FillEllipse(brush2, new System.Drawing.Rectangle(cx - w / 20, cy - h / 20, w / 10 - 1, h / 10 - 1));
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Chooses the drawing by style. For the remaining style it replaces the passed size with
		/// (Width-40) by (2·Height-40) to match its low pivot, e.g. a 200×100 control gives
		/// 160×160.
		/// </summary>
		private void Draw(System.Drawing.Graphics g, double angle, int w, int h, int cx, int cy, System.Drawing.Color col, int exp)
		{
			try
			{
				if (style == _f2de1_.Wheel)
				{
					DrawWheel(g, angle, w, h, cx, cy, col, exp);
				}
				else if (style == _f2de1_._e1f5_)
				{
					DrawKnob(g, angle, w, h, cx, cy, col, exp);
				}
				else
				{
					w = base.Width - 40;
					h = 2 * base.Height - 40;
					DrawDial(g, angle, w, h, cx, cy, col, exp);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Adds (100 - per)% of 255 to each channel, capped at 255, fully opaque. per 100 leaves
		/// the colour as is, and per 50 adds 127, so black becomes (127,127,127).
		/// </summary>
		private System.Drawing.Color Lighten(System.Drawing.Color col, int per)
		{
			int num = col.R + (100 - per) * 255 / 100;
			int num2 = col.G + (100 - per) * 255 / 100;
			int num3 = col.B + (100 - per) * 255 / 100;
			num = System.Math.Min(num, 255);
			num2 = System.Math.Min(num2, 255);
			num3 = System.Math.Min(num3, 255);
			return System.Drawing.Color.FromArgb(num, num2, num3);
		}

		/// <summary>
		/// Paints the shape four times at one angle, from the widest, lightest pass (exp 1, 50%) to
		/// the narrowest, full-colour pass (exp -2, 100%), so each later pass sits inside the
		/// earlier ones and leaves a soft edge. When disabled, integer halving gives 25, 32, 40 and
		/// 50, a paler drawing.
		/// </summary>
		private void OnPaintWheel(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				double num = (followExternalAngle ? externalAngle : displayAngle);
				int num2 = base.Width - 20;
				int num3 = base.Height - 20;
				int x = Center.X;
				int y = Center.Y;
				int num4 = 1;
				if (!base.Enabled)
				{
					num4 = 2;
				}

				e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				Draw(e.Graphics, num, num2, num3, x, y, Lighten(wheelColor, 50 / num4), 1);
				Draw(e.Graphics, num, num2, num3, x, y, Lighten(wheelColor, 65 / num4), 0);
				Draw(e.Graphics, num, num2, num3, x, y, Lighten(wheelColor, 80 / num4), -1);
				Draw(e.Graphics, num, num2, num3, x, y, Lighten(wheelColor, 100 / num4), -2);
				// Debug text: the raw value at the left, and that value wrapped to one turn near
				// the right.
				if (debug)
				{
					e.Graphics.DrawString(System.Math.Round(currentValue, 2).ToString(), base.Font, System.Drawing.Brushes.Black, 30f, 0f);
					double num5 = currentValue % 6.2831853071795862;
					e.Graphics.DrawString(System.Math.Round(num5, 2).ToString(), base.Font, System.Drawing.Brushes.Black, num2 - 30, 0f);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Pointer angle around the pivot, with screen y flipped and the direction sign applied,
		/// minus the angle currently shown.
		/// </summary>
		private void UpdateGrabOffset(System.Windows.Forms.MouseEventArgs e, int cx, int cy)
		{
			try
			{
				grabAngleOffset = System.Math.Atan2(cy - e.Location.Y, e.Location.X - cx) * direction - displayAngle;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Starts a drag. Capture keeps moves coming even outside the control, the offset is
		/// normalised to [0, 2π), and lastAngle is seeded so the first step is measured from the
		/// current angle.
		/// </summary>
		private void OnWheelMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				int x = Center.X;
				int y = Center.Y;
				base.Capture = true;
				interacting = true;
				UpdateGrabOffset(e, x, y);
				if (grabAngleOffset < 0.0)
				{
					grabAngleOffset = System.Math.PI * 2.0 + grabAngleOffset;
				}

				lastAngle = displayAngle;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Ends the drag unless the test flag is set.
		/// </summary>
		private void OnWheelMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!test)
			{
				base.Capture = false;
				interacting = false;
			}
		}

		/// <summary>
		/// Acts only while a capture started by a press is held.
		/// </summary>
		private void OnWheelMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!base.Capture)
			{
				return;
			}

			try
			{
				int x = Center.X;
				int y = Center.Y;
				double num = y - e.Location.Y;
				double num2 = System.Math.Atan2(num, e.Location.X - x) * direction;
				// Normalise to [0, 2π), like the grab offset.
				if (num2 < 0.0)
				{
					num2 = System.Math.PI * 2.0 + num2;
				}

				displayAngle = num2 - grabAngleOffset;
				// Step since the last move. A step larger than half a turn is taken as crossing
				// the 0/2π seam, e.g. from 6.2 to 0.1 gives -6.1, corrected to about +0.18.
				double num3 = displayAngle - lastAngle;
				if (System.Math.Abs(num3) > System.Math.PI)
				{
					num3 = ((!(num3 < 0.0)) ? (num3 - System.Math.PI * 2.0) : (System.Math.PI * 2.0 + num3));
				}

				// Steps accumulate, so the value can run over several turns instead of wrapping.
				currentValue += num3;
				// At a limit the value is pinned, the drawn angle is matched to it and the grab
				// offset is rebuilt from the pointer. Dragging further past the limit keeps it
				// pinned, while turning back responds at once.
				if (currentValue < Minimum)
				{
					currentValue = Minimum;
					displayAngle = currentValue % 6.2831853071795862;
					UpdateGrabOffset(e, x, y);
				}

				if (currentValue > Maximum)
				{
					currentValue = Maximum;
					displayAngle = currentValue % 6.2831853071795862;
					UpdateGrabOffset(e, x, y);
				}

				lastAngle = displayAngle;
				if (ValueChanged != null)
				{
					ValueChanged.Invoke(this, new System.EventArgs());
				}

				Invalidate();
				Update();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sets the value and the drawn angle to DefaultValue directly, bypassing the Value setter,
		/// so neither clamping nor Animate applies.
		/// </summary>
		private void OnWheelMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				currentValue = (displayAngle = DefaultValue);
				if (ValueChanged != null)
				{
					ValueChanged.Invoke(this, new System.EventArgs());
				}
			}
			catch
			{
			}

			Invalidate();
		}

		/// <summary>
		/// Runs every 20 ms while animating, and each tick moves currentValue a quarter of the
		/// remaining distance. E.g. going from 0 toward 1 gives 0.25, 0.4375, 0.578…, with
		/// RefreshAngle raising ValueChanged each time. Within 0.01 it snaps to the target, stops
		/// the timer and raises ValueChanged a last time.
		/// </summary>
		private void OnAnimationTick(object sender, System.EventArgs e)
		{
			try
			{
				double num = 0.01;
				double num2 = 0.25;
				if (System.Math.Abs(targetValue - Value) > 9.9999997473787516E-06)
				{
					if (currentValue < targetValue && currentValue < targetValue - num)
					{
						currentValue += (targetValue - currentValue) * num2;
						if (currentValue < targetValue)
						{
							RefreshAngle();
							return;
						}
					}

					if (currentValue > targetValue && currentValue > targetValue + num)
					{
						currentValue -= (currentValue - targetValue) * num2;
						if (currentValue > targetValue)
						{
							RefreshAngle();
							return;
						}
					}

					currentValue = targetValue;
					displayAngle = currentValue % 6.2831853071795862;
					animationTimer.Stop();
				}
				else
				{
					animationTimer.Stop();
				}

				Invalidate();
				Update();
				if (ValueChanged != null)
				{
					ValueChanged.Invoke(this, new System.EventArgs());
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Wraps the value into the drawn angle, repaints at once and raises ValueChanged. Used for
		/// the intermediate animation steps.
		/// </summary>
		private void RefreshAngle()
		{
			try
			{
				displayAngle = currentValue % 6.2831853071795862;
				Invalidate();
				Update();
				if (ValueChanged != null)
				{
					ValueChanged.Invoke(this, new System.EventArgs());
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Disables itself, and clears interacting only if no drag has taken capture in the
		/// meantime.
		/// </summary>
		private void OnInteractionTimerTick(object sender, System.EventArgs e)
		{
			interactionTimer.Enabled = false;
			if (!base.Capture)
			{
				interacting = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates two timers owned by components, so both are disposed with it: animation every 20
		/// ms, interaction after 500 ms. Double buffering keeps the multi-pass painting from
		/// flickering, and the paint and mouse events are wired to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			animationTimer = new System.Windows.Forms.Timer(components);
			interactionTimer = new System.Windows.Forms.Timer(components);
			SuspendLayout();
			animationTimer.Interval = 20;
			animationTimer.Tick += new System.EventHandler(OnAnimationTick);
			interactionTimer.Interval = 500;
			interactionTimer.Tick += new System.EventHandler(OnInteractionTimerTick);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.DoubleBuffered = true;
			base.Name = "SteeringWheel";
			base.Paint += new System.Windows.Forms.PaintEventHandler(OnPaintWheel);
			base.MouseMove += new System.Windows.Forms.MouseEventHandler(OnWheelMouseMove);
			base.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(OnWheelMouseDoubleClick);
			base.MouseDown += new System.Windows.Forms.MouseEventHandler(OnWheelMouseDown);
			base.MouseUp += new System.Windows.Forms.MouseEventHandler(OnWheelMouseUp);
			ResumeLayout(false);
		}
	}
}
