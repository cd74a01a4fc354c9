using System.Collections.Generic;
using System.IO;
using System.Threading;
using GalriVia;
using Xunit;

// The knowledge base (_c166_) read from a library file, and a circuit of one of its types run by
// the simulation (_c1d4_._c1da_) on the engine stand-in (libyanos.so beside GalriVia.dll).
public class GalriViaSimulationTests
{
    // A library in the file format's neutral keys: one type "Valve" with two real parameters.
    const string Library =
        "<?xml version=\"1.0\" encoding=\"utf-8\"?><_f3594_><_f359b_ _f3577_=\"_f35d9_\"><_f35da_ _f35d0_=\"Valve\" _f3598_=\"100\">" +
        "<_f35dc_ _f35d0_=\"x\" _f3577_=\"Real\" _f35e1_=\"2.5\" _f35e4_=\"0\" _f35e5_=\"10\" _f3600_=\"0\"/>" +
        "<_f35dc_ _f35d0_=\"y\" _f3577_=\"Real\" _f35e1_=\"0\" _f35e4_=\"0\" _f35e5_=\"10\" _f3600_=\"0\"/>" +
        "</_f35da_></_f359b_></_f3594_>";

    static _c166_ LoadLibrary(string dir)
    {
        string file = Path.Combine(dir, "lib.xml");
        File.WriteAllText(file, Library);
        return new _c1eb_(null)._f3914_(file);
    }

