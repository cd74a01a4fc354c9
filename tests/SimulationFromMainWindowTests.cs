using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EvviVan;
using GalriVia;
using Xunit;

// The simulation as the main window (_c86_, behind the licence check) runs it, and what it rests
// on: the circuit state (_f203a_) of a new and a stopped circuit, the domains built from the
// chosen technologies, the memory check before a start.
public class SimulationFromMainWindowTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    static object Field(object owner, string name) => owner.GetType().GetField(name, Any).GetValue(owner);
    static object Call(object owner, string name, params object[] args)
    {
        try { return owner.GetType().GetMethod(name, Any).Invoke(owner, args); }
        catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); return null; }
    }

    // A new circuit is edited: a component's properties dialog opens on it, with OK enabled.
    [Fact]
    public void NewCircuitIsEditedItsPropertiesDialogOpens()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
        {
            window._f806_ = new _c20_(window, SharedResources.SymbolSpecification);   // the library window, as Load makes it
            window._f11eb_ = new ManageDataBase._c8b_(null, null, null, null, null, null);
            FTCircuit circ = window._f13a7_(null);
            var comp = new FTComponent(FTObject.ObjectType.Component);
            circ.Components.Add(comp);

            window._f4ed_(circ, comp);
            _c22_ dialog = Application.OpenForms.OfType<_c22_>().Single();
            try { Assert.True(((Button)Field(dialog, "ButtonOK")).Enabled); }
            finally { dialog.Close(); }
        }
    }

    // The main window shown (its Load, which holds the licence check, detached) on an install root
    // with the program folder and the shipped model library, and a new circuit in it; the edition
    // without fault diagnosis (whose mode list Mono's combo box scrolls into a wait under Xvfb), or
    // with it and the tool strips, which hold that list, off the screen.
    static readonly SharedResources._f2511_ Features = SharedResources._f251d_;
    static _c86_ Shown(string root, out FTCircuit circ, bool diagnosis = false)
    {
        SharedResources._f251d_ = diagnosis ? Features : Features & ~SharedResources._f2511_.Diagnosis;
        Directory.CreateDirectory(Path.Combine(root, "bin"));
        Directory.CreateDirectory(Path.Combine(root, "kb"));
        File.Copy(Path.Combine(Path.GetDirectoryName(typeof(_c86_).Assembly.Location), "kb", "aslib5.mo"), Path.Combine(root, "kb", "aslib5.mo"));
        _c86_ window = MainProgramWindowsTests.MainWindow();
        SharedResources._f257c_ = root;   // the install root, which the window sets when made
        window.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "_f12c3_");
        if (diagnosis) window.Controls.Remove((Control)Field(window, "toolStripContainer1"));
        window.Show();   // the active circuit window is its active MDI child
        circ = window._f13a7_(null);
        Application.DoEvents();
        return window;
    }

    // The knowledge base that ships beside the program, as Load reads it.
    static _c166_ ShippedKnowledgeBase() => new _c1eb_(null)._f3914_(Path.Combine(Path.GetDirectoryName(typeof(_c86_).Assembly.Location), "kb", "compat.kb"));
    // The simulation the main window's first simulation timer runs.
    static _c1d4_._c1da_ RunningSimulation() => (_c1d4_._c1da_)((System.Collections.Generic.List<System.Windows.Forms.Timer>)typeof(_c86_).GetField("SimTimer", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))[0].Tag;
    static void Until(Func<bool> done) => SpinWait.SpinUntil(() => { Application.DoEvents(); return done(); }, 5000);
    // A test on the main window shown on a new install root; then its own clean-up, if any, the
    // shared install root and edition restored and the root deleted.
    static void OnShown(Action<_c86_, FTCircuit, string> test, bool diagnosis = false, Action cleanUp = null)
    {
        string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), old = SharedResources._f257c_;
        try
        {
            using (_c86_ window = Shown(root, out FTCircuit circ, diagnosis))
                test(window, circ, root);
        }
        finally { cleanUp?.Invoke(); SharedResources._f257c_ = old; SharedResources._f251d_ = Features; Application.DoEvents(); Directory.Delete(root, true); }
    }
    // The shipped knowledge base in the window, the root as the domain the chosen technology gives;
    // the classes it allows are found once a run.
    static void UseShippedKnowledgeBase(_c86_ window, string domain, string root)
    {
        window._f809_ = ShippedKnowledgeBase();
        window.DomainPaths[domain] = root;
        typeof(_c86_).GetField("allowed_classes", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
    }
    // A new component of the window's knowledge-base type of that name: its model and parameters.
    static FTComponent OfType(_c86_ window, string name)
    {
        _c166_._c167_ type = window._f809_._f2e07_(name);
        var comp = new FTComponent(FTObject.ObjectType.Component);
        comp._f2633_.MoName = type._f1239_;
        comp._f2633_.Parameter = type._f3936_();
        return comp;
    }
    // Simulation > Stop; the running timer's next tick ends the run.
    static void StopRun(_c86_ window, FTCircuit circ)
    {
        Call(window, "_f1653_", window, EventArgs.Empty);
        Until(() => circ._f203a_ == FTCircuit._f2039_.None);
    }
    // Tools > Diagnosis > failure configurations: the list's first configuration opened in the
    // editor, which the edit given changes and closes, then the list confirmed.
    static void EditFailureConfiguration(_c86_ window, Action<FailureConfigurations> edit)
    {
        using (var listTimer = new System.Windows.Forms.Timer { Interval = 100 })
        using (var editorTimer = new System.Windows.Forms.Timer { Interval = 100 })
        {
            editorTimer.Tick += (s, e) =>
            {
                FailureConfigurations editor = Application.OpenForms.OfType<FailureConfigurations>().FirstOrDefault(f => f.Visible);
                if (editor == null) return;
                editorTimer.Stop();
                edit(editor);
            };
            listTimer.Tick += (s, e) =>
            {
                _c97_ list = Application.OpenForms.OfType<_c97_>().FirstOrDefault(f => f.Visible);
                if (list == null) return;
                listTimer.Stop();
                ((ListBox)Field(list, "listBoxConfigurations")).SelectedIndex = 0;
                editorTimer.Start();
                Call(list, "ButtonEdit_Click", list, EventArgs.Empty);
                list.AcceptButton.PerformClick();
            };
            listTimer.Start();
            Call(window, "_f16ec_", window, EventArgs.Empty);
        }
    }

    // Simulation > Execute runs a new circuit on the engine; Stop brings it back to editing, and
    // it runs again.
    [Fact]
    public void ExecuteRunsStopEndsAndExecuteRunsAgain()
    {
        OnShown((window, circ, root) =>
        {
            Call(window, "_f121a_");   // the menus as the main window updates them
            var executeItem = (ToolStripMenuItem)Field(window, "MenuItemSimExecute");
            Assert.True(executeItem.Enabled);
            Action execute = executeItem.PerformClick, stop = ((ToolStripMenuItem)Field(window, "MenuItemSimStop")).PerformClick;

            execute();
            Assert.Equal(FTCircuit._f2039_.Start, circ._f203a_);
            stop();   // the running timer's next tick ends it
            Until(() => circ._f203a_ == FTCircuit._f2039_.None);
            Assert.Equal(FTCircuit._f2039_.None, circ._f203a_);
            execute();
            Assert.Equal(FTCircuit._f2039_.Start, circ._f203a_);
            stop();
            Until(() => circ._f203a_ == FTCircuit._f2039_.None);
        });
    }

    // A press on a component of a running circuit registers it with the simulation, whose
    // release then handles it (switching, pop-ups).
    [Fact]
    public void PressOnAComponentWhileSimulatingRegistersIt()
    {
        OnShown((window, circ, root) =>
        {
            window._f809_ = ShippedKnowledgeBase();
            var comp = new FTComponent(FTObject.ObjectType.Component);
            comp.GraphProps.state = FTComponent.ComponentGraphics.State.Normal;
            circ.Components.Add(comp);
            Call(window, "_f1641_", window, EventArgs.Empty);
            var sim = RunningSimulation();

            window._f1664_(circ, comp, null, 0, -1);   // the circuit window's press
            Assert.Contains(comp, sim._f3380_);
            StopRun(window, circ);
        });
    }

    // A press on a switch of the shipped knowledge base while its circuit runs switches it (its
    // press handler), and a second press switches it back.
    [Fact]
    public void PressOnASwitchWhileSimulatingSwitchesIt()
    {
        OnShown((window, circ, root) =>
        {
            UseShippedKnowledgeBase(window, "et", root);
            var sw = OfType(window, "Elec.Switch");
            circ.Components.Add(sw);
            Call(window, "_f1641_", window, EventArgs.Empty);
            try
            {
                window._f1664_(circ, sw, null, 0, -1);   // the circuit window's press and release
                window._f1668_(circ, sw);
                Assert.True(sw._f2633_._f2a1f_("closed"));
                window._f1664_(circ, sw, null, 0, -1);
                Assert.False(sw._f2633_._f2a1f_("closed"));
            }
            finally { StopRun(window, circ); }
        });
    }

    // With fault diagnosis, a circuit carrying a failure configuration that is repaired by
    // replacing the component runs with it, and Tools > repair mode puts its window in repair mode.
    [Fact]
    public void RepairModeOfARunningFailureConfigurationSwitchesTheCircuitWindow()
    {
        OnShown((window, circ, root) =>
        {
            UseShippedKnowledgeBase(window, "pneu", root);
            var valve = OfType(window, "Pneu.Valve");
            circ.Components.Add(valve);
            var failure = new _c15a_._c15b_._c15c_("Valve defective") { _f2c19_ = _c15a_._c15b_._c15c_.RepairMode._e195_ };
            failure._f2c25_.Add(new _c15a_._c15b_._c15c_._c15d_ { ID = valve.ID });
            circ._f2033_._f2c27_.Add(failure);
            Call(window, "_f121a_");   // stopped: the mode list is filled, its first mode chosen
            Call(window, "_f1641_", window, EventArgs.Empty);
            Call(window, "_f121a_");
            ((ToolStripMenuItem)Field(window, "MenuItemActivateRepairMode")).PerformClick();
            Assert.True(window._f1202_._f4cc_());
            StopRun(window, circ);
        }, diagnosis: true);
    }

    // Tools > Diagnosis > failure configurations edits the circuit's own configuration: a repair
    // mode chosen in the editor and confirmed with OK is the one the simulation then reads.
    [Fact]
    public void FailureConfigurationEditedInTheDialogReachesTheCircuit()
    {
        OnShown((window, circ, root) =>
        {
            var failure = new _c15a_._c15b_._c15c_("Valve defective");
            circ._f2033_._f2c27_.Add(failure);
            circ._f201a_ = failure.Title;   // the configuration chosen in the main window's list
            EditFailureConfiguration(window, editor =>
            {
                ((RadioButton)Field(editor, "radioButtonModeReplaceEntireComponent")).Checked = true;
                ((Button)Field(editor, "ButtonOK")).PerformClick();
            });

            Assert.Equal(_c15a_._c15b_._c15c_.RepairMode._e195_, failure._f2c19_);
            Assert.Same(failure, window._f16e9_(circ));
        }, diagnosis: true);
    }

    // The shipped 3/2-way valve can be made defective: the failure configurations editor offers it
    // (its type has an error_mode), adds it with a failure case its type names, and a run gives the
    // simulation's valve that case.
    [Fact]
    public void ShippedValveMadeDefectiveInTheEditorRunsWithItsFailureCase()
    {
        OnShown((window, circ, root) =>
        {
            UseShippedKnowledgeBase(window, "pneu", root);
            var valve = OfType(window, "Pneu.Valve");
            valve.designation = "V";
            circ.Components.Add(valve);
            var failure = new _c15a_._c15b_._c15c_("Valve defective");
            circ._f2033_._f2c27_.Add(failure);
            circ._f201a_ = failure.Title;
            EditFailureConfiguration(window, editor =>
            {
                ((DataGridView)Field(editor, "dataGridViewNonDefectiveParts")).Rows[0].Selected = true;
                ((Button)Field(editor, "buttonAddDefective")).PerformClick();
                var failureCase = (DataGridViewComboBoxCell)((DataGridView)Field(editor, "dataGridViewDefectiveParts")).Rows[0].Cells[3];
                failureCase.Value = failureCase.Items[1];
                ((Button)Field(editor, "ButtonOK")).PerformClick();
            });
            Assert.Equal(valve.ID, failure._f2c25_.Single().ID);

            Call(window, "_f1641_", window, EventArgs.Empty);
            Assert.True(((FTComponent)RunningSimulation().objects[valve.ID])._f2633_._f2a21_("error_mode", out int mode));
            Assert.Equal(1, mode);
            StopRun(window, circ);
        }, diagnosis: true);
    }

    // A press on an oscilloscope of a running circuit opens its pop-up, which draws the course
    // of the scope's quantity; the course stays recorded while the run goes on (its memory limit
    // comes from the machine's memory, which under Mono is not read from kernel32).
    [Fact]
    public void PressOnAScopeWhileSimulatingOpensItsPopUp()
    {
        OnShown((window, circ, root) =>
        {
            UseShippedKnowledgeBase(window, "et", root);
            var scope = OfType(window, "Elec.Oscilloscope");
            circ.Components.Add(scope);
            Call(window, "_f1641_", window, EventArgs.Empty);
            Assert.Equal(FTCircuit._f2039_.Start, circ._f203a_);

            window._f1664_(circ, scope, null, 0, -1);   // the circuit window's press and release
            window._f1668_(circ, scope);
            OscilloscopePopUpDlg popUp = Application.OpenForms.OfType<OscilloscopePopUpDlg>().Single();
            Until(() => RunningSimulation()._f203b_ > 2);
            popUp.Refresh();
            Assert.True(scope._f2633_.Parameter["v"].Samples.Count > 1);
            Assert.True(((System.Collections.ICollection)Field(popUp, "polyline")).Count > 1);
            popUp.Close();
            StopRun(window, circ);
        });
    }

    // A press on the shipped 2-channel oscilloscope (its type has the second channel's position)
    // of a running circuit opens the two-channel pop-up.
    [Fact]
    public void PressOnATwoChannelScopeWhileSimulatingOpensItsPopUp()
    {
        OnShown((window, circ, root) =>
        {
            UseShippedKnowledgeBase(window, "et", root);
            var scope = OfType(window, "Elec.Oscilloscope2");
            circ.Components.Add(scope);
            Call(window, "_f1641_", window, EventArgs.Empty);
            window._f1664_(circ, scope, null, 0, -1);   // the circuit window's press and release
            window._f1668_(circ, scope);
            Application.OpenForms.OfType<Oscilloscope2ChPopUpDlg>().Single().Close();
            StopRun(window, circ);
        });
    }

    // A 4-channel pop-up on a scope whose channels 2 to 4 are the given components' "v", each with
    // its own zero "vn"; the scope's own parameters give positions, ranges, trigger and colours.
    static Oscilloscope4ChPopUpDlg FourChannelScope(_c86_ window, FTComponent scope, FTComponent[] ch)
    {
        FTCircuit circ = window._f13a7_(null);
        scope._f2633_.Parameter = new System.Collections.Generic.Dictionary<string, _c166_._c167_._c194_>();
        foreach (string n in "v vn position_x position_y range_x range_y trigger_value position_y2 position_y3 position_y4 range_y2 range_y3 range_y4".Split(' '))
            scope._f2633_.Parameter[n] = new _c166_._c167_.FTParameterReal(n, "", 1, 0, 10);
        foreach (string n in "trigger_mode color_ch1 color_ch2 color_ch3 color_ch4 color_add color_xy color_xyz".Split(' '))
            scope._f2633_.Parameter[n] = new _c166_._c167_.FTParameterInt(n, "", 0, 0, 15);
        foreach (string n in "trigger_active trigger_active2 draw_ch1 draw_ch2 draw_ch3 draw_ch4 draw_add draw_xy draw_xyz invert_ch2 invert_ch3 invert_ch4".Split(' '))
            scope._f2633_.Parameter[n] = new _c166_._c167_._c19a_(n, "", false);
        circ.Components.Add(scope);
        for (int i = 0; i < 3; i++)
        {
            ch[i] = new FTComponent(FTObject.ObjectType.Component);
            ch[i]._f2633_.Parameter = new[] { "v", "vn" }.ToDictionary(n => n, n => (_c166_._c167_._c194_)new _c166_._c167_.FTParameterReal(n, "", 1, 0, 10));
        }
        Func<string, _c166_._c167_.FTParameterReal> R = n => (_c166_._c167_.FTParameterReal)scope._f2633_.Parameter[n];
        Func<string, _c166_._c167_.FTParameterInt> I = n => (_c166_._c167_.FTParameterInt)scope._f2633_.Parameter[n];
        Func<string, _c166_._c167_._c19a_> B = n => (_c166_._c167_._c19a_)scope._f2633_.Parameter[n];
        Func<int, string, _c166_._c167_.FTParameterReal> C = (i, n) => (_c166_._c167_.FTParameterReal)ch[i]._f2633_.Parameter[n];

        return new Oscilloscope4ChPopUpDlg("Scope", scope.ID, ch[0].ID, ch[1].ID, ch[2].ID, window, null, circ, R("v"), C(0, "v"), C(1, "v"), C(2, "v"),
            R("vn"), C(0, "vn"), C(1, "vn"), C(2, "vn"), R("position_x"), R("position_y"), R("range_x"), R("range_y"), R("trigger_value"), I("trigger_mode"), B("trigger_active"),
            R("position_y2"), R("position_y3"), R("position_y4"), R("range_y2"), R("range_y3"), R("range_y4"), B("trigger_active2"),
            I("color_ch1"), I("color_ch2"), I("color_ch3"), I("color_ch4"), I("color_add"), I("color_xy"), I("color_xyz"),
            B("draw_ch1"), B("draw_ch2"), B("draw_ch3"), B("draw_ch4"), B("draw_add"), B("draw_xy"), B("draw_xyz"), B("invert_ch2"), B("invert_ch3"), B("invert_ch4"), System.Drawing.Point.Empty);
    }

    // The 4-channel pop-up, brought up to date for a new run, takes the zero of channels 2 to 4
    // from each channel's own component ("vn"), as it did when it opened; the positions and ranges
    // stay the scope's own.
    [Fact]
    public void FourChannelScopeUpdateTakesEachChannelsZeroFromItsComponent()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
        {
            var scope = new FTComponent(FTObject.ObjectType.Component);
            FTComponent[] ch = new FTComponent[3];
            using (var popUp = FourChannelScope(window, scope, ch))
            {
                popUp._f19d5_(null, "Scope", ch[0].ID, ch[0], ch[1].ID, ch[1], ch[2].ID, ch[2]);
                Assert.Same(ch[0]._f2633_.Parameter["vn"], Field(popUp, "v0_ch2"));
                Assert.Same(ch[1]._f2633_.Parameter["vn"], Field(popUp, "v0_ch3"));
                Assert.Same(ch[2]._f2633_.Parameter["vn"], Field(popUp, "v0_ch4"));
                Assert.Same(scope._f2633_.Parameter["position_y2"], Field(popUp, "par_y_offset2"));
            }
        }
    }

    // Brought up to date without a channel 3 component, the pop-up drops channel 3's trace, as it
    // does for channels 2 and 4, so no stale trace is drawn.
    [Fact]
    public void FourChannelScopeUpdateWithoutChannel3ClearsItsTrace()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
        {
            var scope = new FTComponent(FTObject.ObjectType.Component);
            FTComponent[] ch = new FTComponent[3];
            using (var popUp = FourChannelScope(window, scope, ch))
            {
                var trace = (System.Collections.Generic.List<System.Drawing.PointF>)Field(popUp, "screen_ch3");
                trace.AddRange(new[] { new System.Drawing.PointF(0, 10), new System.Drawing.PointF(50, 20) });
                popUp._f19d5_(null, "Scope", ch[0].ID, ch[0], 0, null, ch[2].ID, ch[2]);
                Assert.Empty(trace);
            }
        }
    }

    // A value at the EasyPort box's input (the stand-in wires its output port to it) reaches the
    // EasyPort input component of the running circuit. The box keeps its ports for the whole run,
    // so the test sets its output back to 0 at the end.
    [Fact]
    public void EasyPortInputValueReachesTheCircuit()
    {
        OnShown((window, circ, root) =>
        {
            EasyPort.EPInterface._default_install_path = Path.GetDirectoryName(typeof(EasyPort.EPInterface).Assembly.Location);   // the driver's folder, as Load sets it
            UseShippedKnowledgeBase(window, "et", root);
            var input = OfType(window, "ET.IO.DDEIn");
            circ.Components.Add(input);
            Call(window, "_f1641_", window, EventArgs.Empty);
            var sim = RunningSimulation();
            EasyPort.EPInterface.EasyPortDevice box = sim.parameter_easyport_inputs.Values.Single();

            var commands = (System.Collections.Generic.List<string>)typeof(EasyPort.EPInterface.EasyPortDevice).GetField("_commands_list", Any).GetValue(box);
            lock (commands) commands.Add("MAB1.0=05");
            box._SendQueuedCommands();
            Until(() => input._f2633_.Parameter["BITMASK"]._f2def_() == "5");
            Assert.Equal("5", input._f2633_.Parameter["BITMASK"]._f2def_());
            lock (commands) commands.Add("MAB1.0=00");
            box._SendQueuedCommands();
            StopRun(window, circ);
        }, cleanUp: EasyPort.EPInterface.CloseAllEasyPorts);   // as the next start does
    }

    // With DDE enabled in the options, a DDE client on this machine writes a value to the item of
    // the running circuit's DDE input component, and it reaches the component.
    [Fact]
    public void DdeClientValueReachesTheCircuit()
    {
        string service = "SIMDDE" + System.Diagnostics.Process.GetCurrentProcess().Id;
        OnShown((window, circ, root) =>
        {
            UseShippedKnowledgeBase(window, "et", root);
            window._f11e2_._f11a7_ = true;   // the options dialog's "enable DDE" and server name, then OK
            window._f11e2_._f11a6_ = service;
            Call(window, "_f14bc_", window);
            var input = OfType(window, "ET.IO.DDEIn");
            input._f2633_._f2a24_("DDEMode", true);   // as its properties dialog stores them
            input._f2633_._f2a24_("DDE_TOPIC", "Plant");
            input._f2633_._f2a24_("DDE_NAME", "Valve");
            circ.Components.Add(input);
            Call(window, "_f1641_", window, EventArgs.Empty);

            DDEManager.DDEConnection.Initialize(null);
            var written = System.Threading.Tasks.Task.Run(() =>
            {
                using (var client = new DDEManager.DDEConnection(service, "Plant", 1, false))
                    return client.Write("Valve", "5", 5000);
            });
            Until(() => input._f2633_.Parameter["BITMASK"]._f2def_() == "5");
            Assert.True(written.Result);
            SpinWait.SpinUntil(() => { Application.DoEvents(); return false; }, 1000);   // the engine's next steps keep it
            Assert.Equal("5", input._f2633_.Parameter["BITMASK"]._f2def_());
            StopRun(window, circ);
        }, cleanUp: SharedResources._f250e_);
    }

    // An OPC client writes a value to the item of the OPC server that a running circuit's input
    // component reads (set to OPC in its properties dialog), and it reaches the component. The run
    // is stopped even when the value does not come, so no later test finds its timer.
    [Fact]
    public void OpcItemValueReachesTheCircuit()
    {
        OnShown((window, circ, root) =>
        {
            UseShippedKnowledgeBase(window, "et", root);
            var input = OfType(window, "ET.IO.DDEIn");
            input._f2633_._f2a24_("OPCMode", true);   // as its properties dialog stores them
            input._f2633_._f2a24_("OPC_SERVER", "StandIn.OPCDA.1");
            input._f2633_._f2a24_("OPC_ITEM", "Plant.Speed");
            circ.Components.Add(input);
            Call(window, "_f1641_", window, EventArgs.Empty);
            try
            {
                var client = new Softing.OPCToolbox.Client.DaSession("opcda:///StandIn.OPCDA.1");
                client.Connect(true, false, null);
                client.Write(new[] { "Plant.Speed" }, null, new[] { new Softing.OPCToolbox.ValueQT((short)6, Softing.OPCToolbox.EnumQuality.GOOD, DateTime.Now) }, out int[] results, null);
                Softing.OPCToolbox.Client.Application.Instance.RemoveDaSession(client);
                Until(() => input._f2633_.Parameter["BITMASK"]._f2def_() == "6");
                Assert.Equal("6", input._f2633_.Parameter["BITMASK"]._f2def_());
            }
            finally { StopRun(window, circ); }
        });
    }

    // The electrics domain ships beside the program (dida/et) with pneumatics, so with the
    // technologies chosen both are installed and an electric part passes the start's domain check.
    [Fact]
    public void ShippedElectricsDomainLetsAnElectricPartStart()
    {
        using (_c86_ window = RegistrationDidacticsTests.MainWindow())   // on the program's folder
        {
            window._f809_ = ShippedKnowledgeBase();
            typeof(_c86_).GetField("allowed_classes", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            window.GetType().GetField("_f1285_", Any).SetValue(window, new[] { "pneu", "hyd", "et" });
            window._f1308_();
            Assert.Equal(new[] { "et", "pneu" }, window.DomainPaths.Keys.OrderBy(k => k));
            FTCircuit circ = window._f13a7_(null);
            circ.Components.Add(OfType(window, "Elec.Oscilloscope"));
            Assert.False(window._f150f_(circ));   // nothing marked unlicensed
        }
        typeof(_c86_).GetField("allowed_classes", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
    }

    // The shipped sample circuit carries a failure configuration for its valve: Tools > Diagnosis >
    // failure configurations lists it, and its editor opens with the valve among the defective parts.
    [Fact]
    public void SampleCircuitFailureConfigurationOpensInItsEditor()
    {
        OnShown((window, circ, root) =>
        {
            UseShippedKnowledgeBase(window, "pneu", root);
            FTCircuit sample = new _c1eb_(window._f809_)._f384a_(Path.Combine(Path.GetDirectoryName(typeof(_c86_).Assembly.Location), "circ", "sample.circ"), null);
            var view = new _c17_(window, sample);   // its window, as opening the file makes it
            window._f10b2_.Add(view);
            view.Show();
            view.Activate();
            Application.DoEvents();
            DataGridViewRow valve = null;
            EditFailureConfiguration(window, editor =>
            {
                valve = ((DataGridView)Field(editor, "dataGridViewDefectiveParts")).Rows.Cast<DataGridViewRow>().Single();
                ((Button)Field(editor, "ButtonOK")).PerformClick();
            });
            Assert.Equal("Valve does not switch", window._f1202_._f288_._f2033_._f2c27_.Single().Title);
            Assert.NotNull(valve);
        }, diagnosis: true);
    }

    // The memory check before a start finds room under Mono (kernel32 is not there).
    [Fact]
    public void MemoryCheckLetsASimulationStart()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
            Assert.True((bool)Call(window, "_f164f_", window._f13a7_(null)));
    }

    // The technologies chosen give the domains found under dida/, and with several of them the
    // Didactics menu gets a submenu each.
    [Fact]
    public void ChosenTechnologiesBuildTheDomainsAndTheirMenus()
    {
        string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), old = SharedResources._f257c_;
        Directory.CreateDirectory(Path.Combine(root, "dida", "pneu"));
        Directory.CreateDirectory(Path.Combine(root, "dida", "et"));
        try
        {
            using (_c86_ window = MainProgramWindowsTests.MainWindow())
            {
                SharedResources._f257c_ = root;   // the install root, which the window sets when made
                var didactics = (ToolStripMenuItem)Field(window, "MenuItemDidactics");
                int items = didactics.DropDownItems.Count;
                window.GetType().GetField("_f1285_", Any).SetValue(window, new[] { "pneu", "hyd", "et" });
                window._f1308_();

                Assert.Equal(new[] { "et", "pneu" }, window.DomainPaths.Keys.OrderBy(k => k));
                Assert.Equal(items + 2, didactics.DropDownItems.Count);
            }
        }
        finally { SharedResources._f257c_ = old; Directory.Delete(root, true); }
    }
}
