using System.Collections.Generic;
using GalriVia;
using Xunit;

// FTComponent's pieces that build already: the GRAFCET condition marks and the evaluator of
// output-parameter expressions.
public class GalriViaComponentTests
{
    [Fact]
    public void GrafcetTextLosesKeywordsAndMarksNegationsAndEdges()
    {
        var l1 = new List<int>(); var l2 = new List<int>(); var lvl = new List<int>();
        var up = new List<int>(); var down = new List<int>(); var red = new List<int>();
        string s = FTComponent.parse_grafcet_text("RE a * NOT (b + NOT c)", l1, l2, lvl, up, down, red);

        Assert.Equal(" a * (b + c)", s);
        Assert.Equal(new[] { 0 }, up.ToArray());
        // inner NOT over "c" first (level 0), then the outer one over the bracket (level 1)
        Assert.Equal(new[] { 10, 5 }, l1.ToArray());
        Assert.Equal(new[] { 11, 12 }, l2.ToArray());
        Assert.Equal(new[] { 0, 1 }, lvl.ToArray());
        Assert.Empty(down);
        Assert.Empty(red);
    }

    [Fact]
    public void GrafcetTextUnderlinesUnmatchedBrackets()
    {
        var red = new List<int>();
        string s = FTComponent.parse_grafcet_text("FE (x) ) + (y", new List<int>(), new List<int>(), new List<int>(), new List<int>(), new List<int>(), red);
        Assert.Equal(" (x) ) + (y", s);
        Assert.Equal(new[] { 5, 9 }, red.ToArray());
    }

    [Fact]
    public void ExpressionsFollowPrecedenceAndRejectLeftoverNames()
    {
        Assert.True(_c1a9_.Eval("2 + 3 * (4 - 1) / -2", out double d));
        Assert.Equal(-2.5, d, 9);
        Assert.False(_c1a9_.Eval("2 * x", out _));
        Assert.False(_c1a9_.Eval("(1 + 2", out _));
        Assert.False(_c1a9_.Eval("1 / 0", out _));
    }
}
