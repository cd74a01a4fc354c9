using System;


namespace ImageWriters
{
///<summary>
///Pixel format of the written file.
///</summary>
public enum PixelSpec
{
   Color1bpp,
   Color4bpp,
   Color8bpp,
   Color24bpp,
   Color32bpp
}


///<summary>
///Base of the image writers: takes source scanlines of RGB (or RGBA) bytes, top row first, and
///hands each one converted to the file's pixel format to AppendScanlineImpl.
///Native formats: 1 bpp packed, most significant bit first, a set bit being black; 4 bpp packed
///indices into Palette16, high nibble first; 8 bpp indices into Palette256; 24 bpp RGB; 32 bpp RGBA;
///gray scale one byte of luminance.
///</summary>
public abstract class ImageWriter
{
   public string  ErrorMsg;
   public bool    IsOpen { get; protected set; }
   public bool    IsGrayScale { get; private set; }
   public int     BitsPerPixel { get; private set; }
   public int     CurrentScanline { get; private set; }
   public int     Width { get; private set; }
   public int     Height { get; private set; }

   ///<summary>
   ///The 16 colours of the 4 bpp formats and the 256 colours (3 bits red, 3 green, 2 blue) of the
   ///8 bpp formats, as 16 bit samples.
   ///</summary>
   protected static readonly ushort[,]  Palette16  = MakePalette16();
   protected static readonly ushort[,]  Palette256 = MakePalette256();

   private bool    fSrcHasAlpha, fSrcHasReverseRgb;
   private byte[]  fLine;

   protected ImageWriter(int width, int height, PixelSpec spec, bool srcHasAlpha, bool srcHasReverseRgb, bool grayScale)
   {
      Width             = width;
      Height            = height;
      fSrcHasAlpha      = srcHasAlpha;
      fSrcHasReverseRgb = srcHasReverseRgb;
      IsGrayScale       = grayScale;
      switch(spec)
      {
         case PixelSpec.Color1bpp:  BitsPerPixel = 1;  break;
         case PixelSpec.Color4bpp:  BitsPerPixel = 4;  break;
         case PixelSpec.Color8bpp:  BitsPerPixel = 8;  break;
         case PixelSpec.Color24bpp: BitsPerPixel = 24; break;
         default:                   BitsPerPixel = 32; break;
      }
      fLine = new byte[(width * (grayScale ? 8 : BitsPerPixel) + 7) / 8];
   }

   ///<summary>
   ///Closes the destination file and releases resources.
   ///</summary>
   public abstract void Close();

   protected abstract bool AppendScanlineImpl(byte[] scanline);

   ///<summary>
   ///Converts one source scanline to the native format and appends it; false once all rows are
   ///written or when the writer is not open.
   ///</summary>
   public bool AppendScanline(byte[] scanline)
   {
      if(!IsOpen || CurrentScanline >= Height)
         return false;

      int  step = fSrcHasAlpha ? 4 : 3;
      Array.Clear(fLine, 0, fLine.Length);
      for(int x = 0; x < Width; x++)
      {
         int  p = x * step;
         int  r = scanline[fSrcHasReverseRgb ? p + 2 : p];
         int  g = scanline[p + 1];
         int  b = scanline[fSrcHasReverseRgb ? p : p + 2];
         int  lum = (r * 299 + g * 587 + b * 114) / 1000;

         if(IsGrayScale)
            fLine[x] = (byte)lum;
         else
            switch(BitsPerPixel)
            {
               case 1:
                  if(lum < 128)
                     fLine[x / 8] |= (byte)(0x80 >> (x % 8));
                  break;
               case 4:
                  fLine[x / 2] |= (byte)(Nearest16(r, g, b) << (x % 2 == 0 ? 4 : 0));
                  break;
               case 8:
                  fLine[x] = (byte)((r >> 5) << 5 | (g >> 5) << 2 | b >> 6);
                  break;
               default:
                  fLine[x * BitsPerPixel / 8]     = (byte)r;
                  fLine[x * BitsPerPixel / 8 + 1] = (byte)g;
                  fLine[x * BitsPerPixel / 8 + 2] = (byte)b;
                  if(BitsPerPixel == 32)
                     fLine[x * 4 + 3] = fSrcHasAlpha ? scanline[p + 3] : (byte)255;
                  break;
            }
      }

      if(!AppendScanlineImpl(fLine))
         return false;
      CurrentScanline++;
      return true;
   }

   private static int Nearest16(int r, int g, int b)
   {
      int  best = 0, bestDist = int.MaxValue;
      for(int i = 0; i < 16; i++)
      {
         int  dr = r - (Palette16[i,0] >> 8), dg = g - (Palette16[i,1] >> 8), db = b - (Palette16[i,2] >> 8);
         int  dist = dr * dr + dg * dg + db * db;
         if(dist < bestDist)
         {
            best     = i;
            bestDist = dist;
         }
      }
      return best;
   }

   private static ushort[,] MakePalette16()
   {
      // Black, maroon, green, olive, navy, purple, teal, silver, gray, red, lime, yellow, blue,
      // fuchsia, aqua, white.
      int[]      rgb = { 0x000000, 0x800000, 0x008000, 0x808000, 0x000080, 0x800080, 0x008080, 0xC0C0C0,
                         0x808080, 0xFF0000, 0x00FF00, 0xFFFF00, 0x0000FF, 0xFF00FF, 0x00FFFF, 0xFFFFFF };
      ushort[,]  pal = new ushort[16,3];
      for(int i = 0; i < 16; i++)
      {
         pal[i,0] = (ushort)((rgb[i] >> 16 & 0xFF) * 257);
         pal[i,1] = (ushort)((rgb[i] >> 8 & 0xFF) * 257);
         pal[i,2] = (ushort)((rgb[i] & 0xFF) * 257);
      }
      return pal;
   }

   private static ushort[,] MakePalette256()
   {
      ushort[,]  pal = new ushort[256,3];
      for(int i = 0; i < 256; i++)
      {
         pal[i,0] = (ushort)((i >> 5) * 65535 / 7);
         pal[i,1] = (ushort)((i >> 2 & 7) * 65535 / 7);
         pal[i,2] = (ushort)((i & 3) * 65535 / 3);
      }
      return pal;
   }
}
}
