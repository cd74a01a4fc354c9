using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using GalriVia.OS;
using Microsoft.Win32;
using System.Windows.Forms;
using LogicNP.EZShellExtensions;

namespace FTThumbnail
{
    // These attributes tell EZShellExtensions which
    // shell extensions are to be registered.
    [ThumbnailProvider("EvviVan.Document", true)]
    [ThumbnailProvider("FluidSIM.Document", true)]
    [ThumbnailProvider("FluidDRAW.Document", true)]
    [Guid("8a3245cb-2eb9-4395-b58e-193c821d34f5")]
    [ComVisible(true)]
    public class CircThumbnailProvider : ThumbnailProvider
    {
        public CircThumbnailProvider()
        {
        }
        /// <summary>
        /// Called by the shell for the single file in TargetFile. The height of -1 lets the loader
        /// keep the drawing's aspect ratio, so the bitmap may be shorter or taller than it is wide.
        /// </summary>
        protected override System.Drawing.Bitmap OnGetThumbnail(GetThumbnailEventArgs e)
        {
			// --- fill bitmap with the requested width, the height is left open
			return(Thumbnailer.LoadImageCircCAD(this.TargetFile,e.Width,-1));
        }

        // These functions are called when you want to register/unregister your shell extension on your machine.
        // Do not remove these functions, and do not change their signature.
        [ComRegisterFunction()]
        public static void RegisterThisClass(Type t)
        {
            // Registers the provider for each document type named in the ThumbnailProvider
            // attributes above. Adding a type there needs a re-registration to take effect.
            ThumbnailProvider.RegisterExtension(typeof(CircThumbnailProvider));
        }

        // This function removes the registry entries necessary for the shell extension
        [ComUnregisterFunction()]
        public static void UnregisterThisClass(Type t)
        {
            ThumbnailProvider.UnRegisterExtension(typeof(CircThumbnailProvider));
        }
    }
}
