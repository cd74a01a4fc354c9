/*
 * Declares point, rectangle and window-position structures and an enum for exchange with native
 * Windows calls. Sequential layout makes each struct's field order its memory layout, matching the
 * Win32 POINT, RECT and WINDOWPOS structures. RECT keeps its edges as unsigned values and derives
 * Location, Width and Height from them, relying on unsigned wraparound.
 */
using System;
using System.Runtime.InteropServices;

namespace GalriVia.OS
{
    /// <summary>
    /// Point
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int x;
        public int y;

        public POINT(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public POINT(System.Drawing.Point point)
        {
            x = point.X;
            y = point.Y;
        }
    }

    /// <summary>
    /// Rectangle
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public uint left;
        public uint top;
        public uint right;
        public uint bottom;

        public POINT Location
        {
            get
            {
                return new POINT((int)this.left, (int)this.top);
            }
            set
            {
                // Moves right and bottom by the same offset as left and top so the size is kept,
                // through unsigned wraparound: left 10, right 50, new x 30 makes 10 − 30 wrap, and
                // 50 minus that wraps back to 70, so the width stays 40.
                this.right -= this.left - (uint)value.x;
                this.bottom -= this.top - (uint)value.y;
                this.left = (uint)value.x;
                this.top = (uint)value.y;
            }
        }

        public uint Width
        {
            get
            {
                return this.right - this.left;
            }
            set
            {
                this.right = this.left + value;
            }
        }

        public uint Height
        {
            get
            {
                return this.bottom - this.top;
            }
            set
            {
                this.bottom = this.top + value;
            }
        }

        public override string ToString()
        {
            return this.left + ":" + this.top + ":" + this.right + ":" + this.bottom;
        }
    }

    /// <summary>
    /// Window position
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WINDOWPOS
    {
        public IntPtr hwnd;
        public IntPtr hwndInsertAfter;

        public int x;
        public int y;
        public int cx;
        public int cy;
        public uint flags;

        public override string ToString()
        {
            // The flags are shown by their SetWindowPosFlags names.
            return this.x + ":" + this.y + ":" + this.cx + ":" + this.cy + ":" + ((SetWindowPosFlags)this.flags).ToString();
        }
    }

    /// <summary>
    /// Text encoding the program writes its files in (options, FileEncoding); Default is the
    /// system code page.
    /// </summary>
    public enum _f2cca_
    {
        Default
    }
}
