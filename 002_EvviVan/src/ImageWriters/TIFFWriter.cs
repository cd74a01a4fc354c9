/*
 * Writes an image to a TIFF file through LibTiff, one scanline at a time. The constructor opens
 * the file and maps the base writer's gray-scale flag and bits per pixel to samples per pixel,
 * bits per sample, photometric interpretation and compression. It then writes the header tags and,
 * for 4- and 8-bit images, a color map, and marks the writer open only if every step succeeded.
 * AppendScanlineImpl then writes each row at the base class's current scanline index, and Close
 * finishes the file.
 */
using BitMiracle.LibTiff.Classic;


namespace ImageWriters
{
///<summary>
///Writes native image formats.
///</summary>
public class TIFFWriter : ImageWriter
{
   private Tiff  fTiff;

   ///<summary>
   ///Creates a native image file and prepares it to be appended with scanlines.
   ///</summary>
   public TIFFWriter(int width, int height, PixelSpec spec, bool srcHasAlpha, bool srcHasReverseRgb,
                     string outFileName, bool compress, float dpiX, float dpiY)
   : base(width, height, spec, srcHasAlpha, srcHasReverseRgb, false)
   {
      // Tiff.Open returns null when the file cannot be created; ErrorMsg is set and the writer
      // stays not open.
      fTiff = Tiff.Open(outFileName, "w");
      if(fTiff == null)
      {
         ErrorMsg = "Could not open output file for writing";
         return;
      }

      // Defaults for the color cases: RGB samples, LZW when compression is requested, and no
      // palette.
      int          palCount = 0;
      Photometric  photoInt = Photometric.RGB;
      Compression  compAlgo = Compression.LZW;

      int  samplesPerPx, bitsPerSample;
      // Gray-scale takes precedence over BitsPerPixel: one 8-bit sample where zero is black.
      if(IsGrayScale)
      {
         samplesPerPx  = 1;
         bitsPerSample = 8;
         photoInt      = Photometric.MINISBLACK;
      }
      else
         switch(BitsPerPixel)
         {
            // One-bit images store zero as white and use CCITT Group 3 fax compression instead of
            // LZW.
            case 1:
               samplesPerPx  = 1;
               bitsPerSample = 1;
               photoInt      = Photometric.MINISWHITE;
               compAlgo      = Compression.CCITTFAX3;
               break;
            case 4:
               samplesPerPx  = 1;
               bitsPerSample = 4;
               photoInt      = Photometric.PALETTE;
               palCount      = 16;
               break;
            case 8:
               samplesPerPx  = 1;
               bitsPerSample = 8;
               photoInt      = Photometric.PALETTE;
               palCount      = 256;
               break;
            // Three 5-bit samples give 3 × 5 = 15 bits of color per pixel.
            case 16:   // RGB555 format
               samplesPerPx  = 3;
               bitsPerSample = 5;
               break;
            case 24:
               samplesPerPx  = 3;
               bitsPerSample = 8;
               break;
            case 32:
               samplesPerPx  = 4;
               bitsPerSample = 8;
               break;
            // Any other depth leaves the file without tags and the writer not open.
            default:
               ErrorMsg = "Unrecognized pixel format spec: " + spec;
               return;
         }

      // The || chain stops at the first tag that fails. One row per strip lets every scanline be
      // written as its own strip.
      if(!fTiff.SetField(TiffTag.IMAGEWIDTH, width) ||
         !fTiff.SetField(TiffTag.IMAGELENGTH, height) ||
         !fTiff.SetField(TiffTag.SAMPLESPERPIXEL, samplesPerPx) ||
         !fTiff.SetField(TiffTag.BITSPERSAMPLE, bitsPerSample) ||
         !fTiff.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT) ||
         !fTiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG) ||
         !fTiff.SetField(TiffTag.PHOTOMETRIC, photoInt) ||
         !fTiff.SetField(TiffTag.ROWSPERSTRIP, 1) ||
         !fTiff.SetField(TiffTag.XRESOLUTION, dpiX) ||
         !fTiff.SetField(TiffTag.YRESOLUTION, dpiY) ||
         !fTiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH) ||
         !fTiff.SetField(TiffTag.COMPRESSION, compress ? compAlgo : Compression.NONE))
      {
         ErrorMsg = "Unable to set TIFF field";
         return;
      }

      // Only the 4- and 8-bit cases set palCount, so only they get a color map.
      if(palCount > 0)
      {
         ushort[]  reds, greens, blues;

         if(palCount == 2)
         {
            reds     = new ushort[2];
            reds[1]  = 255;
            greens   = reds;
            blues    = reds;
         }
         else if(palCount == 16)
         {
            reds     = new ushort[16];
            greens   = new ushort[16];
            blues    = new ushort[16];

            // Splits each palette row into the three channel arrays LibTiff expects: column 0 red,
            // 1 green, 2 blue.
            for(int i = 0; i < 16; i++)
            {
               reds[i]    = Palette16[i,0];
               greens[i]  = Palette16[i,1];
               blues[i]   = Palette16[i,2];
            }
         }
         else
         {
            reds     = new ushort[256];
            greens   = new ushort[256];
            blues    = new ushort[256];

            for(int i = 0; i < 256; i++)
            {
               reds[i]    = Palette256[i,0];
               greens[i]  = Palette256[i,1];
               blues[i]   = Palette256[i,2];
            }
         }

         if(!fTiff.SetField(TiffTag.COLORMAP, reds, greens, blues))
         {
            ErrorMsg = "Unable to set TIFF palette";
            return;
         }
      }

      // Reached only when all tags and any palette were set.
      IsOpen = true;
   }


   ///<summary>
   ///Closes the destination file and releases resources.
   ///</summary>
   public override void Close()
   {
      // Makes Close a no-op when the writer is already closed or was never opened.
      if(!IsOpen)
         return;
      IsOpen = false;

      fTiff.Close();
   }


   ///<summary>
   ///Appends a scanline in native format to the file.
   ///</summary>
   protected override bool AppendScanlineImpl(byte[] scanline)
   {
      // CurrentScanline, kept by the base class, gives the row index; the library's success flag
      // is returned as is.
      return fTiff.WriteScanline(scanline, CurrentScanline);
   }
}
}
