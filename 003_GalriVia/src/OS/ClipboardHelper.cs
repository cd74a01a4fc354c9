/*
 * Moves enhanced metafiles to and from the Windows clipboard through user32 and gdi32 calls. Each
 * direction hands the clipboard a copied handle, or takes one from it.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace GalriVia.OS
{
    public class _c1e8_
    {
        [DllImport("user32.dll")]
        static extern bool OpenClipboard(IntPtr hWndNewOwner);
        [DllImport("user32.dll")]
        static extern bool EmptyClipboard();
        [DllImport("user32.dll")]
        static extern IntPtr SetClipboardData(UInt32 uFormat, IntPtr hMem);
        [DllImport("user32.dll")]
        static extern bool CloseClipboard();
        [DllImport("user32.dll")]
        static extern IntPtr GetClipboardData(UInt32 uFormat);

        [DllImport("gdi32.dll")]
        public static extern bool TextOut(IntPtr hdc, int nXStart, int nYStart, string lpString, int cbString);

        [DllImport("gdi32.dll")]
        static extern IntPtr CopyEnhMetaFile(IntPtr hemfSrc, IntPtr hNULL);
        [DllImport("gdi32.dll")]
        static extern bool DeleteEnhMetaFile(IntPtr hemf);

        [DllImport("gdiplus.dll", SetLastError = true)]
        static extern int GdipCreateBitmapFromGdiDib(IntPtr bminfo, IntPtr pixdat, ref IntPtr image);

        /// <summary>
        /// Pushes the enh metafile to clipboard.
        /// </summary>
        /// <param name="hWnd">The handle.</param>
        /// <param name="mf">The metafile.</param>
        /// <returns></returns>
        public static bool PushEnhMetafileToClipboard(IntPtr hWnd, Metafile mf)
        {
            bool isok=false;
            IntPtr hEnh = mf.GetHenhmetafile();
            if(!hEnh.Equals(new IntPtr(0)))
            {
                // The copy is what goes to the clipboard, which owns a handle once
                // SetClipboardData succeeds.
                IntPtr hEMF = CopyEnhMetaFile(hEnh, new IntPtr(0));
                if(!hEMF.Equals(new IntPtr(0)))
                {
                    int count = 0;
                    // Tries to open up to 11 times with ten 10 ms sleeps in between, about 100 ms
                    // in all.
                    while(!OpenClipboard(hWnd) && (count++ < 10)) // lock clipboard
                        System.Threading.Thread.Sleep(10);
                    // Success means the returned handle equals the copy; a null result leaves isok
                    // false.
                    isok=(SetClipboardData(14, hEMF).Equals(hEMF));
                    CloseClipboard();
                }
                // Deletes the handle taken from mf, whether or not the copy was made.
                DeleteEnhMetaFile(hEnh);
            }
            return isok;
        }

        /// <summary>
        /// The enhanced metafile on the clipboard, as a copy the caller owns; null when there is
        /// none.
        /// </summary>
        public static Metafile GetEnhMetafileFromClipboard(IntPtr hWnd)
        {
            Metafile mf = null;
            // Opens only once, with no retry, and returns null if the clipboard is busy.
            if (OpenClipboard(hWnd))
            {
                // Format 14 is CF_ENHMETAFILE; the clipboard keeps its handle, so a copy is taken.
                IntPtr hEnh = GetClipboardData(14);
                if (!hEnh.Equals(IntPtr.Zero))
                {
                    IntPtr hEMF = CopyEnhMetaFile(hEnh, IntPtr.Zero);
                    // Passing true makes the Metafile delete the copied handle when it is
                    // disposed.
                    if (!hEMF.Equals(IntPtr.Zero)) mf = new Metafile(hEMF, true);
                }
                CloseClipboard();
            }
            return mf;
        }
    }

}
