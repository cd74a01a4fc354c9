/*
 * Declares sequential-layout structs that mirror native point and rectangle types, plus a record
 * of two handles, a position, a size and flags. NativeRect keeps its edges as unsigned values and
 * derives location and size from them.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace GalriVia.OS
{
	/// <summary>
	/// Sequential layout keeps the fields in declared order, so the struct matches a native two-int
	/// point.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct NativePoint 
	{
		public int x;
		public int y;

		public NativePoint( int x, int y )
		{
			this.x = x;
			this.y = y;
		}

		public NativePoint( Point point )
		{
			x = point.X;
			y = point.Y;
		}
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct NativeRect
	{
		public uint left;
		public uint top;
		public uint right;
		public uint bottom;

		public NativePoint Location
		{
			get
			{
				return new NativePoint( (int)left, (int)top );
			}
			set
			{
				// Moves right and bottom by the same offset as left and top so the size is kept;
				// e.g. left 10, right 30, moved to x 5 gives right 25, width still 20.
				right -= ( left - (uint)value.x );
				bottom -= ( top - (uint)value.y );
				left = (uint)value.x;
				top = (uint)value.y;
			}
		}
		public uint Width
		{
			get
			{
				return right - left;
			}
			set
			{
				// Only the right edge moves; the left edge stays where it is.
				right = left + value;
			}
		}
		public uint Height
		{
			get
			{
				return bottom - top;
			}
			set
			{
				bottom = top + value;
			}
		}
		public override string ToString()
		{
			return Convert.ToString(left) + ":" + Convert.ToString(top) + ":"
				+ Convert.ToString(right) + ":" + Convert.ToString(bottom);
		}
	}

	public struct NativeBitmapInfo
	{	
		public IntPtr hbmMask;
		public IntPtr hbmColor;
		public int x;
		public int y;
		public int cx;
		public int cy;
		public uint flags;
		public override string ToString()
		{
			// Assumes flags holds values defined in SetWindowPosFlags (the layout is that of WINDOWPOS). An unknown value prints as
			// a plain number.
			return Convert.ToString(x) + ":" + Convert.ToString(y) + ":" + Convert.ToString(cx) + ":" +
				Convert.ToString(cy) + ":" + ((SetWindowPosFlags)flags).ToString();
		}
	}

}
