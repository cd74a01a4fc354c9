using GalriVia;
using Xunit;

// What the circuit properties dialog (_cdf_) writes through GalriVia when OK is pressed: the
// sheet size, found again as a paper format when the dialog opens next, and the page division
// labels of its count modes (list index 0 numbers, 1 capital letters, 2 small letters).
public class PropertyDialogsTests
{
    [Fact]
    public void SheetSizeIsFoundAgainAsPaperFormat()
    {
        var circ = new FTCircuit((_c166_)null);
        circ._f1ba5_._f140f_ = 8.5;
        circ._f1ba5_._f2618_ = 11.0;
        circ._f1ba5_.unit = FTUnitLength.Unit_in;
        circ.ApplyPageSettings();

        Assert.True(FTCompare._f2c54_(circ._f1ba5_._f261d_, 8.5) && FTCompare._f2c54_(circ._f1ba5_._f261f_, 11));
        Assert.True(FTCompare._f2c54_(circ._f1ba5_._f261c_, 215.9));
    }

    [Fact]
    public void PageDivisionLabelsKeepTheirCountMode()
    {
        string[] numbers = PageDivisionData.MakeEnumStrings(3, "1", PageDivisionData.DividerCountMode._ea6_, false, false);
        string[] small = PageDivisionData.MakeEnumStrings(2, "a", PageDivisionData.DividerCountMode._ea8_, false, false);

        Assert.Equal(new[] { "1", "2", "3" }, numbers);
        Assert.Equal(PageDivisionData.DividerCountMode._ea6_, PageDivisionData._f1af8_(numbers));
        Assert.Equal(PageDivisionData.DividerCountMode._ea8_, PageDivisionData._f1af8_(small));
    }

    [Fact]
    public void DescendingLabelsSkipIAndO()
    {
        string[] labels = PageDivisionData.MakeEnumStrings(3, "H", PageDivisionData.DividerCountMode._ea7_, true, true);

        Assert.Equal(new[] { "K", "J", "H" }, labels);
    }
}
