/*
 * Tests FTComponent's condition-text parser, its arithmetic evaluator, and several of its drawing,
 * hit-test, copy and output-expression paths, each starting from freshly built objects.
 * parse_grafcet_text returns the condition text with the edge keyword removed and fills six
 * caller-supplied lists with character indices into that returned text. Eval parses an arithmetic
 * string into a double and reports failure through its bool result. The graphics tests build
 * primitives directly, then draw or hit-test them, and compare the result with bitmap pixels or
 * with points computed by FTObject._f26cc_.
 */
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
        // The six lists are filled in place: l1 and l2 hold where each NOT span starts and ends,
        // lvl holds its nesting depth, and up holds the position of the RE mark.
        string s = FTComponent.parse_grafcet_text("RE a * NOT (b + NOT c)", l1, l2, lvl, up, down, red);

        // RE is cut, but the space after it stays, so the result begins with a blank; each NOT
        // goes together with its space.
        Assert.Equal(" a * (b + c)", s);
        Assert.Equal(new[] { 0 }, up.ToArray());
        // inner NOT over "c" first (level 0), then the outer one over the bracket (level 1)
        Assert.Equal(new[] { 10, 5 }, l1.ToArray());
        // Each end lies just past its span. In " a * (b + c)" the c sits at index 10, so its span
        // is 10..11, and the bracket runs from 5 to the end of the text at 12.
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
        // In " (x) ) + (y" the stray ) sits at index 5 and the unclosed ( at 9; the matched pair
        // at 1 and 3 gets no mark.
        Assert.Equal(new[] { 5, 9 }, red.ToArray());
    }

    [Fact]
    public void ExpressionsFollowPrecedenceAndRejectLeftoverNames()
    {
        // 3 * (4 - 1) is 9, divided by -2 it gives -4.5, and plus 2 it gives -2.5. So * and / bind
        // tighter than +, and the unary minus applies to the divisor.
        Assert.True(_c1a9_.Eval("2 + 3 * (4 - 1) / -2", out double d));
        Assert.Equal(-2.5, d, 9);
        // A name left unresolved, an unclosed bracket and a division by zero each make Eval return
        // false.
        Assert.False(_c1a9_.Eval("2 * x", out _));
        Assert.False(_c1a9_.Eval("(1 + 2", out _));
        Assert.False(_c1a9_.Eval("1 / 0", out _));
    }

    // A state diagram has no model; drawing it draws its table in the diagram's colour.
    [Fact]
    public void StateDiagramDrawsItsTable()
    {
        var diagram = new FTComponent(FTObject.ObjectType._e13b_);
        diagram.GraphProps._e13b_ = new FTCircuit._cfa_();
        diagram.GraphProps.origin = new PointD(10, 10);
        diagram.GraphProps.extent = new _s19_(200, 100);
        using (var bitmap = new System.Drawing.Bitmap(300, 200))
        using (var g = System.Drawing.Graphics.FromImage(bitmap))
        {
            diagram._f2911_(g, null, null, 1, 1, new System.Drawing.Point(0, 0), true, FTCircuit._f2039_.None, default(FTCircuit._f202a_), null);
            bool blue = false;
            // Every pixel is scanned for an exact Color.Blue ARGB match, and both loops stop at
            // the first hit.
            for (int x = 0; x < 300 && !blue; x++)
                for (int y = 0; y < 200 && !blue; y++)
                    blue = bitmap.GetPixel(x, y).ToArgb() == System.Drawing.Color.Blue.ToArgb();
            Assert.True(blue);
        }
    }

    // A rectangle is drawn turned by its own angle about its corner, then by the component's
    // angle; the cursor on its drawn centre snaps to that centre.
    [Fact]
    public void TurnedRectangleInTurnedComponentSnapsToItsDrawnCentre()
    {
        var rect = new FTComponent.ComponentGraphics._c12c_._s23_();
        rect._f27c9_(new PointD(10, 0), new _s19_(20, 10), 1, System.Drawing.Color.Black, System.Drawing.Color.White, LineStyle.STY_STDLINE);
        rect._f27be_ = 90;
        // The box is 20 by 10 with its corner at (10,0), so its unturned centre is (20,5); turned
        // rotates that centre 90 about the corner, and drawn rotates the result again by the
        // component's 30 about the origin.
        PointD turned = FTObject._f26cc_(90, new PointD(20, 5), new PointD(10, 0));
        PointD drawn = FTObject._f26cc_(30, turned, new PointD(0, 0));
        var options = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, false);
        Assert.True(rect._f2853_(drawn, new PointD(0, 0), 30, 0, 0, 1, 1, false, out PointD hit, new List<PointD>(), 0, 0.5, options));
        // The hit comes back equal to turned rather than drawn, so the snap point is reported
        // before the component's own angle is applied.
        Assert.True(FTCompare._f2c54_(turned, hit));
    }

    [Fact]
    public void CopiedTerminalStripKeepsItsOwnTerminals()
    {
        var strip = new FTComponent(FTObject.ObjectType.TerminalStrip) { TerminalStrip = new FTComponent._c13b_() };
        strip.TerminalStrip.terminals = new[] { new FTComponent._c13b_._c13c_ { _f2a9e_ = "1" } };
        FTComponent copy = strip.Clone(true, true, true);
        // Renaming the copy's terminal has to leave the original's name unchanged, so the copy
        // must hold terminal objects of its own.
        copy.TerminalStrip.terminals[0]._f2a9e_ = "2";
        Assert.Equal("1", strip.TerminalStrip.terminals[0]._f2a9e_);
    }

    // A turned ellipse's box corner snaps at the turned corner, which is where it is stored.
    [Fact]
    public void TurnedEllipseSnapsToItsTurnedCorner()
    {
        var ellipse = default(FTComponent.ComponentGraphics._c12c_._s23_);
        ellipse._f27cc_(new PointD(0, 0), 10, 5, 90, 1, System.Drawing.Color.Black, System.Drawing.Color.Transparent, LineStyle.STY_STDLINE);
        var plain = new FTComponent.ComponentGraphics._c12c_._c12f_(false, false, false, false, false, false, false);
        var corners = new List<PointD>();
        // This first call, at a point far from the ellipse, is made only to fill corners; its
        // result and its hit point are discarded.
        ellipse._f2859_(new PointD(100, 100), new PointD(0, 0), 0, 0, 0, 1, 1, out _, corners, 0, 1, plain);

        Assert.True(ellipse._f2859_(corners[0], new PointD(0, 0), 0, 0, 0, 1, 1, out PointD hit, new List<PointD>(), 0, 1, plain));
        Assert.Equal(corners[0].X, hit.X, 6);
        Assert.Equal(corners[0].Y, hit.Y, 6);
    }

    // The box of a signed value grows with zoom as its height does.
    [Fact]
    public void SignedValueBoxScalesWithZoom()
    {
        var comp = new FTComponent(FTObject.ObjectType.Component);
        comp.GraphProps.extent = new _s19_(100, 100);
        // The two calls differ only in the fifth argument, 1 against 2. The width goes from 45 to
        // 90, and the height doubles with it.
        System.Drawing.PointF[] one = comp.GetBoundsToCenter_X(0, 1, 5, 1, 1, 0, 0, true);
        System.Drawing.PointF[] two = comp.GetBoundsToCenter_X(0, 1, 5, 1, 2, 0, 0, true);
        Assert.Equal(45, one[2].X - one[1].X, 3);
        Assert.Equal(90, two[2].X - two[1].X, 3);
        Assert.Equal(2 * (one[0].Y - one[1].Y), two[0].Y - two[1].Y, 3);
    }

    // An output expression naming "p" and "p2" takes each parameter's value by its whole name.
    [Fact]
    public void OutputExpressionTakesEachParameterByItsWholeName()
    {
        var comp = new FTComponent(FTObject.ObjectType.Component);
        var output = new _c166_._c167_.FTParameterReal("y", null, 0, 0, 10) { _f2d7d_ = _c166_._c167_._c194_._f2d7c_.Output, _f2d81_ = "p + p2" };
        comp._f2633_ = new FTComponent._c132_ { MoName = "M", Parameter = new Dictionary<string, _c166_._c167_._c194_> { { "y", output } } };
        var layer = comp.GraphProps._f275e_("default");
        layer.Animations = new FTComponent.ComponentGraphics._c12c_._c12d_();
        layer.Animations._f27b4_ = new FTComponent.ComponentGraphics._c12c_._s22_ { _f27b3_ = "y", Multiplier = 1 };

        // The resolver gives 1 for p and 2 for p2, so the expected value is 1 + 2 = 3 with
        // multiplier 1. Substituting p inside p2 would instead have produced the text 1 + 12.
        Assert.True(comp._f26f1_((c, name) => name == "p" ? "1" : name == "p2" ? "2" : null));
        Assert.Equal(3, layer._f3dc_, 9);
    }
}
