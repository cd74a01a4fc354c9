/*
 * Checks the foundation helpers one call at a time against exact or tolerance-bounded values:
 * rectangle union and line clipping, polygon overlap, rotation, length-unit conversion, sort-key
 * padding and the FTCompare tolerances. The licence test expects _c1e6_ to refuse, giving no
 * licence info, no loaded library and a nonzero result. The file test creates temporary files and
 * deletes them in a finally block. The In test opens a static reader whose Close must run even if
 * an assertion fails.
 */
using System.IO;
using System.Text;
using GalriVia;
using Xunit;

// GalriVia's foundation types: geometry, unit conversion, tolerant comparison, and the licence
// wrapper over the refusing CodeMeter stand-in.
public class GalriViaFoundationTests
{
    [Fact]
    public void RectangleCombinesAndClipsAxisLines()
    {
        var r = new RectangleD(0, 0, 10, 10);
        r.Combine(new RectangleD(5, -5, 10, 10));
        // The union of x 0..10 with 5..15 and of y 0..10 with -5..5 gives origin (0,-5) and a size
        // of 15 by 15.
        Assert.Equal(new[] { 0.0, -5.0, 15.0, 15.0 }, new[] { r.X, r.Y, r.Width, r.Height });

        var box = new RectangleD(0, 0, 10, 10);
        // The vertical line from y 4 to 15 lies inside the box only from 4 to 10, a length of 6;
        // the line at y 20 misses the box entirely.
        Assert.Equal(6.0, box.IntersectsWith(new _s17_(5, 4, 5, 15)));
        Assert.Equal(0.0, box.IntersectsWith(new _s17_(0, 20, 10, 20)));
        Assert.Equal(0.0, box.IntersectsWith(new _s17_(2, 5, 8, 9))); // a diagonal line counts 0
    }

    // Vertical edges at one x meet only where their y ranges overlap.
    [Fact]
    public void QuadranglesWithVerticalEdgesAtOneXApartDoNotMeet()
    {
        var upper = new[] { new PointD(0, 100), new PointD(10, 100), new PointD(10, 110), new PointD(0, 110) };
        var lower = new[] { new PointD(10, -5), new PointD(20, -5), new PointD(20, 5), new PointD(10, 5) };
        // Both boxes reach x = 10, but their y ranges 100..110 and -5..5 never overlap, so neither
        // the polygon test nor the rectangle test finds a meeting.
        Assert.False(FTCompare.PolygonsIntersect(upper, lower));
        Assert.False(FTCompare.PolygonIntersects(upper, new RectangleD(10, -5, 10, 10)));
    }

    [Fact]
    public void RotationHitsQuarterTurnsExactlyAndTransformsInvert()
    {
        // Exact equality with 0.0 and -1.0 means a quarter turn may leave no floating residue,
        // such as the roughly 6e-17 that cos of 90 degrees gives.
        Assert.Equal(0.0, FTObject._f26ca_(1, 90, 1, 0));
        Assert.Equal(-1.0, FTObject._f26ca_(0, 90, 1, 0));

        var p = new PointD(3, 7);
        // Applying _f24e3_ and then _f24e4_ with the same centre, angle and factors brings the
        // point back to (3,7) within _f2c54_'s tolerance.
        p._f24e3_(new PointD(1, 1), 30, 2, 0.5);
        p._f24e4_(new PointD(1, 1), 30, 2, 0.5);
        Assert.True(FTCompare._f2c54_(p, new PointD(3, 7)));
    }

    [Fact]
    public void LengthUnitsConvertThroughMillimetres()
    {
        Assert.Equal(25.4, FTConvert.Value2Value(1, FTUnitLength.Unit_in, FTUnitLength.Unit_mm), 9);
        Assert.Equal(3.0, FTConvert.Value2Value(30, FTUnitLength.Unit_mm, FTUnitLength.Unit_cm), 9);
        Assert.Equal(1500.0, FTConvert.Value2Value(1.5, FTUnitLength.Unit_m, FTUnitLength.Unit_mm), 9);
        // Upper-case M names the module unit, while lower-case m with surrounding blanks is
        // trimmed and read as metres; IN maps to inches, which prints as "in".
        Assert.Equal(FTUnitLength.Unit_Modul, FTConvert.GetFTUnitLength("M"));
        Assert.Equal(FTUnitLength.Unit_m, FTConvert.GetFTUnitLength(" m "));
        Assert.Equal("in", FTConvert.GetUnitLengthStr(FTConvert.GetFTUnitLength("IN")));
    }

