/*
 * Builds a circuit of three plug components and runs the drawing check on it, asserting that the
 * check returns the list it was given and marks only the two whose origins lie close together.
 */
using GalriVia;
using Xunit;

// The drawing check of FTCircuit (_f243f_) flags faults on a circuit before a simulation starts.
public class GalriViaCircuitCheckTests
{
    static FTComponent Plug(FTCircuit circ, double x)
    {
        FTComponent plug = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e18f_, FTObject._c297_.Pneumatic, 1.0, false);
        plug.GraphProps.origin = new PointD(x, 10);
        circ.Components.Add(plug);
        return plug;
    }

    [Fact]
    public void CheckFlagsOverlappingComponentsOnly()
    {
        var circ = new FTCircuit((_c166_)null);
        // The origins at x 10 and 12 are 2 apart and overlap; the one at 60 lies far from both.
        FTComponent a = Plug(circ, 10), b = Plug(circ, 12), apart = Plug(circ, 60);

        Assert.Same(circ.Components, FTCircuit._f243f_(circ.Components, circ, null, new _s19_(500, 500), null, new FTCircuit._c11a_(), null));

        Assert.True(a.GraphProps._f267b_(FTComponent.ComponentGraphics._f2670_.Intersect));
        Assert.True(b.GraphProps._f267b_(FTComponent.ComponentGraphics._f2670_.Intersect));
        Assert.False(apart.GraphProps._f267b_(FTComponent.ComponentGraphics._f2670_.Intersect));
    }
}
