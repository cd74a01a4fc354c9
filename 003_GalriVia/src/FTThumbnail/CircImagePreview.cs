using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using LogicNP.EZShellExtensions;

namespace FTThumbnail
{
    // These attributes tell EZShellExtensions which
    // shell extensions are to be registered.
    [TargetExtension("EvviVan.Document", false)]
    [TargetExtension("FluidSIM.Document", false)]
    [TargetExtension("FluidDRAW.Document", false)]
    [TargetExtension("dxf_auto_file", false)]
    [Guid("4d5792f7-5f43-48b6-8c3c-64e86f2b53a8")]
    [ComVisible(true)]
    public class CircImagePreview : ContextMenuExtension
    {
        int PreviewImgSize = 150;

        public CircImagePreview()
        {            
        }
        protected override bool OnInitialize()
        {
            // EZShellExtensions calls the OnInitialize method once the TargetFiles have been supplied
            // to your extension. This is your opportunity to preview the data and decide whether you want
            // the context menu to appear. If you return false, it will not appear. Here
            // we will only display the menu if the user right clicks on a single file.
            if (TargetFiles.Length != 1 || !File.Exists(TargetFiles[0]))
            {
                return false;
            }
			// --- large files are only previewed if their image is big enough
			FileInfo f = new FileInfo(TargetFiles[0]);
			// Above 5,000,000 bytes the file is decoded once here to check its size. A menu entry
			// that would show only a tiny image is not worth that cost.
			if (f != null && f.Length > 5000000)	// 5 MB
			{
				GalriVia._c1eb_ img_ = new GalriVia._c1eb_(null);
				if (img_ != null)
				{
					// The bitmap is used only for its dimensions and is disposed right after they
					// are read.
					Bitmap preview_img = (img_._f2cd8_(TargetFiles[0], null, -1, -1));
					if (preview_img != null)
					{
						int w = preview_img.Width;
						int h = preview_img.Height;
						preview_img.Dispose();
						// Both sides must reach PreviewImgSize, so a 400x100 image hides the menu
						// entry.
						if (w >= PreviewImgSize && h >= PreviewImgSize) 
							return true;
					}
				}
				// Reached when the image cannot be loaded or is too small, so the menu stays
				// hidden.
				return false;
			}
			return true;
        }

        protected override void OnGetMenuItems(GetMenuitemsEventArgs e)
        {
            ShellMenuItem preview = e.Menu.AddItem("Drawing Preview", "drawingpreview", "Shows a preview of the drawing");
            // Owner drawing makes the shell ask OnMeasureMenuItem for the size and OnDrawMenuItem
            // for the content.
            preview.OwnerDraw = true;
        }

        protected override void OnMeasureMenuItem(EZSMeasureItemEventArgs e)
        {
            e.ItemHeight = e.ItemWidth = PreviewImgSize;
            // This function is called when Windows needs to know the width and height of your menu item. Here we
            // specify PreviewImgSize in both directions.
        }
        protected override void OnDrawMenuItem(EZSDrawItemEventArgs e)
        {
			int cx, cy, x, y;
			Bitmap preview_img;

			cx = e.Bounds.Width;
			cy = e.Bounds.Height;
			x = e.Bounds.Left;
			y = e.Bounds.Top;
			// The loader is asked for at most PreviewImgSize per side, but the result may still
			// exceed the item bounds. The else branch handles that case.
			preview_img = (Thumbnailer.LoadImageCircCAD(TargetFiles[0], Math.Min(cx,PreviewImgSize), Math.Min(cy,PreviewImgSize)));
			if (preview_img.Width <= cx && preview_img.Height <= cy)
			{
				// Centres a smaller image, for example a 100-wide image in 150 bounds starts 25
				// pixels in.
				x += (cx - preview_img.Width) / 2;
				y += (cy - preview_img.Height) / 2;
				e.Graphics.DrawImage(preview_img, x, y, preview_img.Width, preview_img.Height);
			}
			else
			{
				// --- must scale it 
				if (preview_img.Width > preview_img.Height)
				{
					// Fits the width and scales the height to match, for example 300x100 in
					// 150x150 becomes 150x50, shifted down by 50.
					cy = cx * preview_img.Height / preview_img.Width;
					y += (e.Bounds.Height - cy) / 2;
				}
				else
				{
					cx = cy * preview_img.Width / preview_img.Height;
					x += (e.Bounds.Width - cx) / 2;
				}
				e.Graphics.DrawImage(preview_img, x, y, cx, cy);
			}
			// The image is reloaded on every draw, so it is disposed here to avoid leaking GDI
			// handles.
			preview_img.Dispose();
        }
        // These functions are called when you want to register/unregister your shell extension on your machine.
        // Do not remove these functions, and do not change their signature.
        [ComRegisterFunction()]
        public static void RegisterThisClass(Type t)
        {
            ContextMenuExtension.RegisterExtension(typeof(CircImagePreview));
        }

        // This function removes the registry entries necessary for the shell extension
        [ComUnregisterFunction()]
        public static void UnregisterThisClass(Type t)
        {
            ContextMenuExtension.UnRegisterExtension(typeof(CircImagePreview));
        }
    }
}
