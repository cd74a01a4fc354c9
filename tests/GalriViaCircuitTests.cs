using System.IO;
using System.Linq;
using GalriVia;
using Xunit;

// A circuit through GalriVia's own code: two symbols that FTCircuit draws itself, joined by a
// line between their pins, written to a circuit file and read back.
public class GalriViaCircuitTests
{
    internal static FTCircuit TwoConnectedSymbols()
    {
        var circ = new FTCircuit((_c166_)null);
        FTComponent plug = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e18f_, FTObject._c297_.Pneumatic, 1.0, false);
        FTComponent exhaust = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e194_, FTObject._c297_.Pneumatic, 1.0, false);
        plug.GraphProps.origin = new PointD(10, 10);
        exhaust.GraphProps.origin = new PointD(50, 10);
        circ.Components.Add(plug);
        circ.Components.Add(exhaust);

        FTConnector a = plug._f2af3_(), b = exhaust._f2af3_();
        Assert.NotNull(a.Connect(b, new[] { a.Origin, b.Origin }, true, false));
        return circ;
    }

    [Fact]
    public void CircuitWithTwoConnectedComponentsSavesAndReadsBack()
    {
        FTCircuit circ = TwoConnectedSymbols();
        string file = Path.Combine(Path.GetTempPath(), "galrivia-roundtrip.ct");
        try
        {
            Assert.True(new _c1eb_(null)._f389a_(file, circ, null, false, false, false, null));
            FTCircuit read = new _c1eb_(null)._f384a_(file, null);

            Assert.NotNull(read);
            var comps = read.Components.Cast<FTComponent>().Where(c => c._f26c6_ == FTObject.ObjectType.Component).ToList();
            Assert.Equal(2, comps.Count);
            // _f2af3_ gives only free connectors, so the read ones are taken from the full list
            FTConnector ra = comps[0]._f2af4_().Single();
            Assert.NotNull(ra.connection);
            Assert.Same(comps[1], ra.connection.component);
        }
        finally { File.Delete(file); }
    }

    // A mechanical interface reads back as an interface, as the other domains' interfaces do.
    [Fact]
    public void MechanicalInterfaceReadsBackAsInterface()
    {
        FTCircuit circ = TwoConnectedSymbols();
        circ.Components[0]._f2633_.MoName = FTObject._f26c8_(FTObject.ObjectType._e67_, FTObject._c297_.Mechanical);
        string file = Path.Combine(Path.GetTempPath(), "galrivia-mech.ct");
        try
        {
            Assert.True(new _c1eb_(null)._f389a_(file, circ, null, false, false, false, null));
            FTCircuit read = new _c1eb_(null)._f384a_(file, null);
            Assert.Equal(FTObject.ObjectType._e67_, read.Components.Cast<FTComponent>().Single(c => c._f2633_.MoName == "Mech.Interface.MultiPin")._f26c6_);
        }
        finally { File.Delete(file); }
    }

    // A circuit file cut off after its first component fails to load, instead of giving the part
    // read so far as the circuit.
    [Fact]
    public void CircuitFileCutOffPartWayReadsNull()
    {
        string file = Path.Combine(Path.GetTempPath(), "galrivia-cut.ct");
        try
        {
            Assert.True(new _c1eb_(null)._f389a_(file, TwoConnectedSymbols(), null, false, false, false, null));
            string xml = File.ReadAllText(file);
            File.WriteAllText(file, xml.Substring(0, xml.IndexOf("</_f3571_>") + "</_f3571_>".Length));

            Assert.Null(new _c1eb_(null)._f384a_(file, null));
        }
        finally { File.Delete(file); }
    }

    // An embedded image item whose picture never loaded has no link; the circuit still saves.
    [Fact]
    public void CircuitWithAnImageWithoutPictureSaves()
    {
        FTCircuit circ = TwoConnectedSymbols();
        var image = new FTComponent.ComponentGraphics._c12c_._s23_();
        image._f27ca_("picture.png", new PointD(0, 0), new _s19_(10, 10), true);
        image._f90f_ = false;
        Assert.Null(image.image_link);
        Assert.True(circ.Components[0].GraphProps.Layers[0]._f28ac_(image));
        string file = Path.Combine(Path.GetTempPath(), "galrivia-image.ct");
        try
        {
            Assert.True(new _c1eb_(null)._f389a_(file, circ, null, false, false, false, null));
            Assert.NotNull(new _c1eb_(null)._f384a_(file, null));
        }
        finally { File.Delete(file); }
    }

    // The shell's part of the Explorer thumbnail plug-in: it asks the provider for a thumbnail of
    // a circuit file and saves the image.
    [Fact]
    public void ThumbnailProviderDrawsCircuitFile()
    {
        string file = Path.Combine(Path.GetTempPath(), "galrivia-thumb.ct"), png = Path.ChangeExtension(file, ".png");
        try
        {
            Assert.True(new _c1eb_(null)._f389a_(file, TwoConnectedSymbols(), null, false, false, false, null));
            using (var image = new FTThumbnail.CircThumbnailProvider().GetThumbnail(file, 96))
            {
                Assert.Equal(96, image.Width);
                image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            Assert.True(new FileInfo(png).Length > 0);
        }
        finally { File.Delete(file); File.Delete(png); }
    }

    // A project over a tree of circuits finds a component and its circuit by ID; a circuit is
    // added once only.
    [Fact]
    public void ProjectFindsComponentOfItsCircuits()
    {
        var project = new FTProject(new FTTreeNode(null));
        FTCircuit circ = TwoConnectedSymbols();
        FTComponent second = circ.Components[1];

        Assert.True(project._f32a2_(circ));
        Assert.False(project._f32a2_(circ));
        Assert.Same(second, project._f3e2_(second.ID, out FTCircuit owner));
        Assert.Same(circ, owner);
        Assert.Null(project._f3e2_(-5, out owner));
    }

    // Each placed circuit of a project gives its own place in the project as its page number.
    [Fact]
    public void ProjectReferencesGiveEachCircuitItsPageNumber()
    {
        var project = new FTProject(new FTTreeNode(null));
        var circuits = new[] { "a", "b", "c" }.Select(n => new FTCircuit((_c166_)null) { description = n }).ToArray();
        foreach (FTCircuit c in circuits) project._f32a2_(c);

        project.CollectReferences(circuits[1], out FTProject._c1cd_ tree, out FTObject._c127_ references, true, true, true, true, true, false, false);
        Assert.Equal("2", ((System.Collections.Generic.List<FTObject._c126_>)references[FTConst.VarPageNo]).Single().text);
    }

    // A junction part with no designation or attributes, listed through its designated pin, does
    // not stop the hierarchical reference build when it is ordered below its parent part.
    [Fact]
    public void HierarchicalReferencesTakeUnnamedJunctionPartListedByItsPin()
    {
        FTCircuit circ = TwoConnectedSymbols();
        FTComponent parent = (FTComponent)circ.Components[0], junction = (FTComponent)circ.Components[1];
        junction.designation = "";
        junction._f2af4_().Single().designation = "1";
        junction._f2a86_._f2a7f_ = true;
        junction._f2a86_._f802_ = parent.ID;
        var project = new FTProject(new FTTreeNode(null));
        project._f32a2_(circ);

        project.CollectReferences(circ, out FTProject._c1cd_ tree, out FTObject._c127_ references, true, true, true, true, true, false, true);
        Assert.NotNull(references);
    }

    // A polyline on a shifted layer snaps where that layer draws it, as a line on it does.
    [Fact]
    public void PolylineSnapPointsFollowTheirLayerOffset()
    {
        var comp = new FTComponent(FTObject.ObjectType.Component);
        comp.GraphProps.extent = new _s19_(40, 40);
        var layer = comp.GraphProps._f275e_("default");
        layer.reference_x = 20;
        layer.reference_y = 10;
        var line = default(FTComponent.ComponentGraphics._c12c_._s23_);
        line.AddLine(0, 0, 10, 5, 1, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
        var polyline = default(FTComponent.ComponentGraphics._c12c_._s23_);
        polyline._f27c8_(new[] { new PointD(0, 0), new PointD(10, 5) }, 1, System.Drawing.Color.Black, System.Drawing.Color.Transparent, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);

        PointD[] SnapPoints(FTComponent.ComponentGraphics._c12c_._s23_ prim)
        {
            var points = new System.Collections.Generic.Dictionary<PointD, bool>();
            typeof(FTCircuit).GetMethod("_f21be_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(new FTCircuit((_c166_)null),
                new object[] { FTCircuit._f2037_.EndPoint, new System.Collections.Generic.Dictionary<int, bool>(), new System.Collections.Generic.Dictionary<int, bool>(), points,
                    new System.Collections.Generic.List<FTComponent.ComponentGraphics._c12c_._s23_>(), comp, layer, prim });
            return points.Keys.ToArray();
        }
        Assert.Equal(SnapPoints(line), SnapPoints(polyline));
    }
}
