/*
 * Lets managed code drive the native f_in_box library through one static class and decides at run
 * time which of its two builds to call. Every native entry point is imported twice, once from
 * f_in_box.dll and once from f_in_box64.dll, and each wrapper method reads is64BitProcess to call
 * the import that matches the bitness of the process. The static constructor writes both DLLs next
 * to this assembly from embedded resources when they are absent, and it does so before any wrapper
 * can run, so the later P/Invoke lookups find the files. Native notifications reach managed
 * callbacks through the delegate types at the end of the class, and the structures mirror the
 * native layouts that sit behind the NMHDR pointer those callbacks receive. GetBitmap combines a
 * window message with GDI calls to turn the current frame into a System.Drawing Bitmap.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;

namespace f_in_box__lib
{
    /// <summary>
    /// Every member of the class is static, so instances carry no state. The only shared state is
    /// is64BitProcess, which is set once when the type is initialized and is read by every wrapper
    /// method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class f_in_box__wrapper
    {
        #region Constants

        /// <summary>
        /// COM-style booleans, for native parameters that take an int flag: true has all bits set
        /// (-1) and false is 0, unlike the 1/0 pair of a C BOOL.
        /// </summary>
        internal const int VARIANT_TRUE = -1;
        internal const int VARIANT_FALSE = 0;

        internal const int FPCS_TRANSPARENT = 1;

        private const int WM_USER = 0x400;
        /// <summary>
        /// Message ids are built by adding small offsets to this base (0x1400 = 5120), so they
        /// count upward. For example, FPCM_FIRST + 4 gives 0x1404 = 5124, which is
        /// FPCM_GET_FRAME_BITMAP.
        /// </summary>
        private const int FPCM_FIRST = 0x1400;
        /// <summary>
        /// Notification codes are built by subtracting from this base (0x13ff = 5119), so they
        /// count downward just below the message range and never overlap it. Adding a new code
        /// means picking an offset that no other constant here already uses.
        /// </summary>
        private const int FPCN_FIRST = 0x13ff;

        // Notification codes
        internal const int FPCN_ONREADYSTATECHANGE = 4864;
        /// <summary>
        /// The literal codes 4864, 4863 and 4861 lie far below the derived codes, whose lowest
        /// value is 5119 - 10 = 5109, so the two groups cannot collide.
        /// </summary>
        internal const int FPCN_ONPROGRESS = 4863;
        internal const int FPCN_FSCOMMANDW = 4861;
        /// <summary>
        /// Worked value: 5119 - 5 = 5114 (0x13FA). A listener compares this with the uint
        /// NMHDR.code, so the int constant has to be cast on one side of the comparison.
        /// </summary>
        internal const int FPCN_FLASHCALLW = (FPCN_FIRST - 5);
        /// <summary>
        /// Worked value: 5119 - 3 = 5116 (0x13FC). The payload behind the header is
        /// SFPCLoadExternalResourceW.
        /// </summary>
        internal const int FPCN_LOADEXTERNALRESOURCEW = (FPCN_FIRST - 3);
        /// <summary>
        /// Worked value: 5119 - 7 = 5112 (0x13F8). The payload behind the header is
        /// SFPCLoadExternalResourceExW, which carries more fields than the non-Ex form.
        /// </summary>
        internal const int FPCN_LOADEXTERNALRESOURCEEXW = (FPCN_FIRST - 7);

        // Messages
        internal const int FPCM_GET_FRAME_BITMAP = (FPCM_FIRST + 4);
        /// <summary>
        /// The put and get messages are 0x1408 and 0x1409. They are adjacent ids, and each has its
        /// own single-int payload struct, SFPCPutOverallOpaque and SFPCGetOverallOpaque.
        /// </summary>
        internal const int FPCM_PUT_OVERALL_OPAQUE = (FPCM_FIRST + 8);
        internal const int FPCM_GET_OVERALL_OPAQUE = (FPCM_FIRST + 9);

        //
        // BEGIN Application Painting Support
        //

        // Notification codes
        internal const int FPCN_PAINT = (FPCN_FIRST - 8);
        /// <summary>
        /// FPCN_PAINT works out to 5119 - 8 = 5111 and this code to 5119 - 9 = 5110. The payloads
        /// behind the header are SFPCNPaint and SFPCNUpdateRect.
        /// </summary>
        internal const int FPCN_UPDATE_RECT = (FPCN_FIRST - 9);
        // Paint Stage Constants
        internal const int DEF_F_IN_BOX__PREPAINT_STAGE = 0;
        /// <summary>
        /// These two values go in SFPCNPaintStage.dwStage; they are not notification codes.
        /// FPCN_PAINT_STAGE, declared next, works out to 5119 - 10 = 5109, the lowest derived code
        /// in the class.
        /// </summary>
        internal const int DEF_F_IN_BOX__AFTERPAINT_STAGE = 1;
        // Notification codes
        internal const int FPCN_PAINT_STAGE = (FPCN_FIRST - 10);

        //
        // END Application Painting Support
        //

        #endregion

        #region Structure definitions

        internal struct NMHDR
        {
            /// <summary>
            /// Common header at the start of every notification payload. A listener first reads
            /// code from it and then reads the same native pointer again as the larger struct that
            /// matches that code, so every payload struct below must begin with this header.
            /// </summary>
            public IntPtr hWndFrom;
            /// <summary>
            /// idFrom is pointer-sized, like hWndFrom. The header is therefore 12 bytes in a 32-bit
            /// process and 24 bytes (8 + 8 + 4, padded to 8) in a 64-bit one, so payload fields
            /// after it start at offset 12 or 24, as in the native layout.
            /// </summary>
            public UIntPtr idFrom;     //System.UIntPtr
            /// <summary>
            /// Unsigned, while the FPCN_* constants are int; every derived code (5109 to 5119) and
            /// every literal code fits both types, so a cast in the comparison loses nothing.
            /// </summary>
            public uint code;     //From windows.h
        }

        /// <summary>
        /// Payload for FPCN_ONREADYSTATECHANGE: the header, followed by the new state as a plain
        /// int at offset 12 or 24 depending on bitness.
        /// </summary>
        internal struct SFPCOnReadyStateChangeInfoStruct
        {
            public NMHDR hdr;
            public int newState;
        }

        /// <summary>
        /// Payload for FPCN_ONPROGRESS. percentDone is a plain int after the header, and no range
        /// is enforced on the managed side.
        /// </summary>
        internal struct SFPCOnProgressInfoStruct
        {
            public NMHDR hdr;
            public int percentDone;
        }

        /// <summary>
        /// Payload for FPCN_FSCOMMANDW. command and args are raw pointers rather than strings, so
        /// the marshaler neither copies nor frees them. A handler reads them itself, for instance
        /// with Marshal.PtrToStringUni for the wide form.
        /// </summary>
        internal struct SFPCFSCommandInfoStructW
        {
            public NMHDR hdr;
            public IntPtr command;
            public IntPtr args;
        }

        /// <summary>
        /// Payload for FPCN_FLASHCALLW. request is a raw pointer that the handler reads itself; no
        /// string conversion happens when the struct is read.
        /// </summary>
        internal struct SFPCFlashCallInfoStructW
        {
            public NMHDR hdr;
            public IntPtr request;
        }

        /// <summary>
        /// Filled in by the native window in reply to FPCM_GET_FRAME_BITMAP. GetBitmap copies it
        /// into unmanaged memory, sends the message, reads hBitmap back, and takes care of deleting
        /// that bitmap.
        /// </summary>
        internal struct SFPCGetFrameBitmap
        {
            public IntPtr hBitmap;
        }

        /// <summary>
        /// Payload for FPCM_PUT_OVERALL_OPAQUE. It has the same one-int layout as
        /// SFPCGetOverallOpaque below, but it is a separate type so that each message has its own
        /// type.
        /// </summary>
        internal struct SFPCPutOverallOpaque
        {
            public int Value;
        }

        internal struct SFPCGetOverallOpaque
        {
            public int Value;
        }

        /// <summary>
        /// Payload for FPCN_LOADEXTERNALRESOURCEW: the header followed by a raw pointer to the
        /// relative path, which the handler reads itself.
        /// </summary>
        internal struct SFPCLoadExternalResourceW
        {
            public NMHDR hdr;
            public IntPtr lpszRelativePath;
        }

        /// <summary>
        /// Ex payload: besides the path, it carries a raw COM stream pointer and an int flag.
        /// Reading the struct with PtrToStructure yields a copy, so any value a handler wants the
        /// native side to see has to be written back into the memory at pNMHDR, for example with
        /// Marshal.WriteInt32 or StructureToPtr.
        /// </summary>
        internal struct SFPCLoadExternalResourceExW
        {
            public NMHDR hdr;
            public IntPtr lpszRelativePath;
            public IntPtr lpStream;
            public int bHandled;
        }

        //
        // BEGIN Application Painting Support
        //
        internal struct SFPCNPaintStage
        {
            /// <summary>
            /// Payload for FPCN_PAINT_STAGE. dwStage holds DEF_F_IN_BOX__PREPAINT_STAGE (0) or
            /// DEF_F_IN_BOX__AFTERPAINT_STAGE (1), and hdc is the device context handle passed with
            /// it.
            /// </summary>
            public NMHDR hdr;
            public int dwStage;
            public IntPtr hdc;
        }

        internal struct SFPCNPaint
        {
            /// <summary>
            /// Payload for FPCN_PAINT. pPixels is a raw pointer, and the struct records no size or
            /// stride, so a reader must learn the dimensions elsewhere.
            /// </summary>
            public NMHDR hdr;
            public IntPtr pPixels;
        }
        //
        // END Application Painting Support
        //

        internal struct SFPCNUpdateRect
        {
            /// <summary>
            /// Payload for FPCN_UPDATE_RECT: the header followed by a RECT that is embedded by
            /// value, not by pointer.
            /// </summary>
            public NMHDR hdr;
            public RECT rc;
        }

        /// <summary>
        /// Win32 SECURITY_ATTRIBUTES layout, nested inside BINDINFO. bInheritHandle is int because
        /// a Win32 BOOL is four bytes, and a C# bool field would not line up with it.
        /// </summary>
        internal struct SECURITY_ATTRIBUTES
        {
            public int nLength;
            public IntPtr lpSecurityDescriptor;
            public int bInheritHandle;
        }

        /// <summary>
        /// Public because it is the out parameter of the public version wrappers. The native side
        /// fills all four 16-bit parts, and the marshaler copies them back on return.
        /// </summary>
        public struct VersionStruct
        {
            public Int16 v0;
            public Int16 v1;
            public Int16 v2;
            public Int16 v3;
        }
        /// <summary>
        /// Win32 STGMEDIUM layout. tymed selects what the union means, and the union is represented
        /// by the single pointer-sized hGlobal, which keeps the offsets right for any union member
        /// on either bitness.
        /// </summary>
        internal struct STGMEDIUM
        {
            public int tymed;
            public IntPtr hGlobal;
            public IntPtr pUnkForRelease;
        }

        /// <summary>
        /// URL-moniker BINDINFO layout, handed to GetBindInfoHandler by ref, so the marshaler
        /// copies it in before the callback and back out after it. The field order and types must
        /// stay exactly as they are, or every later field is read at the wrong offset.
        /// </summary>
        internal struct BINDINFO
        {
            public int cbSize;
            public IntPtr szExtraInfo;
            public STGMEDIUM stgmedData;
            public int grfBindInfoF;
            public int dwBindVerb;
            public IntPtr szCustomVerb;
            public int cbstgmedData;
            public int dwOptions;
            public int dwOptionsFlags;
            public int dwCodePage;
            public SECURITY_ATTRIBUTES securityAttributes;
            public System.Guid iid;
            public IntPtr pUnk;
            public int dwReserved;
        }

        /// <summary>
        /// Win32 RECT with edges rather than a size. For example, {10, 20, 110, 70} describes a 100
        /// by 50 area, because the width is right - left and the height is bottom - top.
        /// </summary>
        internal struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// Win32 BITMAP as filled by GetObject in GetBitmap. Sequential layout places bmBits at
        /// offset 20 in a 32-bit process and pads it to offset 24 in a 64-bit one, so
        /// Marshal.SizeOf returns 24 or 32, and GetBitmap passes exactly that size.
        /// </summary>
        internal struct BITMAP
        {
            public int bmType;
            public int bmWidth;
            public int bmHeight;
            public int bmWidthBytes;
            public short bmPlanes;
            public short bmBitsPixel;
            public IntPtr bmBits;
        }
        #endregion

        #region Unmanaged functions

        /// <summary>
        /// Each native function is declared twice with the same EntryPoint, once bound to
        /// f_in_box.dll and once to f_in_box64.dll. The runtime loads a DLL only when one of its
        /// imports is first called, and each wrapper further down calls just one import of the
        /// pair, so a process never touches the DLL built for the other bitness.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_LoadOCXCodeFromMemory", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr FPC_LoadOCXCodeFromMemory32(IntPtr pData, uint dwSize);
        /// <summary>
        /// StdCall matters only for the 32-bit import. x64 has a single calling convention, so the
        /// setting has no effect on the 64-bit declaration.
        /// </summary>
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_LoadOCXCodeFromMemory", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr FPC_LoadOCXCodeFromMemory64(IntPtr pData, uint dwSize);

        /// <summary>
        /// Takes no arguments and returns a pointer-sized handle as an IntPtr. The functions below
        /// that take an hFPC parameter take a handle of the same type.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_LoadRegisteredOCX", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr FPC_LoadRegisteredOCX32();
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_LoadRegisteredOCX", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr FPC_LoadRegisteredOCX64();

        /// <summary>
        /// Takes the handle produced by one of the load calls above. The int result is passed
        /// through unchanged by the wrapper.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_UnloadCode", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_UnloadCode32(IntPtr hFPC);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_UnloadCode", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_UnloadCode64(IntPtr hFPC);

        /// <summary>
        /// Returns IntPtr rather than string on purpose: with a string return type, the marshaler
        /// would free the native buffer, which does not belong to it. The caller reads the text
        /// with Marshal.PtrToStringUni.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetClassNameW", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr FPC_GetClassNameW32(IntPtr hFPC);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetClassNameW", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr FPC_GetClassNameW64(IntPtr hFPC);

        /// <summary>
        /// The request is passed as a raw BSTR pointer that the caller allocates, for example with
        /// Marshal.StringToBSTR, and frees after the call. The response comes back through the ref
        /// IntPtr, which the native side can overwrite with a new pointer.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPCCallFunctionBSTR", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPCCallFunctionBSTR32(IntPtr hWnd, IntPtr bstrRequest, ref IntPtr bstrResponse);
        [DllImport("f_in_box64.dll", EntryPoint = "FPCCallFunctionBSTR", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPCCallFunctionBSTR64(IntPtr hWnd, IntPtr bstrRequest, ref IntPtr bstrResponse);

        /// <summary>
        /// strValue is a raw pointer, so the memory it points to must remain valid for the whole
        /// call. The marshaler does no string conversion here.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPCSetReturnValueW", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPCSetReturnValue32(IntPtr hWnd, IntPtr strValue);
        [DllImport("f_in_box64.dll", EntryPoint = "FPCSetReturnValueW", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPCSetReturnValue64(IntPtr hWnd, IntPtr strValue);

        /// <summary>
        /// Unlike most functions below, which take a window handle, the sound functions take the
        /// handle returned by the load calls.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_SetSoundVolume", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_SetSoundVolume32(IntPtr hFPC, int nVolume);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_SetSoundVolume", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_SetSoundVolume64(IntPtr hFPC, int nVolume);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetSoundVolume", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_GetSoundVolume32(IntPtr hFPC);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetSoundVolume", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_GetSoundVolume64(IntPtr hFPC);

        /// <summary>
        /// Returns nothing, so the wrapper cannot report a failure. bEnable is an int flag rather
        /// than a bool.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_EnableSound", CallingConvention = CallingConvention.StdCall)]
        private static extern void FPC_EnableSound32(IntPtr hFPC, int bEnable);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_EnableSound", CallingConvention = CallingConvention.StdCall)]
        private static extern void FPC_EnableSound64(IntPtr hFPC, int bEnable);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_IsSoundEnabled", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_IsSoundEnabled32(IntPtr hFPC);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_IsSoundEnabled", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_IsSoundEnabled64(IntPtr hFPC);

        /// <summary>
        /// out VersionStruct makes the marshaler copy the four 16-bit parts back into the caller's
        /// variable when the call returns.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetVersionEx", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_GetVersionEx32(IntPtr hFPC, out VersionStruct version);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetVersionEx", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_GetVersionEx64(IntPtr hFPC, out VersionStruct version);

        /// <summary>
        /// The delegate is turned into a native function pointer for this call. That pointer does
        /// not keep the delegate alive, so the caller must hold a reference to the delegate object
        /// for as long as native code can call it, or the garbage collector may reclaim it.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPCSetEventListener", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPCSetEventListener32(IntPtr hWnd, EventsListener pEventsListener, IntPtr lParam);
        [DllImport("f_in_box64.dll", EntryPoint = "FPCSetEventListener", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPCSetEventListener64(IntPtr hWnd, EventsListener pEventsListener, IntPtr lParam);

        /// <summary>
        /// The stream comes back as a raw IntPtr. The FPC_IStream_* functions below take the same
        /// kind of pointer, so writing, resizing and releasing it go through them rather than a
        /// managed Stream.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPCPutMovieUsingStream", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPCPutMovieUsingStream32(IntPtr hWnd, out IntPtr stream);
        [DllImport("f_in_box64.dll", EntryPoint = "FPCPutMovieUsingStream", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPCPutMovieUsingStream64(IntPtr hWnd, out IntPtr stream);

        /// <summary>
        /// Same stream scheme as FPCPutMovieUsingStream, with an extra int layer argument passed
        /// through unchanged.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPCLoadMovieUsingStream", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPCLoadMovieUsingStream32(IntPtr hWnd, int layer, out IntPtr stream);
        [DllImport("f_in_box64.dll", EntryPoint = "FPCLoadMovieUsingStream", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPCLoadMovieUsingStream64(IntPtr hWnd, int layer, out IntPtr stream);

        /// <summary>
        /// The handler delegate must be kept referenced by the caller for as long as it is
        /// registered, for the same reason as the event listener delegate.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_AddOnLoadExternalResourceHandlerW", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_AddOnLoadExternalResourceHandlerW32(IntPtr hFPC, LoadExternalResourceHandler pHandler, IntPtr lParam);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_AddOnLoadExternalResourceHandlerW", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_AddOnLoadExternalResourceHandlerW64(IntPtr hFPC, LoadExternalResourceHandler pHandler, IntPtr lParam);

        /// <summary>
        /// The put form takes an int flag by value. The get form below returns its flag through an
        /// out int, so the caller's variable is always assigned when the call returns.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutStandardMenu", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_PutStandardMenu32(IntPtr hWnd, int bEnable);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutStandardMenu", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_PutStandardMenu64(IntPtr hWnd, int bEnable);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetStandardMenu", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_GetStandardMenu32(IntPtr hWnd, out int bEnabled);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetStandardMenu", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_GetStandardMenu64(IntPtr hWnd, out int bEnabled);

        /// <summary>
        /// Neither query takes a handle, so both can run before any code is loaded. Each returns an
        /// int flag, not a bool.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPCIsFlashInstalled", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPCIsFlashInstalled32();
        [DllImport("f_in_box64.dll", EntryPoint = "FPCIsFlashInstalled", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPCIsFlashInstalled64();

        [DllImport("f_in_box.dll", EntryPoint = "FPCIsTransparentAvailable", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPCIsTransparentAvailable32();
        [DllImport("f_in_box64.dll", EntryPoint = "FPCIsTransparentAvailable", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPCIsTransparentAvailable64();

        /// <summary>
        /// Declared with a bool return, which uses the default four-byte BOOL marshaling: any
        /// nonzero value from the native side becomes true.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "GetInstalledFlashVersionEx", CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetInstalledFlashVersionEx32(out VersionStruct version);
        [DllImport("f_in_box64.dll", EntryPoint = "GetInstalledFlashVersionEx", CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetInstalledFlashVersionEx64(out VersionStruct version);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetAxHWND", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_GetAxHWND32(IntPtr hWnd);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetAxHWND", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_GetAxHWND64(IntPtr hWnd);

        /// <summary>
        /// COM-style reference counting on a raw stream pointer: each AddRef has to be balanced by
        /// a Release, or the stream is never freed.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_IStream_AddRef", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_IStream_AddRef32(IntPtr pStream);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_IStream_AddRef", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_IStream_AddRef64(IntPtr pStream);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_IStream_Release", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_IStream_Release32(IntPtr pStream);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_IStream_Release", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_IStream_Release64(IntPtr pStream);

        /// <summary>
        /// pBuffer must point to at least Size bytes of unmanaged memory, for example from
        /// Marshal.AllocHGlobal or a pinned array. The native side reports through the out
        /// WrittenBytes how many bytes were taken.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_IStream_Write", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_IStream_Write32(IntPtr pStream, IntPtr pBuffer, int Size, out uint WrittenBytes);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_IStream_Write", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_IStream_Write64(IntPtr pStream, IntPtr pBuffer, int Size, out uint WrittenBytes);

        /// <summary>
        /// Size is a uint, so the largest size this declaration can express is 4 GiB minus one
        /// byte.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_IStream_SetSize", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_IStream_SetSize32(IntPtr pStream, uint Size);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_IStream_SetSize", CallingConvention = CallingConvention.StdCall)]
        private static extern int FPC_IStream_SetSize64(IntPtr pStream, uint Size);

        /// <summary>
        /// CharSet.Ansi converts the managed string to the process's ANSI code page before the
        /// call, unlike the Unicode string imports below, so characters outside that code page are
        /// not passed through as written.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_SetContext", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void FPC_SetContext32(IntPtr hWnd, string Context);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_SetContext", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void FPC_SetContext64(IntPtr hWnd, string Context);

        /// <summary>
        /// From here on the imports are internal rather than private, so other classes in the
        /// assembly can call one bitness directly instead of going through the wrapper methods.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_AddGetBindInfoHandler", CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_AddGetBindInfoHandler32(IntPtr hFPC, GetBindInfoHandler pGetBindInfoHandler, IntPtr lParam);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_AddGetBindInfoHandler", CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_AddGetBindInfoHandler64(IntPtr hFPC, GetBindInfoHandler pGetBindInfoHandler, IntPtr lParam);

        /// <summary>
        /// dwCookie is an int passed by value. Add and Remove are separate imports, and the class
        /// keeps no record of which handlers are registered.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_RemoveGetBindInfoHandler", CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_RemoveGetBindInfoHandler32(IntPtr hFPC, int dwCookie);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_RemoveGetBindInfoHandler", CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_RemoveGetBindInfoHandler64(IntPtr hFPC, int dwCookie);

        /// <summary>
        /// Returns the timer id as an IntPtr, the same type that FPC_StopMinimizeMemoryTimer takes.
        /// nInterval is passed as a plain int.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_StartMinimizeMemoryTimer", CallingConvention = CallingConvention.StdCall)]
        internal static extern IntPtr FPC_StartMinimizeMemoryTimer32(int nInterval);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_StartMinimizeMemoryTimer", CallingConvention = CallingConvention.StdCall)]
        internal static extern IntPtr FPC_StartMinimizeMemoryTimer64(int nInterval);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_StopMinimizeMemoryTimer", CallingConvention = CallingConvention.StdCall)]
        internal static extern void FPC_StopMinimizeMemoryTimer32(IntPtr nTimerId);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_StopMinimizeMemoryTimer", CallingConvention = CallingConvention.StdCall)]
        internal static extern void FPC_StopMinimizeMemoryTimer64(IntPtr nTimerId);

        /// <summary>
        /// Unlike FPC_StopMinimizeMemoryTimer, this form takes a load handle instead of a timer id.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_StopFPCMinimizeMemoryTimer", CallingConvention = CallingConvention.StdCall)]
        internal static extern void FPC_StopFPCMinimizeMemoryTimer32(IntPtr hFPC);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_StopFPCMinimizeMemoryTimer", CallingConvention = CallingConvention.StdCall)]
        internal static extern void FPC_StopFPCMinimizeMemoryTimer64(IntPtr hFPC);

        /// <summary>
        /// The four edges are passed as separate ints, in the same left, top, right, bottom order
        /// as the RECT struct.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_SetZoomRect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_SetZoomRect32(IntPtr hWnd, int left, int top, int right, int bottom);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_SetZoomRect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_SetZoomRect64(IntPtr hWnd, int left, int top, int right, int bottom);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_Zoom", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_Zoom32(IntPtr hWnd, int factor);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_Zoom", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_Zoom64(IntPtr hWnd, int factor);

        /// <summary>
        /// x, y and mode are plain ints passed by value; the managed side checks none of them.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_Pan", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_Pan32(IntPtr hWnd, int x, int y, int mode);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_Pan", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_Pan64(IntPtr hWnd, int x, int y, int mode);

        /// <summary>
        /// The playback controls that follow each take only the window handle and return an int
        /// status, which the wrappers pass through unchanged.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_Play", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_Play32(IntPtr hWnd);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_Play", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_Play64(IntPtr hWnd);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_Stop", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_Stop32(IntPtr hWnd);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_Stop", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_Stop64(IntPtr hWnd);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_Back", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_Back32(IntPtr hWnd);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_Back", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_Back64(IntPtr hWnd);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_Forward", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_Forward32(IntPtr hWnd);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_Forward", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_Forward64(IntPtr hWnd);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_Rewind", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_Rewind32(IntPtr hWnd);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_Rewind", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_Rewind64(IntPtr hWnd);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_StopPlay", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_StopPlay32(IntPtr hWnd);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_StopPlay", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_StopPlay64(IntPtr hWnd);

        /// <summary>
        /// FrameNum is passed by value as a plain int, and the managed side checks no range.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_GotoFrame", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GotoFrame32(IntPtr hWnd, int FrameNum);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GotoFrame", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GotoFrame64(IntPtr hWnd, int FrameNum);
        
        // properties
        [DllImport("f_in_box.dll", EntryPoint = "FPC_CurrentFrame", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_CurrentFrame32(IntPtr hWnd, ref int Result);
        /// <summary>
        /// Queries return an int status and place their answer in a ref int. C# requires a ref
        /// argument to be definitely assigned before the call, so callers have to initialize the
        /// variable first, even though the native side only writes to it.
        /// </summary>
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_CurrentFrame", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_CurrentFrame64(IntPtr hWnd, ref int Result);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_IsPlaying", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_IsPlaying32(IntPtr hWnd, ref int Result);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_IsPlaying", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_IsPlaying64(IntPtr hWnd, ref int Result);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PercentLoaded", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PercentLoaded32(IntPtr hWnd, ref int Result);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PercentLoaded", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PercentLoaded64(IntPtr hWnd, ref int Result);

        /// <summary>
        /// Takes a frame number in by value and returns its answer through the ref int, so a single
        /// call both selects the frame and reports on it.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_FrameLoaded", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_FrameLoaded32(IntPtr hWnd, int FrameNum, ref int Result);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_FrameLoaded", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_FrameLoaded64(IntPtr hWnd, int FrameNum, ref int Result);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_FlashVersion", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_FlashVersion32(IntPtr hWnd, ref int Result);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_FlashVersion", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_FlashVersion64(IntPtr hWnd, ref int Result);

        /// <summary>
        /// CharSet.Unicode marshals each String as a pointer to a UTF-16 copy that lives only for
        /// the duration of the call, and a null String becomes a null pointer.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_LoadMovie", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_LoadMovie32(IntPtr hWnd, int layer, String url);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_LoadMovie", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_LoadMovie64(IntPtr hWnd, int layer, String url);

        /// <summary>
        /// The T-prefixed functions take the same arguments as their untargeted counterparts, plus
        /// a leading target string.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_TGotoFrame", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TGotoFrame32(IntPtr hWnd, String target, int FrameNum);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_TGotoFrame", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TGotoFrame64(IntPtr hWnd, String target, int FrameNum);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_TGotoLabel", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TGotoLabel32(IntPtr hWnd, String target, String label);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_TGotoLabel", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TGotoLabel64(IntPtr hWnd, String target, String label);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_TCurrentFrame", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TCurrentFrame32(IntPtr hWnd, String target, ref int Result);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_TCurrentFrame", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TCurrentFrame64(IntPtr hWnd, String target, ref int Result);

        /// <summary>
        /// The buffer is declared as a pointer-width integer: int in the 32-bit import and Int64 in
        /// the 64-bit one. The wrapper FPC_TCurrentLabel converts an IntPtr to the matching width.
        /// dwSize is passed by ref, so the native side can write a size back into it.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_TCurrentLabelW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TCurrentLabel32(IntPtr hWnd, String target, int pBuffer, ref int dwSize);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_TCurrentLabelW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TCurrentLabel64(IntPtr hWnd, String target, Int64 pBuffer, ref int dwSize);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_TPlay", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TPlay32(IntPtr hWnd, String target);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_TPlay", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TPlay64(IntPtr hWnd, String target);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_TStopPlay", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TStopPlay32(IntPtr hWnd, String target);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_TStopPlay", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TStopPlay64(IntPtr hWnd, String target);

        /// <summary>
        /// Both the name and the value are passed as UTF-16 copies that live only for the call.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_SetVariable", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_SetVariable32(IntPtr hWnd, String name, String value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_SetVariable", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_SetVariable64(IntPtr hWnd, String name, String value);

        /// <summary>
        /// Same buffer scheme as FPC_TCurrentLabel: int pBuffer in the 32-bit import, Int64 pBuffer
        /// in the 64-bit one, and an in-out dwSize.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetVariableW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetVariable32(IntPtr hWnd, String name, int pBuffer, ref int dwSize);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetVariableW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetVariable64(IntPtr hWnd, String name, Int64 pBuffer, ref int dwSize);

        /// <summary>
        /// The property is selected by an int index, and the value is passed as a string.
        /// FPC_TSetPropertyNum below sets the same kind of property from a double.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_TSetProperty", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TSetProperty32(IntPtr hWnd, String target, int property, String value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_TSetProperty", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TSetProperty64(IntPtr hWnd, String target, int property, String value);

        /// <summary>
        /// Same pointer-width buffer scheme as FPC_GetVariable, with the target and property index
        /// passed before the buffer.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_TGetPropertyW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TGetProperty32(IntPtr hWnd, String target, int property, int pBuffer, ref int dwSize);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_TGetPropertyW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TGetProperty64(IntPtr hWnd, String target, int property, Int64 pBuffer, ref int dwSize);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_TCallFrame", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TCallFrame32(IntPtr hWnd, String target, int FrameNum);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_TCallFrame", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TCallFrame64(IntPtr hWnd, String target, int FrameNum);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_TCallLabel", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TCallLabel32(IntPtr hWnd, String target, String label);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_TCallLabel", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TCallLabel64(IntPtr hWnd, String target, String label);

        /// <summary>
        /// Passes the value as an eight-byte double by value instead of as text.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_TSetPropertyNum", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TSetPropertyNum32(IntPtr hWnd, String target, int property, double value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_TSetPropertyNum", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TSetPropertyNum64(IntPtr hWnd, String target, int property, double value);

        /// <summary>
        /// FPC_TGetPropertyNum and FPC_TGetPropertyAsNumber have identical signatures and differ
        /// only in their native entry points. Both return the result through a ref double.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_TGetPropertyNum", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TGetPropertyNum32(IntPtr hWnd, String target, int property, ref double Result);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_TGetPropertyNum", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TGetPropertyNum64(IntPtr hWnd, String target, int property, ref double Result);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_TGetPropertyAsNumber", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TGetPropertyAsNumber32(IntPtr hWnd, String target, int property, ref double Result);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_TGetPropertyAsNumber", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_TGetPropertyAsNumber64(IntPtr hWnd, String target, int property, ref double Result);

        // property support
        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetReadyState", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetReadyState32(IntPtr hWnd, ref int Value);
        /// <summary>
        /// Int-valued properties come in pairs: Put takes the value by value, and Get returns it
        /// through a ref int, after a status int.
        /// </summary>
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetReadyState", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetReadyState64(IntPtr hWnd, ref int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetTotalFrames", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetTotalFrames32(IntPtr hWnd, ref int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetTotalFrames", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetTotalFrames64(IntPtr hWnd, ref int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutPlaying", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutPlaying32(IntPtr hWnd, int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutPlaying", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutPlaying64(IntPtr hWnd, int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetPlaying", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetPlaying32(IntPtr hWnd, ref int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetPlaying", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetPlaying64(IntPtr hWnd, ref int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutQuality", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutQuality32(IntPtr hWnd, int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutQuality", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutQuality64(IntPtr hWnd, int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetQuality", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetQuality32(IntPtr hWnd, ref int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetQuality", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetQuality64(IntPtr hWnd, ref int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutScaleMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutScaleMode32(IntPtr hWnd, int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutScaleMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutScaleMode64(IntPtr hWnd, int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetScaleMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetScaleMode32(IntPtr hWnd, ref int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetScaleMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetScaleMode64(IntPtr hWnd, ref int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutAlignMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutAlignMode32(IntPtr hWnd, int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutAlignMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutAlignMode64(IntPtr hWnd, int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetAlignMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetAlignMode32(IntPtr hWnd, ref int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetAlignMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetAlignMode64(IntPtr hWnd, ref int Value);

        /// <summary>
        /// This int form and the string form FPC_PutBGColorW further down are separate entry
        /// points, and nothing in this class converts one into the other.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutBackgroundColor", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutBackgroundColor32(IntPtr hWnd, int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutBackgroundColor", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutBackgroundColor64(IntPtr hWnd, int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetBackgroundColor", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetBackgroundColor32(IntPtr hWnd, ref int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetBackgroundColor", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetBackgroundColor64(IntPtr hWnd, ref int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutLoop", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutLoop32(IntPtr hWnd, int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutLoop", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutLoop64(IntPtr hWnd, int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetLoop", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetLoop32(IntPtr hWnd, ref int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetLoop", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetLoop64(IntPtr hWnd, ref int Value);

        /// <summary>
        /// The string getters from here on take an IntPtr buffer directly, so their wrappers need
        /// no integer casts. The caller supplies unmanaged memory, and dwSize travels in and out by
        /// ref.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetMovieW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetMovie32(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetMovieW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetMovie64(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);

        /// <summary>
        /// Takes the movie as a String, which is marshaled to a UTF-16 copy for the call. The
        /// getter above returns it through a caller-supplied buffer instead.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutMovieW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutMovie32(IntPtr hWnd, String Movie);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutMovieW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutMovie64(IntPtr hWnd, String Movie);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutFrameNum", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutFrameNum32(IntPtr hWnd, int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutFrameNum", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutFrameNum64(IntPtr hWnd, int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetFrameNum", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetFrameNum32(IntPtr hWnd, ref int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetFrameNum", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetFrameNum64(IntPtr hWnd, ref int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetWModeW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetWMode32(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetWModeW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetWMode64(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutWModeW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutWMode32(IntPtr hWnd, String WMode);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutWModeW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutWMode64(IntPtr hWnd, String WMode);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetSAlignW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetSAlign32(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetSAlignW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetSAlign64(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutSAlignW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutSAlign32(IntPtr hWnd, String SAlign);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutSAlignW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutSAlign64(IntPtr hWnd, String SAlign);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutMenu", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutMenu32(IntPtr hWnd, int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutMenu", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutMenu64(IntPtr hWnd, int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetMenu", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetMenu32(IntPtr hWnd, ref int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetMenu", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetMenu64(IntPtr hWnd, ref int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetBaseW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetBase32(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetBaseW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetBase64(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutBaseW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutBase32(IntPtr hWnd, String Base);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutBaseW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutBase64(IntPtr hWnd, String Base);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetScaleW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetScale32(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetScaleW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetScale64(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutScaleW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutScale32(IntPtr hWnd, String Scale);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutScaleW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutScale64(IntPtr hWnd, String Scale);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutDeviceFont", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutDeviceFont32(IntPtr hWnd, int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutDeviceFont", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutDeviceFont64(IntPtr hWnd, int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetDeviceFont", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetDeviceFont32(IntPtr hWnd, ref int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetDeviceFont", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetDeviceFont64(IntPtr hWnd, ref int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutEmbedMovie", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutEmbedMovie32(IntPtr hWnd, int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutEmbedMovie", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutEmbedMovie64(IntPtr hWnd, int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetEmbedMovie", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetEmbedMovie32(IntPtr hWnd, ref int Value);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetEmbedMovie", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetEmbedMovie64(IntPtr hWnd, ref int Value);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetBGColorW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetBGColor32(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetBGColorW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetBGColor64(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutBGColorW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutBGColor32(IntPtr hWnd, String BGColor);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutBGColorW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutBGColor64(IntPtr hWnd, String BGColor);

        /// <summary>
        /// A string quality setting, separate from the int-valued FPC_PutQuality/FPC_GetQuality
        /// pair above.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetQuality2W", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetQuality232(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetQuality2W", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetQuality264(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutQuality2W", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutQuality232(IntPtr hWnd, String Quality2);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutQuality2W", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutQuality264(IntPtr hWnd, String Quality2);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetSWRemoteW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetSWRemote32(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetSWRemoteW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetSWRemote64(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutSWRemoteW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutSWRemote32(IntPtr hWnd, String SWRemote);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutSWRemoteW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutSWRemote64(IntPtr hWnd, String SWRemote);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetStackingW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetStacking32(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetStackingW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetStacking64(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutStackingW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutStacking32(IntPtr hWnd, String Stacking);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutStackingW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutStacking64(IntPtr hWnd, String Stacking);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetFlashVarsW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetFlashVars32(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetFlashVarsW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetFlashVars64(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutFlashVarsW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutFlashVars32(IntPtr hWnd, String FlashVars);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutFlashVarsW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutFlashVars64(IntPtr hWnd, String FlashVars);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetAllowScriptAccessW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetAllowScriptAccess32(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetAllowScriptAccessW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetAllowScriptAccess64(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutAllowScriptAccessW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutAllowScriptAccess32(IntPtr hWnd, String AllowScriptAccess);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutAllowScriptAccessW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutAllowScriptAccess64(IntPtr hWnd, String AllowScriptAccess);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_GetMovieDataW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetMovieData32(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_GetMovieDataW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_GetMovieData64(IntPtr hWnd, IntPtr pBuffer, ref int dwSize);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_PutMovieDataW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutMovieData32(IntPtr hWnd, String MovieData);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_PutMovieDataW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_PutMovieData64(IntPtr hWnd, String MovieData);

        /// <summary>
        /// Returns its answer directly as an int instead of through a ref parameter, and declares
        /// no CharSet because it takes no strings.
        /// </summary>
        [DllImport("f_in_box.dll", EntryPoint = "FPC_IsFullScreenEnabled", CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_IsFullScreenEnabled32(IntPtr hWnd);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_IsFullScreenEnabled", CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_IsFullScreenEnabled64(IntPtr hWnd);

        [DllImport("f_in_box.dll", EntryPoint = "FPC_EnableFullScreen", CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_EnableFullScreen32(IntPtr hWnd, int bEnable);
        [DllImport("f_in_box64.dll", EntryPoint = "FPC_EnableFullScreen", CallingConvention = CallingConvention.StdCall)]
        internal static extern int FPC_EnableFullScreen64(IntPtr hWnd, int bEnable);


        /// <summary>
        /// System DLLs are found under the same name in either bitness, so SendMessage,
        /// DeleteObject and GetObject need no 32/64 pair. wParam and lParam are pointer-sized,
        /// which keeps the signature right on both bitnesses.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CallingConvention = CallingConvention.StdCall)]
        internal static extern int SendMessage(IntPtr hWnd, uint msg, UIntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Frees a GDI object. GetBitmap calls it after the frame pixels have been copied out of
        /// the bitmap handle.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject", CallingConvention = CallingConvention.StdCall)]
        internal static extern int DeleteObject(IntPtr hObject);

        /// <summary>
        /// Copies at most BufferSize bytes describing the GDI object into pInfo. GetBitmap passes
        /// exactly Marshal.SizeOf(BITMAP).
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "GetObject", CallingConvention = CallingConvention.StdCall)]
        internal static extern int GetObject(IntPtr hObject, int BufferSize, IntPtr pInfo);


        #endregion

        /// <summary>
        /// IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one. This static initializer runs
        /// before the static constructor body, and every wrapper reads the result to choose between
        /// the two imports.
        /// </summary>
        static bool is64BitProcess = (IntPtr.Size == 8);

        /// <summary>
        /// An explicit static constructor runs once, before the first access to any static member,
        /// including the first call to any wrapper. As a result, both DLL files are on disk before
        /// any P/Invoke call tries to load one. Both files are written whatever the bitness of the
        /// process.
        /// </summary>
        static f_in_box__wrapper()
        {
            CreateDLLIfNotFound("f_in_box");
            CreateDLLIfNotFound("f_in_box64");
        }
        
        /// <summary>
        /// Writes one embedded DLL next to the assembly unless a file with that name already
        /// exists.
        /// </summary>
        private static void CreateDLLIfNotFound(string name)
        {
            // GetCallingAssembly returns the assembly of the method that called this one. Here
            // that caller is this class's static constructor, so both the location and the
            // resources come from this library's own assembly.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetCallingAssembly();
            string strAssemblyLocation = System.IO.Path.GetDirectoryName(assembly.Location);
            // Plain concatenation: a directory D and the name "f_in_box64" give D\f_in_box64.dll,
            // the exact file name that the 64-bit half of each import pair asks for.
            string strDLLOutputFileName = strAssemblyLocation + "\\" + name + ".dll";
            // An existing file is never replaced, so whatever copy is already on disk is the one
            // the imports load.
            if (!File.Exists(strDLLOutputFileName))
            {
                // Tries the short resource name first; for "f_in_box", that is "f_in_box_dll".
                Stream DLLResource = System.Reflection.Assembly.GetCallingAssembly().GetManifestResourceStream(name+"_dll");
                // Falls back to the namespace-qualified form with the real extension; for
                // "f_in_box", that is "f_in_box__lib.f_in_box.dll".
                if (DLLResource == null) DLLResource = System.Reflection.Assembly.GetCallingAssembly().GetManifestResourceStream("f_in_box__lib."+name+".dll");
                // OpenWrite creates the file, since the check above found that it did not exist.
                Stream DLLOutput = File.OpenWrite(strDLLOutputFileName);
                // The whole resource is read into a single buffer sized from the stream's Length,
                // which the (int) casts below limit to the int range.
                Byte[] b = new Byte[DLLResource.Length];
                DLLResource.Read(b, 0, (int)DLLResource.Length);
                DLLOutput.Write(b, 0, (int)DLLResource.Length);
                // Closing flushes the bytes and releases the file, so the loader can open it when
                // the first import is called.
                DLLOutput.Close();
            }
        }

        //Named top-level functions
        public static System.IntPtr FPC_LoadOCXCodeFromMemory(IntPtr pData, uint dwSize)
        {
            // Every wrapper follows this shape: in a 64-bit process (IntPtr.Size 8), it calls the
            // import bound to f_in_box64.dll, and otherwise it calls the one bound to
            // f_in_box.dll. pData must point to dwSize bytes of unmanaged or pinned memory.
            if (is64BitProcess) return FPC_LoadOCXCodeFromMemory64(pData, dwSize); else return FPC_LoadOCXCodeFromMemory32(pData, dwSize);
        }

        public static System.IntPtr FPC_LoadRegisteredOCX()
        {
            // Same dispatch with no arguments. The returned handle is passed through as an IntPtr
            // without any check on the managed side.
            if (is64BitProcess) return FPC_LoadRegisteredOCX64(); else return FPC_LoadRegisteredOCX32();
        }

        public static int FPC_UnloadCode(IntPtr hFPC)
        {
            // Returns the native int result unchanged; the wrapper neither throws nor checks it.
            if (is64BitProcess) return FPC_UnloadCode64(hFPC); else return FPC_UnloadCode32(hFPC);
        }

        public static System.IntPtr FPC_GetClassNameW(IntPtr hFPC)
        {
            // The returned pointer is handed to the caller unread and unfreed; the caller converts
            // it, for example with Marshal.PtrToStringUni.
            if (is64BitProcess) return FPC_GetClassNameW64(hFPC); else return FPC_GetClassNameW32(hFPC);
        }

        public static int FPCCallFunctionBSTR(IntPtr hWnd, IntPtr bstrRequest, ref IntPtr bstrResponse)
        {
            // ref bstrResponse flows through to the selected import, so the response pointer lands
            // directly in the caller's variable.
            if (is64BitProcess) return FPCCallFunctionBSTR64(hWnd, bstrRequest, ref bstrResponse); else return FPCCallFunctionBSTR32(hWnd, bstrRequest, ref bstrResponse);
        }

        public static int FPCSetReturnValue(IntPtr hWnd, IntPtr strValue)
        {
            if (is64BitProcess) return FPCSetReturnValue64(hWnd, strValue); else return FPCSetReturnValue32(hWnd, strValue);
        }

        public static int FPC_SetSoundVolume(IntPtr hFPC, int nVolume)
        {
            if (is64BitProcess) return FPC_SetSoundVolume64(hFPC, nVolume); else return FPC_SetSoundVolume32(hFPC, nVolume);
        }

        public static int FPC_GetSoundVolume(IntPtr hFPC)
        {
            if (is64BitProcess) return FPC_GetSoundVolume64(hFPC); else return FPC_GetSoundVolume32(hFPC);
        }

        public static void FPC_EnableSound(IntPtr hFPC, int bEnable)
        {
            // No return value, so both branches are plain calls with no result to pass back.
            if (is64BitProcess) FPC_EnableSound64(hFPC, bEnable); else FPC_EnableSound32(hFPC, bEnable);
        }

        public static int FPC_IsSoundEnabled(IntPtr hFPC)
        {
            if (is64BitProcess) return FPC_IsSoundEnabled64(hFPC); else return FPC_IsSoundEnabled32(hFPC);
        }

        public static int FPC_GetVersionEx(IntPtr hFPC, out VersionStruct version)
        {
            // C# requires an out parameter to be assigned on every path, and each branch satisfies
            // that by passing it straight to the import.
            if (is64BitProcess) return FPC_GetVersionEx64(hFPC, out version); else return FPC_GetVersionEx32(hFPC, out version);
        }

        public static int FPCSetEventListener(IntPtr hWnd, EventsListener pEventsListener, IntPtr lParam)
        {
            // The wrapper passes the delegate on without storing it, so keeping the delegate alive
            // remains the caller's job.
            if (is64BitProcess) return FPCSetEventListener64(hWnd, pEventsListener, lParam); else return FPCSetEventListener32(hWnd, pEventsListener, lParam);
        }

        public static int FPCPutMovieUsingStream(IntPtr hWnd, out IntPtr stream)
        {
            // The out stream pointer is filled by whichever import runs; the class itself never
            // calls AddRef or Release on it.
            if (is64BitProcess) return FPCPutMovieUsingStream64(hWnd, out stream); else return FPCPutMovieUsingStream32(hWnd, out stream);
        }

        public static int FPCLoadMovieUsingStream(IntPtr hWnd, int layer, out IntPtr stream)
        {
            if (is64BitProcess) return FPCLoadMovieUsingStream64(hWnd, layer, out stream); else return FPCLoadMovieUsingStream32(hWnd, layer, out stream);
        }

        public static int FPC_AddOnLoadExternalResourceHandlerW(IntPtr hFPC, LoadExternalResourceHandler pHandler, IntPtr lParam)
        {
            // Like FPCSetEventListener, the wrapper passes the handler on without keeping a
            // reference to it.
            if (is64BitProcess) return FPC_AddOnLoadExternalResourceHandlerW64(hFPC, pHandler, lParam); else return FPC_AddOnLoadExternalResourceHandlerW32(hFPC, pHandler, lParam);
        }

        public static int FPC_PutStandardMenu(IntPtr hWnd, int bEnable)
        {
            if (is64BitProcess) return FPC_PutStandardMenu64(hWnd, bEnable); else return FPC_PutStandardMenu32(hWnd, bEnable);
        }

        public static int FPC_GetStandardMenu(IntPtr hWnd, out int bEnabled)
        {
            // The out flag is assigned by the import in either branch, which meets C#'s rule that
            // out parameters must be set.
            if (is64BitProcess) return FPC_GetStandardMenu64(hWnd, out bEnabled); else return FPC_GetStandardMenu32(hWnd, out bEnabled);
        }

        public static int FPCIsFlashInstalled()
        {
            if (is64BitProcess) return FPCIsFlashInstalled64(); else return FPCIsFlashInstalled32();
        }

        public static int FPCIsTransparentAvailable()
        {
            if (is64BitProcess) return FPCIsTransparentAvailable64(); else return FPCIsTransparentAvailable32();
        }

        public static bool GetInstalledFlashVersionEx(out VersionStruct version)
        {
            // Passes the bool result through after the default BOOL marshaling has converted it.
            if (is64BitProcess) return GetInstalledFlashVersionEx64(out version); else return GetInstalledFlashVersionEx32(out version);
        }

        public static int FPC_GetAxHWND(IntPtr hWnd)
        {
            if (is64BitProcess) return FPC_GetAxHWND64(hWnd); else return FPC_GetAxHWND32(hWnd);
        }

        public static int FPC_IStream_AddRef(IntPtr pStream)
        {
            // Reference counting is left entirely to the caller; nothing in this class pairs
            // AddRef calls with Release calls.
            if (is64BitProcess) return FPC_IStream_AddRef64(pStream); else return FPC_IStream_AddRef32(pStream);
        }

        public static int FPC_IStream_Release(IntPtr pStream)
        {
            if (is64BitProcess) return FPC_IStream_Release64(pStream); else return FPC_IStream_Release32(pStream);
        }

        public static int FPC_IStream_Write(IntPtr pStream, IntPtr pBuffer, int Size, out uint WrittenBytes)
        {
            // The out WrittenBytes count comes straight from the import, so comparing it with Size
            // is left to the caller.
            if (is64BitProcess) return FPC_IStream_Write64(pStream, pBuffer, Size, out WrittenBytes); else return FPC_IStream_Write32(pStream, pBuffer, Size, out WrittenBytes);
        }

        public static int FPC_IStream_SetSize(IntPtr pStream, uint Size)
        {
            if (is64BitProcess) return FPC_IStream_SetSize64(pStream, Size); else return FPC_IStream_SetSize32(pStream, Size);
        }

        public static void FPC_SetContext(IntPtr hWnd, string Context)
        {
            // The string goes through the ANSI conversion of whichever import runs.
            if (is64BitProcess) FPC_SetContext64(hWnd, Context); else FPC_SetContext32(hWnd, Context);
        }

        internal static int FPC_AddGetBindInfoHandler(IntPtr hFPC, GetBindInfoHandler pGetBindInfoHandler, IntPtr lParam)
        {
            // From here on the wrappers are internal, visible only inside this assembly, unlike
            // the public ones above.
            if (is64BitProcess) return FPC_AddGetBindInfoHandler64(hFPC, pGetBindInfoHandler, lParam); else return FPC_AddGetBindInfoHandler32(hFPC, pGetBindInfoHandler, lParam);
        }

        internal static int FPC_RemoveGetBindInfoHandler(IntPtr hFPC, int dwCookie)
        { 
            // Passes the cookie value through unchanged to the import of the current bitness.
            if (is64BitProcess) return FPC_RemoveGetBindInfoHandler64(hFPC, dwCookie); else return FPC_RemoveGetBindInfoHandler32(hFPC, dwCookie);
        }

        internal static IntPtr FPC_StartMinimizeMemoryTimer(int nInterval)
        {
            // The returned IntPtr is the value FPC_StopMinimizeMemoryTimer takes.
            if (is64BitProcess) return FPC_StartMinimizeMemoryTimer64(nInterval); else return FPC_StartMinimizeMemoryTimer32(nInterval);
        }

        internal static void FPC_StopMinimizeMemoryTimer(IntPtr nTimerId)
        {
            if (is64BitProcess) FPC_StopMinimizeMemoryTimer64(nTimerId); else FPC_StopMinimizeMemoryTimer32(nTimerId);
        }

        internal static void FPC_StopFPCMinimizeMemoryTimer(IntPtr hFPC)
        {
            if (is64BitProcess) FPC_StopFPCMinimizeMemoryTimer64(hFPC); else FPC_StopFPCMinimizeMemoryTimer32(hFPC);
        }

        internal static int FPC_SetZoomRect(IntPtr hWnd, int left, int top, int right, int bottom)
        {
            // The four edges go through unchanged and are not checked for right >= left or bottom
            // >= top.
            if (is64BitProcess) return FPC_SetZoomRect64(hWnd, left, top, right, bottom); else return FPC_SetZoomRect32(hWnd, left, top, right, bottom);
        }

        internal static int FPC_Zoom(IntPtr hWnd, int factor)
        {
            if (is64BitProcess) return FPC_Zoom64(hWnd, factor); else return FPC_Zoom32(hWnd, factor);
        }

        internal static int FPC_Pan(IntPtr hWnd, int x, int y, int mode)
        {
            if (is64BitProcess) return FPC_Pan64(hWnd, x, y, mode); else return FPC_Pan32(hWnd, x, y, mode);
        }

        internal static int FPC_Play(IntPtr hWnd)
        {
            // The playback wrappers below pass the window handle straight through and return the
            // native status unchanged.
            if (is64BitProcess) return FPC_Play64(hWnd); else return FPC_Play32(hWnd);
        }

        internal static int FPC_Stop(IntPtr hWnd)
        {
            if (is64BitProcess) return FPC_Stop64(hWnd); else return FPC_Stop32(hWnd);
        }

        internal static int FPC_Back(IntPtr hWnd)
        {
            if (is64BitProcess) return FPC_Back64(hWnd); else return FPC_Back32(hWnd);
        }

        internal static int FPC_Forward(IntPtr hWnd)
        {
            if (is64BitProcess) return FPC_Forward64(hWnd); else return FPC_Forward32(hWnd);
        }

        internal static int FPC_Rewind(IntPtr hWnd)
        {
            if (is64BitProcess) return FPC_Rewind64(hWnd); else return FPC_Rewind32(hWnd);
        }

        internal static int FPC_StopPlay(IntPtr hWnd)
        {
            if (is64BitProcess) return FPC_StopPlay64(hWnd); else return FPC_StopPlay32(hWnd);
        }

        internal static int FPC_GotoFrame(IntPtr hWnd, int FrameNum)
        {
            if (is64BitProcess) return FPC_GotoFrame64(hWnd, FrameNum); else return FPC_GotoFrame32(hWnd, FrameNum);
        }

        internal static int FPC_CurrentFrame(IntPtr hWnd, ref int Result)
        {
            // The ref Result flows through to the import, so the caller's variable receives the
            // answer directly.
            if (is64BitProcess) return FPC_CurrentFrame64(hWnd, ref Result); else return FPC_CurrentFrame32(hWnd, ref Result);
        }

        internal static int FPC_IsPlaying(IntPtr hWnd, ref int Result)
        {
            if (is64BitProcess) return FPC_IsPlaying64(hWnd, ref Result); else return FPC_IsPlaying32(hWnd, ref Result);
        }

        internal static int FPC_PercentLoaded(IntPtr hWnd, ref int Result)
        {
            if (is64BitProcess) return FPC_PercentLoaded64(hWnd, ref Result); else return FPC_PercentLoaded32(hWnd, ref Result);
        }

        internal static int FPC_FrameLoaded(IntPtr hWnd, int FrameNum, ref int Result)
        {
            // The frame number goes in by value, and the answer comes back through the ref Result.
            if (is64BitProcess) return FPC_FrameLoaded64(hWnd, FrameNum, ref Result); else return FPC_FrameLoaded32(hWnd, FrameNum, ref Result);
        }

        internal static int FPC_FlashVersion(IntPtr hWnd, ref int Result)
        {
            if (is64BitProcess) return FPC_FlashVersion64(hWnd, ref Result); else return FPC_FlashVersion32(hWnd, ref Result);
        }

        internal static int FPC_LoadMovie(IntPtr hWnd, int layer, String url)
        {
            // The url string is marshaled once, by whichever import runs, as a UTF-16 copy for the
            // duration of the call.
            if (is64BitProcess) return FPC_LoadMovie64(hWnd, layer, url); else return FPC_LoadMovie32(hWnd, layer, url);
        }

        internal static int FPC_TGotoFrame(IntPtr hWnd, String target, int FrameNum)
        {
            if (is64BitProcess) return FPC_TGotoFrame64(hWnd, target, FrameNum); else return FPC_TGotoFrame32(hWnd, target, FrameNum);
        }

        internal static int FPC_TGotoLabel(IntPtr hWnd, String target, String label)
        {
            if (is64BitProcess) return FPC_TGotoLabel64(hWnd, target, label); else return FPC_TGotoLabel32(hWnd, target, label);
        }

        internal static int FPC_TCurrentFrame(IntPtr hWnd, String target, ref int Result)
        {
            if (is64BitProcess) return FPC_TCurrentFrame64(hWnd, target, ref Result); else return FPC_TCurrentFrame32(hWnd, target, ref Result);
        }

        internal static int FPC_TCurrentLabel(IntPtr hWnd, String target, IntPtr pBuffer, ref int dwSize)
        {
            // The branch order matters for the casts. (Int64) never overflows, but converting an
            // IntPtr to int throws OverflowException when the value is outside the int range. That
            // conversion runs only in a 32-bit process, where every IntPtr value fits.
            if (is64BitProcess) return FPC_TCurrentLabel64(hWnd, target, (Int64)pBuffer, ref dwSize); else return FPC_TCurrentLabel32(hWnd, target, (int)pBuffer, ref dwSize);
        }

        internal static int FPC_TPlay(IntPtr hWnd, String target)
        {
            if (is64BitProcess) return FPC_TPlay64(hWnd, target); else return FPC_TPlay32(hWnd, target);
        }

        internal static int FPC_TStopPlay(IntPtr hWnd, String target)
        {
            if (is64BitProcess) return FPC_TStopPlay64(hWnd, target); else return FPC_TStopPlay32(hWnd, target);
        }

        internal static int FPC_SetVariable(IntPtr hWnd, String name, String value)
        {
            if (is64BitProcess) return FPC_SetVariable64(hWnd, name, value); else return FPC_SetVariable32(hWnd, name, value);
        }

        internal static int FPC_GetVariable(IntPtr hWnd, String name, IntPtr pBuffer, ref int dwSize)
        {
            // Same pointer-to-integer conversion as FPC_TCurrentLabel, guarded by the same bitness
            // check.
            if (is64BitProcess) return FPC_GetVariable64(hWnd, name, (Int64)pBuffer, ref dwSize); else return FPC_GetVariable32(hWnd, name, (int)pBuffer, ref dwSize);
        }

        internal static int FPC_TSetProperty(IntPtr hWnd, String target, int property, String value)
        {
            if (is64BitProcess) return FPC_TSetProperty64(hWnd, target, property, value); else return FPC_TSetProperty32(hWnd, target, property, value);
        }

        internal static int FPC_TGetProperty(IntPtr hWnd, String target, int property, IntPtr pBuffer, ref int dwSize)
        {
            // Same pointer-to-integer conversion as FPC_TCurrentLabel, with the target and
            // property passed ahead of the buffer.
            if (is64BitProcess) return FPC_TGetProperty64(hWnd, target, property, (Int64)pBuffer, ref dwSize); else return FPC_TGetProperty32(hWnd, target, property, (int)pBuffer, ref dwSize);
        }

        internal static int FPC_TCallFrame(IntPtr hWnd, String target, int FrameNum)
        {
            if (is64BitProcess) return FPC_TCallFrame64(hWnd, target, FrameNum); else return FPC_TCallFrame32(hWnd, target, FrameNum);
        }

        internal static int FPC_TCallLabel(IntPtr hWnd, String target, String label)
        {
            if (is64BitProcess) return FPC_TCallLabel64(hWnd, target, label); else return FPC_TCallLabel32(hWnd, target, label);
        }

        internal static int FPC_TSetPropertyNum(IntPtr hWnd, String target, int property, double value)
        {
            // The double goes through by value to either import.
            if (is64BitProcess) return FPC_TSetPropertyNum64(hWnd, target, property, value); else return FPC_TSetPropertyNum32(hWnd, target, property, value);
        }

        internal static int FPC_TGetPropertyNum(IntPtr hWnd, String target, int property, ref double Result)
        {
            if (is64BitProcess) return FPC_TGetPropertyNum64(hWnd, target, property, ref Result); else return FPC_TGetPropertyNum32(hWnd, target, property, ref Result);
        }

        internal static int FPC_TGetPropertyAsNumber(IntPtr hWnd, String target, int property, ref double Result)
        {
            // Passes through to FPC_TGetPropertyAsNumber; the sibling FPC_TGetPropertyNum wrapper
            // above calls a different entry point with the same arguments.
            if (is64BitProcess) return FPC_TGetPropertyAsNumber64(hWnd, target, property, ref Result); else return FPC_TGetPropertyAsNumber32(hWnd, target, property, ref Result);
        }

        internal static int FPC_GetReadyState(IntPtr hWnd, ref int Value)
        {
            if (is64BitProcess) return FPC_GetReadyState64(hWnd, ref Value); else return FPC_GetReadyState32(hWnd, ref Value);
        }

        internal static int FPC_GetTotalFrames(IntPtr hWnd, ref int Value)
        {
            if (is64BitProcess) return FPC_GetTotalFrames64(hWnd, ref Value); else return FPC_GetTotalFrames32(hWnd, ref Value);
        }

        internal static int FPC_PutPlaying(IntPtr hWnd, int Value)
        {
            // Int-valued setters pass the value straight through; no translation to VARIANT_TRUE
            // or VARIANT_FALSE happens here.
            if (is64BitProcess) return FPC_PutPlaying64(hWnd, Value); else return FPC_PutPlaying32(hWnd, Value);
        }

        internal static int FPC_GetPlaying(IntPtr hWnd, ref int Value)
        {
            if (is64BitProcess) return FPC_GetPlaying64(hWnd, ref Value); else return FPC_GetPlaying32(hWnd, ref Value);
        }

        internal static int FPC_PutQuality(IntPtr hWnd, int Value)
        {
            if (is64BitProcess) return FPC_PutQuality64(hWnd, Value); else return FPC_PutQuality32(hWnd, Value);
        }

        internal static int FPC_GetQuality(IntPtr hWnd, ref int Value)
        {
            if (is64BitProcess) return FPC_GetQuality64(hWnd, ref Value); else return FPC_GetQuality32(hWnd, ref Value);
        }

        internal static int FPC_PutScaleMode(IntPtr hWnd, int Value)
        {
            if (is64BitProcess) return FPC_PutScaleMode64(hWnd, Value); else return FPC_PutScaleMode32(hWnd, Value);
        }

        internal static int FPC_GetScaleMode(IntPtr hWnd, ref int Value)
        {
            if (is64BitProcess) return FPC_GetScaleMode64(hWnd, ref Value); else return FPC_GetScaleMode32(hWnd, ref Value);
        }

        internal static int FPC_PutAlignMode(IntPtr hWnd, int Value)
        {
            if (is64BitProcess) return FPC_PutAlignMode64(hWnd, Value); else return FPC_PutAlignMode32(hWnd, Value);
        }

        internal static int FPC_GetAlignMode(IntPtr hWnd, ref int Value)
        {
            if (is64BitProcess) return FPC_GetAlignMode64(hWnd, ref Value); else return FPC_GetAlignMode32(hWnd, ref Value);
        }

        internal static int FPC_PutBackgroundColor(IntPtr hWnd, int Value)
        {
            if (is64BitProcess) return FPC_PutBackgroundColor64(hWnd, Value); else return FPC_PutBackgroundColor32(hWnd, Value);
        }

        internal static int FPC_GetBackgroundColor(IntPtr hWnd, ref int Value)
        {
            if (is64BitProcess) return FPC_GetBackgroundColor64(hWnd, ref Value); else return FPC_GetBackgroundColor32(hWnd, ref Value);
        }

        internal static int FPC_PutLoop(IntPtr hWnd, int Value)
        {
            if (is64BitProcess) return FPC_PutLoop64(hWnd, Value); else return FPC_PutLoop32(hWnd, Value);
        }

        internal static int FPC_GetLoop(IntPtr hWnd, ref int Value)
        {
            if (is64BitProcess) return FPC_GetLoop64(hWnd, ref Value); else return FPC_GetLoop32(hWnd, ref Value);
        }

        internal static int FPC_GetMovie(IntPtr hWnd, IntPtr pBuffer, ref int dwSize)
        {
            // The IntPtr buffer passes through without any cast, because these W getters declare
            // it as IntPtr in both imports.
            if (is64BitProcess) return FPC_GetMovie64(hWnd, pBuffer, ref dwSize); else return FPC_GetMovie32(hWnd, pBuffer, ref dwSize);
        }

        internal static int FPC_PutMovie(IntPtr hWnd, String Movie)
        {
            // The string setters pass their String straight to the import, where it is marshaled
            // as UTF-16.
            if (is64BitProcess) return FPC_PutMovie64(hWnd, Movie); else return FPC_PutMovie32(hWnd, Movie);
        }

        internal static int FPC_PutFrameNum(IntPtr hWnd, int Value)
        {
            if (is64BitProcess) return FPC_PutFrameNum64(hWnd, Value); else return FPC_PutFrameNum32(hWnd, Value);
        }

        internal static int FPC_GetFrameNum(IntPtr hWnd, ref int Value)
        {
            if (is64BitProcess) return FPC_GetFrameNum64(hWnd, ref Value); else return FPC_GetFrameNum32(hWnd, ref Value);
        }

        internal static int FPC_GetWMode(IntPtr hWnd, IntPtr pBuffer, ref int dwSize)
        {
            if (is64BitProcess) return FPC_GetWMode64(hWnd, pBuffer, ref dwSize); else return FPC_GetWMode32(hWnd, pBuffer, ref dwSize);
        }

        internal static int FPC_PutWMode(IntPtr hWnd, String WMode)
        {
            if (is64BitProcess) return FPC_PutWMode64(hWnd, WMode); else return FPC_PutWMode32(hWnd, WMode);
        }

        internal static int FPC_GetSAlign(IntPtr hWnd, IntPtr pBuffer, ref int dwSize)
        {
            if (is64BitProcess) return FPC_GetSAlign64(hWnd, pBuffer, ref dwSize); else return FPC_GetSAlign32(hWnd, pBuffer, ref dwSize);
        }

        internal static int FPC_PutSAlign(IntPtr hWnd, String SAlign)
        {
            if (is64BitProcess) return FPC_PutSAlign64(hWnd, SAlign); else return FPC_PutSAlign32(hWnd, SAlign);
        }

        internal static int FPC_PutMenu(IntPtr hWnd, int Value)
        {
            if (is64BitProcess) return FPC_PutMenu64(hWnd, Value); else return FPC_PutMenu32(hWnd, Value);
        }

        internal static int FPC_GetMenu(IntPtr hWnd, ref int Value)
        {
            if (is64BitProcess) return FPC_GetMenu64(hWnd, ref Value); else return FPC_GetMenu32(hWnd, ref Value);
        }

        internal static int FPC_GetBase(IntPtr hWnd, IntPtr pBuffer, ref int dwSize)
        {
            if (is64BitProcess) return FPC_GetBase64(hWnd, pBuffer, ref dwSize); else return FPC_GetBase32(hWnd, pBuffer, ref dwSize);
        }

        internal static int FPC_PutBase(IntPtr hWnd, String Base)
        {
            if (is64BitProcess) return FPC_PutBase64(hWnd, Base); else return FPC_PutBase32(hWnd, Base);
        }

        internal static int FPC_GetScale(IntPtr hWnd, IntPtr pBuffer, ref int dwSize)
        {
            if (is64BitProcess) return FPC_GetScale64(hWnd, pBuffer, ref dwSize); else return FPC_GetScale32(hWnd, pBuffer, ref dwSize);
        }

        internal static int FPC_PutScale(IntPtr hWnd, String Scale)
        {
            if (is64BitProcess) return FPC_PutScale64(hWnd, Scale); else return FPC_PutScale32(hWnd, Scale);
        }

        internal static int FPC_PutDeviceFont(IntPtr hWnd, int Value)
        {
            if (is64BitProcess) return FPC_PutDeviceFont64(hWnd, Value); else return FPC_PutDeviceFont32(hWnd, Value);
        }

        internal static int FPC_GetDeviceFont(IntPtr hWnd, ref int Value)
        {
            if (is64BitProcess) return FPC_GetDeviceFont64(hWnd, ref Value); else return FPC_GetDeviceFont32(hWnd, ref Value);
        }

        internal static int FPC_PutEmbedMovie(IntPtr hWnd, int Value)
        {
            if (is64BitProcess) return FPC_PutEmbedMovie64(hWnd, Value); else return FPC_PutEmbedMovie32(hWnd, Value);
        }

        internal static int FPC_GetEmbedMovie(IntPtr hWnd, ref int Value)
        {
            if (is64BitProcess) return FPC_GetEmbedMovie64(hWnd, ref Value); else return FPC_GetEmbedMovie32(hWnd, ref Value);
        }

        internal static int FPC_GetBGColor(IntPtr hWnd, IntPtr pBuffer, ref int dwSize)
        {
            if (is64BitProcess) return FPC_GetBGColor64(hWnd, pBuffer, ref dwSize); else return FPC_GetBGColor32(hWnd, pBuffer, ref dwSize);
        }

        internal static int FPC_PutBGColor(IntPtr hWnd, String BGColor)
        {
            if (is64BitProcess) return FPC_PutBGColor64(hWnd, BGColor); else return FPC_PutBGColor32(hWnd, BGColor);
        }

        internal static int FPC_GetQuality2(IntPtr hWnd, IntPtr pBuffer, ref int dwSize)
        {
            // The string quality getter; its caller-supplied buffer and in-out dwSize follow the
            // same scheme as FPC_GetMovie.
            if (is64BitProcess) return FPC_GetQuality264(hWnd, pBuffer, ref dwSize); else return FPC_GetQuality232(hWnd, pBuffer, ref dwSize);
        }

        internal static int FPC_PutQuality2(IntPtr hWnd, String Quality2)
        {
            if (is64BitProcess) return FPC_PutQuality264(hWnd, Quality2); else return FPC_PutQuality232(hWnd, Quality2);
        }

        internal static int FPC_GetSWRemote(IntPtr hWnd, IntPtr pBuffer, ref int dwSize)
        {
            if (is64BitProcess) return FPC_GetSWRemote64(hWnd, pBuffer, ref dwSize); else return FPC_GetSWRemote32(hWnd, pBuffer, ref dwSize);
        }

        internal static int FPC_PutSWRemote(IntPtr hWnd, String SWRemote)
        {
            if (is64BitProcess) return FPC_PutSWRemote64(hWnd, SWRemote); else return FPC_PutSWRemote32(hWnd, SWRemote);
        }

        internal static int FPC_GetStacking(IntPtr hWnd, IntPtr pBuffer, ref int dwSize)
        {
            if (is64BitProcess) return FPC_GetStacking64(hWnd, pBuffer, ref dwSize); else return FPC_GetStacking32(hWnd, pBuffer, ref dwSize);
        }

        internal static int FPC_PutStacking(IntPtr hWnd, String Stacking)
        {
            if (is64BitProcess) return FPC_PutStacking64(hWnd, Stacking); else return FPC_PutStacking32(hWnd, Stacking);
        }

        internal static int FPC_GetFlashVars(IntPtr hWnd, IntPtr pBuffer, ref int dwSize)
        {
            if (is64BitProcess) return FPC_GetFlashVars64(hWnd, pBuffer, ref dwSize); else return FPC_GetFlashVars32(hWnd, pBuffer, ref dwSize);
        }

        internal static int FPC_PutFlashVars(IntPtr hWnd, String FlashVars)
        {
            if (is64BitProcess) return FPC_PutFlashVars64(hWnd, FlashVars); else return FPC_PutFlashVars32(hWnd, FlashVars);
        }

        internal static int FPC_GetAllowScriptAccess(IntPtr hWnd, IntPtr pBuffer, ref int dwSize)
        {
            if (is64BitProcess) return FPC_GetAllowScriptAccess64(hWnd, pBuffer, ref dwSize); else return FPC_GetAllowScriptAccess32(hWnd, pBuffer, ref dwSize);
        }

        internal static int FPC_PutAllowScriptAccess(IntPtr hWnd, String AllowScriptAccess)
        {
            if (is64BitProcess) return FPC_PutAllowScriptAccess64(hWnd, AllowScriptAccess); else return FPC_PutAllowScriptAccess32(hWnd, AllowScriptAccess);
        }

        internal static int FPC_GetMovieData(IntPtr hWnd, IntPtr pBuffer, ref int dwSize)
        {
            if (is64BitProcess) return FPC_GetMovieData64(hWnd, pBuffer, ref dwSize); else return FPC_GetMovieData32(hWnd, pBuffer, ref dwSize);
        }

        internal static int FPC_PutMovieData(IntPtr hWnd, String MovieData)
        {
            if (is64BitProcess) return FPC_PutMovieData64(hWnd, MovieData); else return FPC_PutMovieData32(hWnd, MovieData);
        }

        internal static int FPC_IsFullScreenEnabled(IntPtr hWnd)
        {
            // The int result goes straight back to the caller, so reading it as a flag is left to
            // the caller.
            if (is64BitProcess) return FPC_IsFullScreenEnabled64(hWnd); else return FPC_IsFullScreenEnabled32(hWnd);
        }

        internal static int FPC_EnableFullScreen(IntPtr hWnd, int bEnable)
        {
            if (is64BitProcess) return FPC_EnableFullScreen64(hWnd, bEnable); else return FPC_EnableFullScreen32(hWnd, bEnable);
        }

        /// <summary>
        /// Returns the current frame as a new managed Bitmap, either by copying raw 32-bit pixels
        /// (Transparent) or by converting through GDI+. Either way, the GDI bitmap produced by the
        /// window is deleted before returning, so the caller owns only the managed result.
        /// </summary>
        public static Bitmap GetBitmap(IntPtr f_in_box__handle, bool Transparent)
        {
            // A new struct starts with hBitmap zero, so if the window does not fill it in, the
            // later steps work on a zero handle.
            SFPCGetFrameBitmap stc = new SFPCGetFrameBitmap();
            // Unmanaged memory is needed because the window reads and writes the struct through
            // lParam; its size is 4 or 8 bytes depending on bitness.
            IntPtr ptrStc = Marshal.AllocCoTaskMem(Marshal.SizeOf(stc));
            // fDeleteOld is false because the memory was just allocated and holds nothing to
            // release.
            Marshal.StructureToPtr(stc, ptrStc, false);
            // SendMessage returns only after the window has handled the message, so the struct is
            // filled by the time the next line reads it. The int result is not used.
            f_in_box__wrapper.SendMessage(f_in_box__handle, FPCM_GET_FRAME_BITMAP, UIntPtr.Zero, ptrStc);
            // Copies the filled struct back into managed memory before the unmanaged block is
            // freed.
            stc = (SFPCGetFrameBitmap)Marshal.PtrToStructure(ptrStc, typeof(SFPCGetFrameBitmap));
            Marshal.FreeCoTaskMem(ptrStc);

            // Transparent copies raw pixel bytes, keeping the alpha bytes; the other branch lets
            // GDI+ convert the handle.
            if (Transparent)
            {
                IntPtr handle = stc.hBitmap;
                // Gives 24 in a 32-bit process and 32 in a 64-bit one; it is passed to GetObject
                // as the buffer size.
                int size = Marshal.SizeOf(typeof(BITMAP));
                IntPtr pObj = Marshal.AllocCoTaskMem(size);
                // GetObject fills the BITMAP description. bmBits is read as the address of the
                // pixels, so this branch relies on the handle being a bitmap whose bits are
                // directly addressable.
                GetObject(handle, size, pObj);
                BITMAP stcObj = (BITMAP)Marshal.PtrToStructure(pObj, typeof(BITMAP));
                Marshal.FreeCoTaskMem(pObj);

                // The target is premultiplied 32-bit ARGB, and the bytes are copied unchanged, so
                // the result looks right only if the frame bits already are 32-bit premultiplied
                // data.
                Bitmap bmp = new Bitmap(stcObj.bmWidth, stcObj.bmHeight, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
                System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(
                    new Rectangle(new Point(0, 0), bmp.Size),
                    System.Drawing.Imaging.ImageLockMode.WriteOnly,
                    bmp.PixelFormat);
                // Source rows are read from the top of bmBits, while destination rows are written
                // from the last row upward, which flips the image vertically. For example, with
                // height 3 and 400 bytes per row, the source offsets are 0, 400 and 800, and the
                // destination offsets are 800, 400 and 0.
                int ofsSrc = 0;
                int ofsDest = stcObj.bmWidthBytes * (stcObj.bmHeight - 1);
                // The buffer serves as a staging area: each row passes through its first
                // bmWidthBytes bytes on the way from bmBits to Scan0.
                byte[] trans = new byte[stcObj.bmWidthBytes * stcObj.bmHeight];
                // Both offsets move by one row per step, in opposite directions, so after bmHeight
                // steps every row has been copied exactly once.
                for (int i = 0; i < stcObj.bmHeight; ofsSrc += stcObj.bmWidthBytes, ofsDest -= stcObj.bmWidthBytes, i++)
                {
                    // Address arithmetic goes through ToInt64, so it works for both 4- and 8-byte
                    // pointers.
                    Marshal.Copy(new IntPtr(stcObj.bmBits.ToInt64() + ofsSrc), trans, 0, stcObj.bmWidthBytes);
                    // Writes one full row at its mirrored position. This relies on the locked
                    // stride equaling bmWidthBytes, which holds for 32 bits per pixel: width 100
                    // gives 400 bytes on both sides.
                    Marshal.Copy(trans, 0, new IntPtr(bmpData.Scan0.ToInt64() + ofsDest), stcObj.bmWidthBytes);
                }

                // Unlocking commits the written rows into the Bitmap.
                bmp.UnlockBits(bmpData);
                // The pixels now live in the managed Bitmap, so the GDI bitmap from the window is
                // deleted.
                DeleteObject(handle);
                return (Bitmap)bmp;
            }
            else
            {
                Bitmap bmp;
                // FromHbitmap copies the pixels into a new GDI+ bitmap but does not take ownership
                // of the handle, which is why DeleteObject is still needed after this block.
                using (Bitmap bmp0 = System.Drawing.Image.FromHbitmap(stc.hBitmap))
                {
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                    {
                        // Round-trips the frame through an in-memory BMP so that the final Bitmap
                        // is built from a decoded image rather than from the handle-based copy.
                        bmp0.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        // An image loaded from a stream depends on that stream for its lifetime.
                        // Copying it into a new Bitmap removes that dependency, so both the image
                        // and the MemoryStream can be disposed at the end of their blocks.
                        using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms))
                        {
                            bmp = new Bitmap(img);
                        }
                    }
                }

                // Deleted only after every copy is finished, because bmp0 was built from this
                // handle.
                DeleteObject(stc.hBitmap);

                return (Bitmap)bmp;
            }
        }

        /// <summary>
        /// Callback for notifications. pNMHDR points to an NMHDR followed by the fields that its
        /// code selects, and the int return goes back to native code. With no
        /// UnmanagedFunctionPointer attribute, the delegate is marshaled with the platform default
        /// convention, which is StdCall on x86.
        /// </summary>
        public delegate int EventsListener(IntPtr hWnd, IntPtr lParam, IntPtr pNMHDR);
        /// <summary>
        /// The stream is passed by ref, so the handler can hand a stream pointer back to native
        /// code through it. lpszURL is a raw pointer that the handler reads itself.
        /// </summary>
        public delegate int LoadExternalResourceHandler(IntPtr lpszURL, ref IntPtr stream, IntPtr hFPC, IntPtr lParam);
        /// <summary>
        /// The flags and BINDINFO arrive by ref: the marshaler copies them in before the handler
        /// runs and copies any changes back after it returns.
        /// </summary>
        internal delegate int GetBindInfoHandler(IntPtr hFPC, ref int grfBINDF, ref BINDINFO pbindinfo, IntPtr lParam);
    }
}
