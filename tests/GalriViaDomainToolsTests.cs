/*
 * Checks FTDomainTools through small fixtures: `Box` builds placed items from an id and a
 * position, and `Xml` wraps markup in a stream for the `intitialize` readers. Each test then
 * compares orderings, conflicting ids, connection lookups or label positions with values traced by
 * hand.
 */
using System.IO;
using System.Linq;
using System.Text;
using FTDomainTools;
using Xunit;

// FTDomainTools, the domain rules under GalriVia: the reading orders of the renumbering, the
// designation conflicts and connections in serialized components, and label placement.
public class GalriViaDomainToolsTests
{
    static _s2_ Box(long id, double x, double y) { return new _s2_(id, x, y, 20, 20); }

    static Stream Xml(string text) { return new MemoryStream(Encoding.UTF8.GetBytes(text)); }

    [Fact]
    public void RenumberingReadsRowsThenColumns()
    {
        // two rows: 1 2 3 on top (3 slightly lower, still the same row), 4 5 below
        var items = new[] { Box(5, 50, 100), Box(3, 100, 6), Box(1, 0, 0), Box(4, 0, 100), Box(2, 50, 0) };
        // Item 3 at y 6 still counts as the top row, so the first order reads 1 2 3 then 4 5. The
        // second reads column by column, and the third is the first order reversed.
        Assert.Equal(new long[] { 1, 2, 3, 4, 5 }, _s2_._f5ac_(items, _s2_._f5a9_._e3f_).Select(s => s.ID));
        Assert.Equal(new long[] { 1, 4, 2, 5, 3 }, _s2_._f5ac_(items, _s2_._f5a9_._e40_).Select(s => s.ID));
        Assert.Equal(new long[] { 5, 4, 3, 2, 1 }, _s2_._f5ac_(items, _s2_._f5a9_._e45_).Select(s => s.ID));
    }

    [Fact]
    public void CheckerFindsDesignationsUsedTwice()
    {
        var checker = new DesignationChecker();
        Assert.Equal(0, checker.intitialize(Xml(
            "<c><comp id='1' designation='1V1'><con id='11' designation='X1'/></comp>" +
            "<comp id='2' designation='1V1'><con id='21' designation='X1'/><con id='22' designation='X2'/></comp>" +
            "<comp id='3' designation='1V2'><con id='31' designation='X2'/></comp></c>")));
        Assert.Equal(new long[] { 1, 2 }, checker.GetConflictingComponents(null).OrderBy(i => i));
        // Connector 31 is expected even though its component 1V2 is unique, because it shares X2
        // with connector 22.
        Assert.Equal(new long[] { 11, 21, 22, 31 }, checker.GetConflictingConnectors(null).OrderBy(i => i));
        // Readable XML makes `intitialize` return 0; text that is not XML makes it return -1.
        Assert.Equal(-1, new DesignationChecker().intitialize(Xml("no xml")));
    }

    [Fact]
    public void ConnectionsFollowReferencesOfPermittedKinds()
    {
        var kb = new _c210_();
        Assert.Equal(0, kb.intitialize(Xml("<links><link kind='P' to='P'/></links>")));
        var graph = new _c211_();
        graph.intitialize(Xml(
            "<c><comp id='1'><con id='11' kind='P' connection='21'/></comp>" +
            "<comp id='2'><con id='21' kind='P'/><con id='22' kind='E' connection='11'/></comp></c>"));
        // With the rule table only P to P is allowed, so 22 (kind E) drops out. With null, 22
        // joins too because it refers back to 11.
        Assert.Equal(new long[] { 21 }, graph._f3ac9_(11, kb));
        Assert.Equal(new long[] { 21, 22 }, graph._f3ac9_(11, null).OrderBy(i => i));
        // An unknown id gives null, not an empty list.
        Assert.Null(graph._f3ac9_(99, kb));
    }

    [Fact]
    public void ElectricLabelsGoLeftOthersRight()
    {
        var rules = new _c209_(null);
        var c = new _c209_.FTComponent { domain = _c209_._f3a6a_.E, width = 40, height = 20 };
        var left = rules._f3a70_(c, 2, false)[0];
        // For width 40, height 20 and offset 2, the label sits at x -2 and y 10 (half the height).
        Assert.Equal(new[] { -2.0, 10.0 }, new[] { left.x, left.y });
        Assert.Equal(_c209_.Alignment.CenterV | _c209_.Alignment.Right, left.alignment);
        c.domain = _c209_._f3a6a_.P;
        // A non-electric domain puts the label at the width plus the offset: 40 + 2 = 42.
        Assert.Equal(42.0, rules._f3a70_(c, 2, false)[0].x);
    }
}
