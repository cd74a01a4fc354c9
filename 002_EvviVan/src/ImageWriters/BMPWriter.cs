/*
 * Writes an uncompressed Windows BMP. The constructor writes the headers and palette and sizes the
 * file. Each scanline that ImageWriter.AppendScanline has converted is then written straight to
 * its place in the file. The header height is positive, so the first source row lands in the last
 * file row, and Close has only the stream left to close.
 */
using System;
using System.IO;


namespace ImageWriters
{
///<summary>
///Writes Windows BMP files; the rows are placed bottom-up as they arrive.
///</summary>
public class BMPWriter : ImageWriter
{
   private FileStream  fFile;
   private int         fDataOffset, fStride;
   private byte[]      fRow;

   ///<summary>
   ///Creates a BMP file and prepares it to be appended with scanlines.
   ///</summary>
   public BMPWriter(int width, int height, PixelSpec spec, bool srcHasAlpha, bool srcHasReverseRgb,
                    string outFileName, int dpiX, int dpiY)
   : base(width, height, spec, srcHasAlpha, srcHasReverseRgb, false)
   {
      // At 1, 4 and 8 bpp there are 2, 16 or 256 palette entries; 24 and 32 bpp have none.
      int  palCount = BitsPerPixel <= 8 ? 1 << BitsPerPixel : 0;
      // Rows are padded to a multiple of 4 bytes: 10 pixels at 24 bpp give 240 bits, and (240 +
      // 31) / 32 * 4 = 32 bytes.
      fStride     = (width * BitsPerPixel + 31) / 32 * 4;
      fRow        = new byte[fStride];
      // Pixel data starts after the 14-byte file header, the 40-byte info header and 4 bytes per
      // palette entry.
      fDataOffset = 14 + 40 + palCount * 4;
      try
      {
         fFile = File.Create(outFileName);
         BinaryWriter  w = new BinaryWriter(fFile);
         w.Write((byte)'B');
         w.Write((byte)'M');
         w.Write(fDataOffset + fStride * height);
         w.Write(0);
         w.Write(fDataOffset);
         w.Write(40);
         w.Write(width);
         w.Write(height);
         w.Write((short)1);
         w.Write((short)BitsPerPixel);
         w.Write(0);
         w.Write(fStride * height);
         // Resolution is stored in pixels per metre, so 96 dpi is written as 3780.
         w.Write((int)Math.Round(dpiX / 0.0254));
         w.Write((int)Math.Round(dpiY / 0.0254));
         w.Write(palCount);
         w.Write(0);
         for(int i = 0; i < palCount; i++)
         {
            ushort[,]  pal = BitsPerPixel == 4 ? Palette16 : Palette256;
            // Entry 0 is white and entry 1 black, matching the base conversion, where a set bit
            // means black.
            if(BitsPerPixel == 1)
               w.Write(i == 0 ? 0x00FFFFFF : 0);
            else
               w.Write(pal[i,2] >> 8 | pal[i,1] >> 8 << 8 | pal[i,0] >> 8 << 16);
         }
         // Sizing the file to its full length lets each row be written at its own offset in any
         // order.
         fFile.SetLength(fDataOffset + fStride * height);
      }
      catch(Exception e)
      {
         ErrorMsg = e.Message;
         if(fFile != null)
            fFile.Close();
         return;
      }
      // IsOpen stays false on failure, so AppendScanline refuses every row.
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

      fFile.Close();
   }


   protected override bool AppendScanlineImpl(byte[] scanline)
   {
      // The copy carries green, alpha and the packed formats unchanged, and the padding bytes of
      // fRow stay zero.
      Array.Copy(scanline, fRow, scanline.Length);
      // BMP keeps colour samples in BGR(A) order.
      if(BitsPerPixel >= 24)
         for(int i = 0; i + 2 < scanline.Length; i += BitsPerPixel / 8)
         {
            fRow[i]     = scanline[i + 2];
            fRow[i + 2] = scanline[i];
         }
      // The base class raises CurrentScanline only after this call, so with a height of 100,
      // source row 0 goes to file row 99.
      fFile.Position = fDataOffset + (long)(Height - 1 - CurrentScanline) * fStride;
      fFile.Write(fRow, 0, fStride);
      return true;
   }
}
}
