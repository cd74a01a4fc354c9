using System.Collections.Generic;
using GalriVia;
using Xunit;

// What the circuit window (_c17_) and its pop-ups read through GalriVia: the course of a recorded
// quantity for the state diagram and the oscilloscopes, and the rubber-band selection of turned
// components.
public class CircuitWindowTests
{
    [Fact]
    public void RecordedCourseSpansCompressedAndRecentSamples()
    {
        var series = new _c166_._c167_._c194_._c196_(10);
        for (int i = 0; i <= 200; i++) series.Add(i * 0.01, i * 0.01);
        var points = new List<PointD>();

        FTCircuit._cfa_._f20e4_(points, series, 0, 2, 0.05, out double min, out double max);
        FTCircuit._cfa_.GetValue(out double left, out double right, series, 0.505);

        Assert.True(series.Count < 50);
        Assert.InRange(min, -0.001, 0.001);
        Assert.InRange(max, 1.999, 2.001);
        Assert.InRange(left, 0.504, 0.506);
        Assert.Equal(left, right);
    }

    [Fact]
    public void JumpGivesBothSidesAndOutsideIsNaN()
    {
        var series = new _c166_._c167_._c194_._c196_(10);
        series.Add(0, 0);
        series.Add(0.05, 0);
        series.Add(0.05, 1);
        series.Add(0.08, 1);

        FTCircuit._cfa_.GetValue(out double left, out double right, series, 0.05);
        FTCircuit._cfa_.GetValue(out double after, out double _, series, 0.5);

        Assert.Equal(0, left);
        Assert.Equal(1, right);
        Assert.True(double.IsNaN(after));
    }

    [Fact]
    public void TurnedComponentIsHitOnlyWhereItsCornersReach()
    {
        // a square turned by 45 degrees around (10, 10): a diamond with corners 5 away
        PointD[] diamond = { new PointD(15, 10), new PointD(10, 15), new PointD(5, 10), new PointD(10, 5) };

        Assert.False(FTCompare._f2ff8_(diamond, new RectangleD(13, 13, 10, 10)));
        Assert.True(FTCompare._f2ff8_(diamond, new RectangleD(12, 12, 10, 10)));
        Assert.True(FTCompare._f2ff8_(diamond, new RectangleD(0, 9, 30, 2)));
    }
}
