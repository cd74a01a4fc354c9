/*
 * Double-precision rectangle kept as origin plus width and height. It offers float and
 * System.Drawing conversions, containment and intersection tests, and in-place combine, inflate
 * and offset. Area tests go through RectangleF, so they follow that type's rules at float
 * precision. The segment overload instead measures how much of an axis-parallel segment lies
 * inside.
 */
using System;

namespace GalriVia
{
	public struct RectangleD
	{
		double x;
		double y;

		double w;
		double h;

		public double X {
			get { return x; }
			set { x = value; }
		}
		public double Y {
			get { return y; }
			set { y = value; }
		}

		/// <summary>
		/// _fff2_ and _fffb_ return the same float cast of x, as do _fff3_ and _fffc_ for y.
		/// </summary>
		public float _fff2_ {
			get	{ return (float)x; }
		}
		public float _fff3_ {
			get { return (float)y; }
		}

		public double Left {
			get { return x; }
			set { x = value; }
		}
		public double Top { 
			get { return y; }
			set { y = value; }
		}
		public float _fffb_ {
			get	{ return (float)x; }
		}
		public float _fffc_ {
			get { return (float)y; }
		}
		public PointD Origin {
			get { return new PointD(x, y); }
		}
		public PointD Location {
			get { return new PointD(x, y); }
			set { x = value.X; y = value.Y; }
		}
		public PointD Center {
			get { return new PointD(x + w / 2.0, y + h / 2.0); }
		}

		public double Width {
			get { return w; }
			set { w = value; }
		}

		public double Height {
			get { return h; }
			set { h = value; }
		}
		public float _fff9_ {
			get {  return (float)w; }
		}
		public float _fffa_	{
			get {  return (float)h;	}
		}
		public _s19_ Extent {
			get { return new _s19_(w, h); }
		}

		public System.Drawing.RectangleF _f24e6_()  {
			return new System.Drawing.RectangleF((float)x, (float)y, (float)w, (float)h);
		}
		/// <summary>
		/// Casting truncates toward zero, so x=-1.7 becomes -1 and w=2.9 becomes 2.
		/// </summary>
		public System.Drawing.Rectangle ToRectangle() {
			return new System.Drawing.Rectangle((int)x, (int)y, (int)w, (int)h);
		}

		/// <summary>
		/// Setting Right or Bottom moves the origin and keeps the size. With Width 10, Right=30
		/// sets x to 20.
		/// </summary>
		public double Right {
			get { return x + w; }
			set { x = value - w; }
		}
		public double Bottom {
			get { return y + h; }
			set { y = value - h; }
		}

		public RectangleD(System.Drawing.RectangleF p) 
		{
			x = p.X;
			y = p.Y;
			w = p.Width;
			h = p.Height;
		}
		public RectangleD(PointD p, _s19_ s)
		{
			x = p.X;
			y = p.Y;
			w = s.Width;
			h = s.Height;
		}
		/// <summary>
		/// Accepts corners in any order. Corners (5,8) and (2,1) give x=2, y=1, w=3, h=7.
		/// </summary>
		public RectangleD(PointD p1, PointD p2)
		{
			x = Math.Min (p1.X, p2.X);
			y = Math.Min (p1.Y, p2.Y);
			w = Math.Abs (p2.X - p1.X);
			h = Math.Abs (p2.Y - p1.Y);
		}
		public RectangleD(double px, double py, double pw, double ph)
		{
			x = px;
			y = py;
			w = pw;
			h = ph;
		}

		public bool IntersectsWith(RectangleD r)
		{
			return _f24e6_ ().IntersectsWith(r._f24e6_ ());
		}
		public bool IntersectsWith(System.Drawing.RectangleF r)
		{
			return _f24e6_ ().IntersectsWith(r);
		}	
		public Boolean Contains(PointD p)
		{
			return _f24e6_ ().Contains (p._f24e2_ ());
		}
		/// <summary>
		/// Returns the length of the part of an axis-parallel segment inside the rectangle, or 0
		/// for a slanted or missing one. A vertical segment needs its X strictly inside the
		/// rectangle, and its Y span is then clipped to the rectangle. With Y=0, Height=10 and a
		/// segment from y=4 to 15, the result is 10-4=6. A zero-length segment returns 1 when
		/// strictly inside.
		/// </summary>
		public double IntersectsWith(_s17_ l)
		{
			double pyt, pyb, pxl, pxr;
			if (FTCompare._f2c54_ (l.p1.X, l.p2.X)) {
				if (FTCompare._f2c54_ (l.p1.Y, l.p2.Y)) {
					if (l.p1.X - 0.0f > X && 
						l.p1.X + 0.0f < X + Width) {
						if (l.p1.Y - 0.0f > Y && 
							l.p1.Y + 0.0f < Y + Height) {
							return 1;
						}
					}
				} else {
					if (l.p1.X - 0.0f > X && l.p1.X + 0.0f < X + Width) {
						pyt = Math.Min (l.p1.Y, l.p2.Y);
						pyb = Math.Max (l.p1.Y, l.p2.Y);

						if (pyb <= Y || pyt >= Y + Height)
							return 0;
						if (pyt <= Y && pyb >= Y + Height)
							return Height;
						if (pyt <= Y && pyb >= Y)
							return pyb - Y;
						if (pyt <= Y + Height && pyb >= Y + Height)
							return (Y + Height) - pyt;
						return pyb - pyt;
					}
				}
			} else {
				// Horizontal case, mirroring the vertical clipping along X.
				if (!FTCompare._f2c54_ (l.p1.Y, l.p2.Y))
					return 0;
				if (l.p1.Y - 0.0f > Y && l.p1.Y + 0.0f < Y + Height) {
					pxl = Math.Min (l.p1.X, l.p2.X);
					pxr = Math.Max (l.p1.X, l.p2.X);
					if (pxr <= X || pxl >= X + Width)
						return 0;
					if (pxl <= X && pxr >= X + Width)
						return Width;
					if (pxl <= X && pxr >= X)
						return pxr - X;
					if (pxl <= X + Width && pxr >= X + Width)
						return (X + Width) - pxl;
					return pxr - pxl;
				}
			}
			return 0;
		}
		/// <summary>
		/// Right and bottom are read before x and y move, because w and h are rebuilt from the new
		/// origin. Combining (0,0,10,10) with (5,-5,10,10) gives (0,-5,15,15).
		/// </summary>
		public void Combine(RectangleD r)
		{
			double r1 = x + w;
			double b1 = y + h;
			
			x = Math.Min(x, r.x);
			y = Math.Min(y, r.y);

			w = Math.Max(r1, r.x + r.w) - x;
			h = Math.Max(b1, r.y + r.h) - y;
		}

		/// <summary>
		/// Each side moves out by the amount, so the size grows by twice it. Negative amounts
		/// shrink the rectangle.
		/// </summary>
		public void Inflate(double xw, double yh)
		{
			x -= xw;
			y -= yh;

			w += 2 * xw;
			h += 2 * yh;
		}
		public void Inflate(_s19_ size)
		{
			x -= size.Width;
			y -= size.Height;

			w += 2 * size.Width;
			h += 2 * size.Height;
		}

		/// <summary>
		/// Moves only the origin; the size stays the same.
		/// </summary>
		public void Offset(PointD offset)
		{
			x += offset.X;
			y += offset.Y;
		}
		public void Offset(System.Drawing.Point offset)
		{
			x += offset.X;
			y += offset.Y;
		}
		public void Offset(double xw, double yh)
		{
			x += xw;
			y += yh;
		}
	
	}
}
