/*
 * Declares user32 window, message, capture and positioning calls for P/Invoke, together with the
 * flag enums and the WINDOWINFO layout they take. It also splits a packed message parameter into
 * its words. The class holds no state, and each method is a direct native call or pure arithmetic.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GalriVia.OS
{
    public static class User32
    {
        /// <summary>
        /// SW_RESTORE and SW_MINIMIZE are ShowWindow nCmdShow values, for use with the IsIconic
        /// check below.
        /// </summary>
        public const int SW_RESTORE = 9;
        public const int SW_MINIMIZE = 6;
        /// <summary>
        /// A WM_MOUSEHWHEEL wParam carries its signed wheel delta in the high word, which HIWORD
        /// returns with its sign.
        /// </summary>
        public const int WM_MOUSEHWHEEL = 526;

        /// <summary>
        /// Return true from the callback to continue enumeration and false to stop it. The delegate
        /// must stay reachable for the whole EnumWindows or EnumChildWindows call.
        /// </summary>
        public delegate bool EnumWindowsCallBack(IntPtr hWnd, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GetParent(IntPtr hWnd);
        [DllImport("User32.Dll")]
        public static extern int GetDlgCtrlID(IntPtr hWndCtl);
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern int MapWindowPoints(IntPtr hWnd, IntPtr hWndTo, ref POINT pt, int cPoints);
        /// <summary>
        /// The caller sizes the StringBuilder to at least length, and the native copy is cut short
        /// to fit. The character count the API returns is discarded by this void signature.
        /// </summary>
        [DllImport("User32.Dll", EntryPoint = "GetWindowText")]
        public static extern void GetWindowText(IntPtr hWnd, StringBuilder param, int length);
        [DllImport("User32.Dll", EntryPoint = "GetClassName")]
        public static extern void GetClassName(IntPtr hWnd, StringBuilder param, int length);
        [DllImport("user32.Dll", EntryPoint = "EnumChildWindows")]
        public static extern bool EnumChildWindows(IntPtr hWndParent, EnumWindowsCallBack lpEnumFunc, int lParam);
        [DllImport("user32.Dll", EntryPoint = "EnumWindows")]
        public static extern bool EnumWindows(EnumWindowsCallBack lpEnumFunc, int lParam);
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture", CharSet = CharSet.Auto)]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SetCapture", CharSet = CharSet.Auto)]
        public static extern IntPtr SetCapture(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "ChildWindowFromPointEx", CharSet = CharSet.Auto)]
        public static extern IntPtr ChildWindowFromPointEx(IntPtr hParent, POINT pt, ChildWindowFromPointFlags flags);
        /// <summary>
        /// Bound explicitly to the ANSI entry point, so both strings are marshalled as ANSI to
        /// match.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindowExA", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
        [DllImport("user32.dll", EntryPoint = "SetParent")]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Auto)]
        public static extern int PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// This overload passes 32-bit ints for wParam and lParam, where the IntPtr overload passes
        /// pointer-sized values.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Auto)]
        public static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// For messages that write text back into the buffer; the builder's capacity must cover
        /// what the message writes.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, StringBuilder param);
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, Char[] chars);
        /// <summary>
        /// Use these in order: BeginDeferWindowPos reserves room for nNumWindows, each
        /// DeferWindowPos returns the handle the next call must use, and EndDeferWindowPos moves
        /// all windows at once.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "BeginDeferWindowPos", CharSet = CharSet.Auto)]
        public static extern IntPtr BeginDeferWindowPos(int nNumWindows);
        [DllImport("user32.dll", EntryPoint = "DeferWindowPos", CharSet = CharSet.Auto)]
        public static extern IntPtr DeferWindowPos(IntPtr hWinPosInfo, IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int Width, int Height, SetWindowPosFlags flags);
        [DllImport("user32.dll", EntryPoint = "EndDeferWindowPos", CharSet = CharSet.Auto)]
        public static extern bool EndDeferWindowPos(IntPtr hWinPosInfo);
        [DllImport("user32.dll", EntryPoint = "SetWindowPos", CharSet = CharSet.Auto)]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int Width, int Height, SetWindowPosFlags flags);
        /// <summary>
        /// GetWindowRect fills screen coordinates, while GetClientRect fills client coordinates,
        /// whose left and top are 0.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);
        [DllImport("user32.dll", EntryPoint = "GetClientRect")]
        public static extern bool GetClientRect(IntPtr hWnd, ref RECT rect);
        /// <summary>
        /// SetLastError lets a false result be explained through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowInfo", SetLastError = true)]
        public static extern bool GetWindowInfo(IntPtr hWnd, out WINDOWINFO pwi);
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        public static extern bool ShowWindow(IntPtr hWnd, Int32 nCmdShow);
        [DllImport("user32.dll", EntryPoint = "IsIconic")]
        public static extern bool IsIconic(IntPtr hWnd);

        #region LOWORD & HIWORD
        /// <summary>
        /// Gets the high-order word of the value.
        /// </summary>
        /// <param name="ptr">The pointer.</param>
        /// <returns></returns>
        public static int HIWORD(IntPtr ptr)
        {
            // Keep only the low 32 bits, so a 64-bit value that does not fit in 32 bits still
            // yields its words.
            int dwValue = unchecked((int)ptr.ToInt64());
            // Shift, then read the high word as a signed 16-bit value; for 0x00780000 this gives
            // 0x78 = 120, and for 0xFF880000 it gives -120.
            return (short)(dwValue >> 16);
        }
        /// <summary>
        /// Gets the low-order word of the value.
        /// </summary>
        /// <param name="ptr">The pointer.</param>
        /// <returns></returns>
        public static int LOWORD(IntPtr ptr)
        {
            // The same low 32 bits as in HIWORD.
            int dwValue = unchecked((int)ptr.ToInt64());
            // Unlike HIWORD, the word comes back unsigned in 0..65535: 0x00780005 gives 5, and
            // 0x0000FFFF gives 65535 rather than -1.
            return dwValue & 0XFFFF;
        }
        #endregion
    }

    /// <summary>Flags of ChildWindowFromPointEx (CWP_*).</summary>
    [Flags]
    public enum ChildWindowFromPointFlags : uint
    {
        /// <summary>
        /// Values combine by OR; CWP_ALL, being 0, skips no child windows.
        /// </summary>
        CWP_ALL = 0x0000,
        CWP_SKIPINVISIBLE = 0x0001,
        CWP_SKIPDISABLED = 0x0002,
        CWP_SKIPTRANSPARENT = 0x0004
    }

    /// <summary>Flags of SetWindowPos and DeferWindowPos (SWP_*).</summary>
    [Flags]
    public enum SetWindowPosFlags : uint
    {
        /// <summary>
        /// SWP_NOSIZE and SWP_NOMOVE make the call ignore the size and position arguments.
        /// </summary>
        SWP_NOSIZE = 0x0001,
        SWP_NOMOVE = 0x0002,
        SWP_NOZORDER = 0x0004,
        SWP_NOREDRAW = 0x0008,
        SWP_NOACTIVATE = 0x0010,
        SWP_FRAMECHANGED = 0x0020,
        SWP_SHOWWINDOW = 0x0040,
        SWP_HIDEWINDOW = 0x0080,
        SWP_NOCOPYBITS = 0x0100,
        SWP_NOOWNERZORDER = 0x0200,
        SWP_NOSENDCHANGING = 0x0400,
        /// <summary>
        /// These values skip 0x0800 and 0x1000 and are not contiguous, so the bits must not be
        /// treated as a run.
        /// </summary>
        SWP_DEFERERASE = 0x2000,
        SWP_ASYNCWINDOWPOS = 0x4000
    }

    /// <summary>Window information filled by GetWindowInfo.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WINDOWINFO
    {
        /// <summary>
        /// Sequential layout must match the native field order and sizes exactly, since the native
        /// side writes the struct in place.
        /// </summary>
        public uint cbSize;
        public RECT rcWindow;
        public RECT rcClient;
        public uint dwStyle;
        public uint dwExStyle;
        public uint dwWindowStatus;
        public uint cxWindowBorders;
        public uint cyWindowBorders;
        public ushort atomWindowType;
        public ushort wCreatorVersion;
    }
}
