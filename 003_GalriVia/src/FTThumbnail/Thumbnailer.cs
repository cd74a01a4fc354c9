using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using LogicNP.EZShellExtensions;
using System.IO;

namespace FTThumbnail
{
    /// <summary>
    /// This is a static method wrapper to get a thumbnail drawing of a document file
    /// </summary>
    public static class Thumbnailer
    {
        /// <summary>
        /// Copies the file to the temporary folder and renders a thumbnail of it.
        /// </summary>
        /// <param name="ori_file"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns>The thumbnail, or null if none could be made.</returns>
        public static System.Drawing.Bitmap LoadImageCircCAD(string ori_file, int width, int height)
        {
            if (System.IO.File.Exists(ori_file))
            {
                // Ensures the shared control used by _c1eb_ exists before any rendering; it is
                // created once and reused.
                if (GalriVia.SharedResources.reference_device == null) GalriVia.SharedResources.reference_device = new ScrollableControl();
                string tempDir = System.IO.Path.GetTempPath();
                string tempFile = System.IO.Path.Combine(tempDir, System.IO.Path.GetFileName(ori_file));
                int i = 0;
                // Picks a temp name that is not already taken by prefixing a counter, as in
                // "0name", "1name" and so on. This way an existing temp file is never overwritten.
                while (System.IO.File.Exists(tempFile))
                {
                    tempFile = System.IO.Path.Combine(tempDir, i.ToString() + System.IO.Path.GetFileName(ori_file));
                    i++;
                }

                if (tempFile != null)
                {
                    System.IO.File.Copy(ori_file, tempFile, true);
                    if (System.IO.File.Exists(tempFile))
                    {
                        GalriVia._c1eb_ cadLibCirc = new GalriVia._c1eb_(null);
                        if (cadLibCirc != null)
                        {
                            Bitmap image_bitmap = null;
                            // A height of 0 or less selects the width-only overload.
                            if (height > 0)
                                image_bitmap = cadLibCirc._f2cd8_(tempFile, width, height);
                            else
                                image_bitmap = cadLibCirc._f2cd8_(tempFile, width);
                            // The temp copy is deleted right after rendering, so the caller's file
                            // is never opened by the renderer. If rendering throws, the copy stays
                            // behind.
                            System.IO.File.Delete(tempFile);
                            GalriVia.SharedResources._f25db_();
                            // A zero-size bitmap counts as no thumbnail.
                            if (image_bitmap != null && image_bitmap.Width > 0 && image_bitmap.Height > 0)
                            {
                                return image_bitmap;
                            }
                        }
                    }
                }

            }
            return null;
        }

    }

    #region Shell Thumbnail Extension
    // Setting ComVisible to true makes the public types in this assembly visible 
    // to COM components (e.g. map .Net exception to Hresult).
    [ComVisible(true)]
    // Specifies a class ID for a type.  This attribute allows you to specify the 
    // CLSID of a type explicitly.  If the attribute is not present, the CLSID is 
    // automatically generated.  If the programmer has to migrate components from 
    // one framework implementation to another, it may be neccessary for the 
    // migration to use the same GUIDs.
    [Guid("70f96cd4-3fe7-47ee-9544-1704c6229a30")]
    [TargetExtension("FluidDRAW.Document", false)]
    [TargetExtension("EvviVan.Document", false)]
    [TargetExtension("FluidSIM.Document", false)]
    public class CircThumbnailExtension : ThumbnailExtension
    {

        /// <summary>
        /// The shell calls this for files of the three target types; a null return means no
        /// thumbnail.
        /// </summary>
        protected override Bitmap OnGetThumbnail(ThumbnailEventArgs e)
        {
            return Thumbnailer.LoadImageCircCAD(base.TargetFile,
                e.Width, e.Height);
        }

        /// <summary>
        /// Register the extension,called when the DLL is registered.
        /// </summary>
        /// <param name="t"></param>
        [ComRegisterFunction]
        public static void DllRegister(Type t)
        {
            // Runs during regasm registration; the class must stay ComVisible with a fixed Guid
            // for the shell to find it.
            ThumbnailExtension.RegisterExtension(
                typeof(CircThumbnailExtension));
        }


        /// <summary>
        /// UnRegister the extension, called when the DLL is unregistered.
        /// </summary>
        /// <param name="t"></param>
        [ComUnregisterFunction]
        public static void DllUnregister(Type t)
        {
            ThumbnailExtension.UnRegisterExtension(
                typeof(CircThumbnailExtension));
        }
    }
    #endregion

}