    [Fact]
    public void SortKeyPadsNumbersAndKeepsTheTextAroundThem()
    {
        // Each digit run is left-padded with zeros to eight digits and the letters around it are
        // kept, so 1 becomes 00000001 and 12 becomes 00000012.
        Assert.Equal("ab00000001cd", FTConvert.PadNumbersForSort("ab1cd"));
        Assert.Equal("abc00000012d", FTConvert.PadNumbersForSort("abc12d"));
    }

    [Fact]
    public void ComparisonsUseTheirTolerances()
    {
        // A difference of 0.00005 counts as equal and 0.0002 does not; with an explicit tolerance
        // of 0.5, a difference of exactly 0.5 still counts.
        Assert.True(FTCompare._f2c54_(1.0, 1.00005));
        Assert.False(FTCompare._f2c54_(1.0, 1.0002));
        Assert.True(FTCompare._f2fe2_(1.0, 1.5, 0.5));
        Assert.False(FTCompare._f2fe1_(0.00001));
        // -90 and 270 are one full turn apart. "1.10" ranks above "1.9" because 10 is above 9,
        // whereas plain ordinal text order would rank it below.
        Assert.True(FTCompare._f2fe0_(-90, 270));
        Assert.True(FTCompare._f2fc9_("1.10", "1.9") > 0);
    }

    [Fact]
    public void LicenceWrapperRefusesWithoutCodeMeter()
    {
        Assert.NotEqual(_c1e6_._f34d7_, _c1e6_.GetWibuInfo("serial", 3));
        Assert.False(LibraryLoader.Native.loadExportDLL(Path.Combine(Path.GetTempPath(), "x.exe")));
        Assert.Null(_c1e6_._f34e5_(new byte[] { 1, 2, 3 }, 3));

        int result = _c1e6_._f34e6_((int)_c1e6_._f34de_.LIC_CM_FLUIDSIM5_P, ProductInfo.GetProductCode(), null,
            out int status, out int allowed, out uint licence, out uint used);
        // Refusal shows as a nonzero result, with the status output left at 0.
        Assert.NotEqual(0, result);
        Assert.Equal(0, status);
    }

    [Fact]
    public void ProtectedFilesStayClosedWhilePlainXmlReads()
    {
        string plain = Path.GetTempFileName(), locked = Path.GetTempFileName();
        try
        {
            File.WriteAllText(plain, "<?xml version=\"1.0\"?><a/>", new UTF8Encoding(false));
            File.WriteAllBytes(locked, new byte[] { 0x42, 0x13, 0x37, 0x00 });
            int plainLength = (int)new FileInfo(plain).Length;
            // _f34e4_ takes the key XORed with the file's length; it returns all bytes of the
            // plain XML file and none of the four-byte file.
            Assert.Equal(plainLength, _c1e6_._f34e4_(plain, _c1e6_._f34d8_ ^ plainLength).Length);
            Assert.Empty(_c1e6_._f34e4_(locked, _c1e6_._f34d8_ ^ 4));
        }
        finally
        {
            File.Delete(plain);
            File.Delete(locked);
        }
    }

    // A text read line by line whose lines end in a bare newline gives one line per call.
    [Fact]
    public void InReadsLinesEndedByNewlineOnly()
    {
        // In is static, so Close sits in a finally block to leave it closed for other tests even
        // when an assertion fails; each ReadLine returns its line without the newline.
        In.Open(new MemoryStream(Encoding.ASCII.GetBytes("10 10 0 0\nLINE 0 0 10 10\n")));
        try
        {
            Assert.Equal("10 10 0 0", In.ReadLine());
            Assert.Equal("LINE 0 0 10 10", In.ReadLine());
        }
        finally { In.Close(); }
    }
}
