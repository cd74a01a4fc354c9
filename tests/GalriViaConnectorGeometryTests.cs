using GalriVia;
using GalriVia.OS;
using Xunit;

// GalriVia's line geometry (Geometry.cs) and the Win32 rectangle of OS/OS_CLASSES.cs.
public class GalriViaConnectorGeometryTests
{
    [Fact]
    public void ShortLineIsEitherHorizontalOrVertical()
    {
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
        Assert.True(line.Contains(10.5, 50, 2));
        Assert.False(line.Contains(12, 50, 2));
    }

    [Fact]
    public void NearlyVerticalLineHoldsPointsBesideIt()
    {
        var line = new _s17_(10, 0, 10.01, 100);
        Assert.True(line.Contains(10.5, 50, 2));
        Assert.False(line.Contains(12, 50, 2));
    }

    // The detour search finds a component in a grid cell off the diagonal (x 1248..2502,
    // y -2..1252) and moves the line's vertical run beside it.
    [Fact]
    public void DetourMovesLineOffComponentInOffDiagonalCell()
    {
        var comp = new FTComponent(FTObject.ObjectType.Component);
        comp.GraphProps.origin = new PointD(0, 0);
        comp.GraphProps.extent = new _s19_(10, 10);
        var con = new FTConnector(FTObject._c297_.Pneumatic) { component = comp, layer = new FTComponent.ComponentGraphics._c12c_(), line = new FTLine() };
        // the line points are relative to the connector, 5 units off its origin (0,0)
        con.line.GraphProps.point = new System.Collections.Generic.List<PointD> { new PointD(1295, 45), new PointD(1845, 45), new PointD(1845, 395), new PointD(2395, 395) };
        var body = new RectangleD(1800, 150, 100, 100);
        Assert.True(con._f2b70_(s => { }, new System.Collections.Generic.List<RectangleD> { body }));
        double x = con.line.GraphProps.point[1].X + 5;
        Assert.True(x < body.X || x > body.X + body.Width, "vertical run at x = " + x);
    }

    [Fact]
    public void MovingRectKeepsItsSize()
    {
        var r = new RECT { left = 10, top = 20, right = 110, bottom = 70 };
        r.Location = new POINT(0, 5);
        Assert.Equal("0:5:100:55", r.ToString());
    }
}
