using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;


namespace ImageWriters
{
///<summary>
///Writes GIF files (8 bpp, Palette256); the rows are gathered in an indexed bitmap and saved by
///System.Drawing on Close.
///</summary>
public class GIFWriter : ImageWriter
{
   private Bitmap  fBitmap;
   private string  fFileName;

   ///<summary>
   ///Prepares a GIF image to be appended with scanlines.
   ///</summary>
   public GIFWriter(int width, int height, PixelSpec spec, bool srcHasAlpha, bool srcHasReverseRgb,
                    string outFileName)
   : base(width, height, spec, srcHasAlpha, srcHasReverseRgb, false)
   {
      if(spec != PixelSpec.Color8bpp)
      {
         ErrorMsg = "Unsupported pixel format spec: " + spec;
         return;
      }
      fFileName = outFileName;
      fBitmap   = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
      ColorPalette  pal = fBitmap.Palette;
      for(int i = 0; i < 256; i++)
         pal.Entries[i] = Color.FromArgb(Palette256[i,0] >> 8, Palette256[i,1] >> 8, Palette256[i,2] >> 8);
      fBitmap.Palette = pal;
      IsOpen = true;
   }


   ///<summary>
   ///Saves the file and releases resources.
   ///</summary>
   public override void Close()
   {
      if(!IsOpen)
         return;
      IsOpen = false;

      fBitmap.Save(fFileName, ImageFormat.Gif);
      fBitmap.Dispose();
   }


   protected override bool AppendScanlineImpl(byte[] scanline)
   {
      BitmapData  data = fBitmap.LockBits(new Rectangle(0, CurrentScanline, Width, 1), ImageLockMode.WriteOnly,
                                          PixelFormat.Format8bppIndexed);
      Marshal.Copy(scanline, 0, data.Scan0, Width);
      fBitmap.UnlockBits(data);
      return true;
   }
}
}