    static string TempDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return dir;
    }

    // The model text of the circuit that draw builds on the test library.
    static string[] ModelOf(System.Func<_c166_, FTCircuit> draw)
    {
        string dir = TempDir(), old = SharedResources._f257c_;
        Directory.CreateDirectory(Path.Combine(dir, "bin"));
        SharedResources._f257c_ = dir;
        try
        {
            _c166_ kb = LoadLibrary(dir);
            var sim = new _c1d4_._c1da_(draw(kb), kb, null, null) { _f3387_ = new _c1d4_._c1d5_() };
            Assert.True(sim._f33db_(out string[] mo, out _, out _, out _, 1, _c1d4_._c1da_._f33d8_.None));
            return mo;
        }
        finally { SharedResources._f257c_ = old; }
    }

    [Fact]
    public void ComponentTypeAndParametersComeFromLibraryFile()
    {
        _c166_ kb = LoadLibrary(TempDir());

        _c166_._c167_ valve = kb._f2e07_("Valve");
        Assert.NotNull(valve);
        var x = Assert.IsType<_c166_._c167_.FTParameterReal>(valve._f3936_()["x"]);
        Assert.Equal(2.5, x.GetMoUnitValue());
        Assert.Equal(10, x.GetMoUnitMaxValue());
        Assert.Null(kb._f2e07_("Pump"));
    }

    [Fact]
    public void SimulationStartsStepsPausesAndStops()
    {
        string dir = TempDir(), old = SharedResources._f257c_;
        Directory.CreateDirectory(Path.Combine(dir, "bin"));
        Directory.CreateDirectory(Path.Combine(dir, "kb"));
        File.WriteAllText(Path.Combine(dir, "kb", "aslib5.mo"), "package ASLIB end ASLIB;");
        SharedResources._f257c_ = dir;
        try
        {
            _c166_ kb = LoadLibrary(dir);
            _c166_._c167_ valve = kb._f2e07_("Valve");
            // kinds by the file format's element keys, as the library reader passes them
            valve._f2dd9_("x", _c1eb_._f35e7_, true, false);
            valve._f2dd9_("y", _c1eb_._f35e8_, true, false);
            var circ = new FTCircuit(kb);
            var comp = new FTComponent(FTObject.ObjectType.Component);
            comp._f2633_.MoName = valve._f1239_;
            comp._f2633_.Parameter = valve._f3936_();
            circ.Components.Add(comp);

            var sim = new _c1d4_._c1da_(circ, kb, null, null) { _f3387_ = new _c1d4_._c1d5_() };
            Assert.Equal(0, sim.StartSimulation(out var missing, false, 0));
            Assert.Equal(2, sim.parameters.Count);

            // a step runs on the worker up to the requested time; its completion comes through the
            // message loop when the thread has one, as in the program
            Assert.True(sim._f3459_(0.05));
            SpinWait.SpinUntil(() => { System.Windows.Forms.Application.DoEvents(); return sim.step_completed; }, 5000);
            Assert.Equal(0.05, sim._f203b_, 6);
            // the output got one sample per engine row, the last at the step's end
            var samples = comp._f2633_.Parameter["y"].Samples;
            Assert.True(samples.Count > 1);
            Assert.Equal(0.05, samples.t(samples.Count - 1), 6);

            // paused or stopped, no step is taken
            sim._f3384_ = FTCircuit._f2039_._e57_;
            Assert.False(sim._f3459_(0.1));
            sim.StopSimulation();
            Assert.False(sim._f3459_(0.1));
            sim.AbortSimulation();
            Assert.Equal(0.05, sim._f203b_, 6);
        }
        finally { SharedResources._f257c_ = old; }
    }

    // A falling-to condition of an AND rule holds only on the step where the value fell to the
    // target, not while it stays there.
    [Fact]
    public void FallingToUnderAndHoldsOnlyOnTheStepThatReachesTheTarget()
    {
        var p = new _c166_._c167_.FTParameterReal("p", "", 5, 0, 10);
        var parameters = new Dictionary<string, _c166_._c167_._c194_> { { "p", p } };
        var handler = new _c166_._c167_.FTEventHandler("ValueChanged");
        var node = new _c166_._c167_.FTEventHandler._c16f_ { _f2d3f_ = new List<_c166_._c167_.FTEventHandler._c16d_> {
            new _c166_._c167_.FTEventHandler._c16d_("p", _c166_._c167_.FTEventHandler._f2d3c_._e198_, "5") } };
        var rule = new _c166_._c167_.FTEventHandler._c170_ { condition = node };
        bool handled;

        p.SetValue(5.0);
        Assert.False(handler.Eval(false, rule, node, parameters, new PointD(0, 0), null, 1, 1, new PointD(0, 0), 0, null, null, out handled, null));
        p.SetValue(6.0);
        p.SetValue(5.0);
        Assert.True(handler.Eval(false, rule, node, parameters, new PointD(0, 0), null, 1, 1, new PointD(0, 0), 0, null, null, out handled, null));
    }

    // A condition whose value is "*name" compares the parameter with the named one, for bool and
    // string parameters as for numbers.
    [Fact]
    public void StarReferenceConditionComparesWithTheNamedParameter()
    {
        var parameters = new Dictionary<string, _c166_._c167_._c194_> {
            { "a", new _c166_._c167_._c19a_("a", "", true) }, { "b", new _c166_._c167_._c19a_("b", "", true) },
            { "s", new _c166_._c167_._c199_("s", "", "OPEN") }, { "t", new _c166_._c167_._c199_("t", "", "OPEN") } };
        var handler = new _c166_._c167_.FTEventHandler("ValueChanged");
        bool handled;
        foreach (var condition in new[] { new _c166_._c167_.FTEventHandler._c16d_("a", _c166_._c167_.FTEventHandler._f2d3c_.Equals, "*b"),
                                          new _c166_._c167_.FTEventHandler._c16d_("s", _c166_._c167_.FTEventHandler._f2d3c_.Equals, "*t") })
        {
            var node = new _c166_._c167_.FTEventHandler._c16f_ { _f2d3f_ = new List<_c166_._c167_.FTEventHandler._c16d_> { condition } };
            var rule = new _c166_._c167_.FTEventHandler._c170_ { condition = node };
            Assert.True(handler.Eval(false, rule, node, parameters, new PointD(0, 0), null, 1, 1, new PointD(0, 0), 0, null, null, out handled, null));
        }
    }

    // A transition's condition names a part's label after its first word; the label becomes the
    // part's model path once, even where that path (here through the part's type name) holds the
    // label itself.
    [Fact]
    public void TransitionConditionLabelIsReplacedOnce()
    {
        FTCircuit circ = null;
        FTComponent sensor = null;
        string[] mo = ModelOf(kb =>
        {
            circ = new FTCircuit(kb);
            sensor = new FTComponent(FTObject.ObjectType.Component) { designation = "S1", _f26c5_ = "sensor B1 top" };
            sensor._f2633_.MoName = "Valve";
            sensor._f2633_.Parameter = kb._f2e07_("Valve")._f3936_();
            sensor._f2633_.Parameter["y"]._f9d4_ = "B1";
            var transition = new FTComponent(FTObject.ObjectType.Component);
            transition._f2633_.MoName = "Grafcet.Transition";
            transition._f2633_.Parameter = new System.Collections.Generic.Dictionary<string, _c166_._c167_._c194_> {
                { "condition", new _c166_._c167_._c199_("condition", "", "X1 and X2 and B1") { _f2d7d_ = _c166_._c167_._c194_._f2d7c_.Static, _f2d82_ = true } } };
            circ.Components.Add(sensor);
            circ.Components.Add(transition);
            return circ;
        });
        Assert.Contains(mo, line => line.Contains("condition=\"X1 and X2 and circ_" + circ.ID + ".O" + sensor.ID + "_sensor B1 top.y\""));
    }

    // An unnamed signal terminal, alone on its part, takes the part's designation; when that names
    // a cylinder's position label, the terminal is connected to the cylinder's position.
    [Fact]
    public void UnnamedSignalTerminalJoinsThePositionLabelOfItsPartsDesignation()
    {
        FTCircuit circ = null;
        FTComponent cylinder = null;
        FTComponent part = null;
        string[] mo = ModelOf(kb =>
        {
            circ = new FTCircuit(kb);
            cylinder = new FTComponent(FTObject.ObjectType.Component);
            cylinder._f2633_.MoName = "Pneu.Actuator.Cylinder";
            cylinder._f2633_.Parameter = new Dictionary<string, _c166_._c167_._c194_> { { "pos_label", new _c166_._c167_._c199_("pos_label", "", "Y1") } };
            part = new FTComponent(FTObject.ObjectType.Component) { designation = "Y1" };
            part._f2633_.MoName = "Valve";
            part._f2633_.Parameter = kb._f2e07_("Valve")._f3936_();
            var terminal = new FTConnector(FTObject._c297_._e1d6_) { component = part, _f2b21_ = "x" };
            part.GraphProps.Layers = new[] { new FTComponent.ComponentGraphics._c12c_ { _f2884_ = new[] { terminal } } };
            circ.Components.Add(cylinder);
            circ.Components.Add(part);
            return circ;
        });
        Assert.Contains(mo, line => line.Contains("circ_" + circ.ID + "." + cylinder._f2631_ + ".M, circ_" + circ.ID + "." + part._f2631_ + ".x"));
    }

    // A Grafcet action of type 6 whose other arguments are written already gets its sub-grafcet
    // allocation as one more argument, behind a comma.
    [Fact]
    public void AllocationOfActionTypeSixFollowsTheOtherArgumentsBehindAComma()
    {
        string[] mo = ModelOf(kb =>
        {
            var circ = new FTCircuit(kb);
            var action = new FTComponent(FTObject.ObjectType.Component);
            kb._f2e07_("Grafcet.Action", kb.root, 0, true);
            action._f2633_.MoName = "Grafcet.Action";
            action._f2633_.Parameter = new Dictionary<string, _c166_._c167_._c194_> {
                { "var", new _c166_._c167_._c199_("var", "", "X3") { _f2d7d_ = _c166_._c167_._c194_._f2d7c_.Static, _f2d82_ = true } },
                { "actionType", new _c166_._c167_.FTParameterInt("actionType", "", 6, 0, 10) },
                { "sub-grafcet", new _c166_._c167_._c199_("sub-grafcet", "", "2") },
                { "steps", new _c166_._c167_._c199_("steps", "", "X1") } };
            circ.Components.Add(action);
            return circ;
        });
        Assert.Contains(mo, line => line.Contains(", allocation=\"G2 {X1}\");"));
    }

    // The line colour (_f2503_) of the one primitive in layer "L" after the rule's then-command
    // ran on it, where the primitive's line is black and its fill has the colour fill.
    static System.Drawing.Color LineColourAfter(_c166_._c167_.FTEventHandler._c16e_ command, System.Drawing.Color fill)
    {
        var prim = new FTComponent.ComponentGraphics._c12c_._s23_ { _f2503_ = System.Drawing.Color.Black, _f20c7_ = fill };
        var layer = new FTComponent.ComponentGraphics._c12c_ { name = "L" };
        layer._f28aa_(new[] { prim });
        var g = new FTComponent.ComponentGraphics { Layers = new[] { layer } };
        var node = new _c166_._c167_.FTEventHandler._c16f_ { _f2d3f_ = new List<_c166_._c167_.FTEventHandler._c16d_> {
            new _c166_._c167_.FTEventHandler._c16d_("", _c166_._c167_.FTEventHandler._f2d3c_.True, "") } };
        var rule = new _c166_._c167_.FTEventHandler._c170_ { condition = node, _f2d40_ = new List<_c166_._c167_.FTEventHandler._c16e_> { command } };
        bool handled;
        Assert.True(new _c166_._c167_.FTEventHandler("ValueChanged").Eval(true, rule, node, new Dictionary<string, _c166_._c167_._c194_>(),
            new PointD(0, 0), g, 1, 1, new PointD(0, 0), 0, null, null, out handled, new _c1d4_._c1d5_()));
        return layer._f28a7_[0]._f2503_;
    }

    // A colour command sets the line colour from its first field even where the fill has that
    // colour already.
    [Fact]
    public void ColourCommandSetsTheLineColourThatTheFillHasAlready()
    {
        var red = _c1a4_._f2ea3_(255, 1);
        Assert.Equal(red.ToArgb(), LineColourAfter(new _c166_._c167_.FTEventHandler._c16e_("L", _c166_._c167_.FTEventHandler.Action._e1a5_, "255;1;-1;1"), red).ToArgb());
    }

    // A line animation command sets the line colour for the pressure even where the fill has that
    // colour already (pressure 0 takes _f334e_).
    [Fact]
    public void LineAnimationCommandSetsTheLineColourThatTheFillHasAlready()
    {
        var low = new _c1d4_._c1d5_()._f334e_;
        Assert.Equal(low.ToArgb(), LineColourAfter(new _c166_._c167_.FTEventHandler._c16e_("L", _c166_._c167_.FTEventHandler.Action._e1a6_, "0;0;pneumatic;1"), low).ToArgb());
    }
}
