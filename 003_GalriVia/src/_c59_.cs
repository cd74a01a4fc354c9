/*
 * Mutable 2D affine transform holding a 2x2 matrix plus an offset. A point maps to (m11·x + m21·y
 * + dx, m12·x + m22·y + dy). Each operation changes the instance in place, either before the
 * existing mapping (in the input's coordinates) or after it (in output coordinates). Because of
 * this, the order of calls changes the result.
 */
using System;

namespace GalriVia
{
	public class _c59_
	{
		double m11, m12;
		double m21, m22;
		double dx, dy;

		/// <summary>
		/// Identity: every point maps to itself.
		/// </summary>
		public _c59_()
		{
			m11 = 1;
			m12 = 0;

			m21 = 0;
			m22 = 1;

			dx = 0;
			dy = 0;
		}
		public _c59_(double a11, double a12,
			double a21, double a22,
			double offsetX, double offsetY)
		{
			m11 = a11;
			m12 = a12;

			m21 = a21;
			m22 = a22;

			dx = offsetX;
			dy = offsetY;
		}

		public _c59_ Clone()
		{
			return (_c59_)this.MemberwiseClone();
		}


		/// <summary>
		/// The offset is taken in input coordinates, so it goes through the matrix first. After a
		/// scale by 2, an offset of (1,0) moves dx by 2. _f1007_ adds the offset to dx and dy
		/// unchanged.
		/// </summary>
		public void _f1006_(double offsetX, double offsetY)
		{
			dx += m11 * offsetX + m21 * offsetY;
			dy += m12 * offsetX + m22 * offsetY;
		}

		public void _f1007_(double offsetX, double offsetY)
		{
			dx += offsetX;
			dy += offsetY;
		}

		/// <summary>
		/// Degrees, applied before the current mapping, and dx and dy stay put. From the identity,
		/// 90° gives m11=0, m12=1, m21=-1, m22=0, so the point (1,0) maps to (0,1).
		/// </summary>
		public void _f1008_(double angle)
		{
			double r = angle/180 * System.Math.PI;
			
			double pi = Math.Sin(r);
			double pc = Math.Cos(r);
			
			double t0 = m11, t1 = m12, t2 = m21, t3 = m22;
			
			m11 = t0*pc+t2*pi;
			m12 = t1*pc+t3*pi;
			m21 = -t0*pi + t2*pc;
			m22 = -t1*pi + t3*pc;
			
		}

		/// <summary>
		/// Rotates after the current mapping, so the offset is rotated as well.
		/// </summary>
		public void _f100f_(double angle)
		{
			double r = angle/180 * System.Math.PI;
			double pi = Math.Sin(r);
			double pc = Math.Cos(r);

			double t0 = m11, t1 = m12, t2 = m21, t3 = m22;
			double t4 = dx, t5 = dy;
			
			m11 = t0*pc - t1*pi;
			m12 = t0*pi + t1*pc;
			m21 = t2*pc - t3*pi;
			m22 = t2*pi + t3*pc;
			dx = t4*pc- t5*pi;
			dy = t4*pi + t5*pc;
		}

		/// <summary>
		/// Scales the input axes, leaving the offset alone. _f1011_ scales the output, including dx
		/// and dy.
		/// </summary>
		public void _f1010_(double scaleX, double scaleY)
		{
			m11 *= scaleX;
			m12 *= scaleX;

			m21 *= scaleY;
			m22 *= scaleY;
		}

		public void _f1011_(double scaleX, double scaleY)
		{
			m11 *= scaleX;
			m12 *= scaleY;

			m21 *= scaleX;
			m22 *= scaleY;

			dx *= scaleX;
			dy *= scaleY;
		}

		/// <summary>
		/// Overwrites each element of the passed array with its mapped point.
		/// </summary>
		public void TransformPoints(PointD[] pts)
		{
			for (int i = 0; i < pts.Length; ++i) {
				double x = pts[i].X;
				double y = pts[i].Y;
				pts[i] = new PointD(m11 * x + m21 * y + dx, 
					m12 * x + m22 * y + dy);
			}
		}
	}
}
