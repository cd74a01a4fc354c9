using GalriVia;
using GalriVia.OS;
using Xunit;

// GalriVia's line geometry (Geometry.cs) and the Win32 rectangle of OS/OS_CLASSES.cs.
public class GalriViaConnectorGeometryTests
{
    [Fact]
    public void ShortLineIsEitherHorizontalOrVertical()
    {
        // With dy 0.8 greater than dx 0.5 the line counts as vertical; swapping them makes it
        // horizontal.
        var steep = new _s17_(0, 0, 0.5, 0.8);
        Assert.True(steep.IsVertical);
        Assert.False(steep.IsHorizontal);

        var flat = new _s17_(0, 0, 0.8, 0.5);
        Assert.False(flat.IsVertical);
        Assert.True(flat.IsHorizontal);
    }

    [Fact]
    public void VerticalLineHoldsPointsWithinHalfTheOffset()
    {
        var line = new _s17_(10, 0, 10, 100);
        // An offset of 2 allows 1 either side of x = 10, so 10.5 is on the line and 12 is not.
        Assert.True(line.Contains(10.5, 50, 2));
        Assert.False(line.Contains(12, 50, 2));
    }

    [Fact]
    public void MovingRectKeepsItsSize()
    {
        var r = new RECT { left = 10, top = 20, right = 110, bottom = 70 };
        r.Location = new POINT(0, 5);
        // Moving to (0, 5) keeps the 100 by 50 size, which gives right 100 and bottom 55.
        Assert.Equal("0:5:100:55", r.ToString());
    }
}
