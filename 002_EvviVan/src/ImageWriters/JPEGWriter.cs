using System;
using System.IO;
using BitMiracle.LibJpeg.Classic;


namespace ImageWriters
{
///<summary>
///Writes JPEG files through LibJpeg.NET; only 24 bpp colour or gray scale.
///</summary>
public class JPEGWriter : ImageWriter
{
   private FileStream            fFile;
   private jpeg_compress_struct  fJpeg;

   ///<summary>
   ///Creates a JPEG file and prepares it to be appended with scanlines.
   ///</summary>
   public JPEGWriter(int width, int height, PixelSpec spec, bool srcHasAlpha, bool srcHasReverseRgb,
                     string outFileName, short dpiX, short dpiY, int quality, bool progressive)
   : base(width, height, spec, srcHasAlpha, srcHasReverseRgb, false)
   {
      if(spec != PixelSpec.Color24bpp)
      {
         ErrorMsg = "Unsupported pixel format spec: " + spec;
         return;
      }
      try
      {
         fFile = File.Create(outFileName);
         fJpeg = new jpeg_compress_struct(new jpeg_error_mgr());
         fJpeg.jpeg_stdio_dest(fFile);
         fJpeg.Image_width      = width;
         fJpeg.Image_height     = height;
         fJpeg.Input_components = 3;
         fJpeg.In_color_space   = J_COLOR_SPACE.JCS_RGB;
         fJpeg.jpeg_set_defaults();
         fJpeg.jpeg_set_quality(quality, true);
         fJpeg.Density_unit = DensityUnit.DotsInch;
         fJpeg.X_density    = dpiX;
         fJpeg.Y_density    = dpiY;
         if(progressive)
            fJpeg.jpeg_simple_progression();
         fJpeg.jpeg_start_compress(true);
      }
      catch(Exception e)
      {
         ErrorMsg = e.Message;
         if(fFile != null)
            fFile.Close();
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

      // Rows never appended stay black, as LibJpeg needs every row before it finishes.
      byte[]  blank = new byte[Width * 3];
      while(fJpeg.Next_scanline < Height)
         fJpeg.jpeg_write_scanlines(new byte[][] { blank }, 1);
      fJpeg.jpeg_finish_compress();
      fFile.Close();
   }


   protected override bool AppendScanlineImpl(byte[] scanline)
   {
      return fJpeg.jpeg_write_scanlines(new byte[][] { scanline }, 1) == 1;
   }
}
}
