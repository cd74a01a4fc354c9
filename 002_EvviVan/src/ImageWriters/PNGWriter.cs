/*
 * Creates a PNG file through Pngcs from the pixel format the base class reports, takes rows one at
 * a time through AppendScanlineImpl, and finishes the file in Close. A failure while opening keeps
 * the exception message in ErrorMsg and leaves IsOpen false.
 */
using System;
using Hjg.Pngcs;
using Hjg.Pngcs.Chunks;


namespace ImageWriters
{
///<summary>
///Writes PNG files through Pngcs.
///</summary>
public class PNGWriter : ImageWriter
{
   private PngWriter  fPng;

   ///<summary>
   ///Creates a PNG file and prepares it to be appended with scanlines.
   ///</summary>
   public PNGWriter(int width, int height, PixelSpec spec, bool srcHasAlpha, bool srcHasReverseRgb,
                    string outFileName, int dpiX, int dpiY, int compressLevel)
   : base(width, height, spec, srcHasAlpha, srcHasReverseRgb, false)
   {
      try
      {
         // Up to 8 bits per pixel the image is indexed at that depth; deeper formats use 8-bit
         // channels, with alpha only at 32 bits.
         bool       indexed = BitsPerPixel <= 8;
         ImageInfo  info = new ImageInfo(width, height, indexed ? BitsPerPixel : 8, BitsPerPixel == 32, false, indexed);
         fPng = FileHelper.CreatePngWriter(outFileName, info, true);
         fPng.CompLevel = compressLevel;
         fPng.GetMetadata().SetDpi(dpiX, dpiY);
         if(indexed)
         {
            PngChunkPLTE  plte = fPng.GetMetadata().CreatePLTEChunk();
            plte.SetNentries(1 << BitsPerPixel);
            // One bit per pixel maps index 0 to white and 1 to black. The 16-bit palette
            // components keep only their high byte, so 0xFFFF becomes 255.
            for(int i = 0; i < 1 << BitsPerPixel; i++)
               if(BitsPerPixel == 1)
                  plte.SetEntry(i, 255 - 255 * i, 255 - 255 * i, 255 - 255 * i);
               else if(BitsPerPixel == 4)
                  plte.SetEntry(i, Palette16[i,0] >> 8, Palette16[i,1] >> 8, Palette16[i,2] >> 8);
               else
                  plte.SetEntry(i, Palette256[i,0] >> 8, Palette256[i,1] >> 8, Palette256[i,2] >> 8);
         }
      }
      catch(Exception e)
      {
         ErrorMsg = e.Message;
         return;
      }
      IsOpen = true;
   }


   ///<summary>
   ///Closes the destination file and releases resources.
   ///</summary>
   public override void Close()
   {
      if(!IsOpen)
         return;
      IsOpen = false;

      fPng.End();
   }


   protected override bool AppendScanlineImpl(byte[] scanline)
   {
      fPng.WriteRowByte(scanline, CurrentScanline);
      return true;
   }
}
}
