/*
 * xUnit tests that drive the program's editors, dialogs and helper controls without ever showing a
 * window. Each test builds a control, sets the text of child controls found by name or sets its
 * properties, and raises clicks and key presses by calling protected handlers through reflection.
 * It then checks what the control gives back. The helpers Enter, Press, KeyDown, FrameFile and
 * Components supply that input. Tests that need files write them to the temp folder and delete
 * them in a finally block, so a failed assertion still removes them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using FS5FunctionDiagram;
using System.Windows.Forms;
using GrafcetUserControl;
using LineCtrls;
using Xunit;

public class AboveGalriViaTests
{
    /// <summary>
    /// Searches every level below owner and takes the first control with that name. Setting Text
    /// raises TextChanged, as typing would. An unknown name throws IndexOutOfRangeException,
    /// because Find returns an empty array.
    /// </summary>
    private static void Enter(Control owner, string name, string text)
    {
        owner.Controls.Find(name, true)[0].Text = text;
    }

    [Fact]
    public void TransitionEditorGivesBackWhatWasEntered()
    {
        using (var page = new TransitionUserControl())
        {
            // Counts PreviewUpdateRequired raises. Four fields are entered below, so the check at
            // the end expects at least four. It uses >= so that extra raises from one entry do not
            // fail it.
            int previews = 0;
            page.PreviewUpdateRequired += (s, e) => previews++;
            Enter(page, "nameTextBox", "T1");
            Enter(page, "connectionMarkingComboBox", "X3");
            Enter(page, "textBoxFormula", "X1 * NOT B2");
            Enter(page, "descriptionTextBox", "part arrived");
            // Set directly rather than through a child control, so only the property round trip is
            // checked here.
            page.ShowDescription = true;
            Assert.Equal("T1", page.Transitionname);
            Assert.Equal("X3", page.TargetInfo);
            Assert.Equal("X1 * NOT B2", page.Condition);
            Assert.Equal("part arrived", page.Description);
            Assert.True(page.ShowDescription);
            Assert.True(previews >= 4);
        }
    }

    [Fact]
    public void TimeDelayWindowBuildsItsExpression()
    {
        using (var window = new GrafcetTimeDependentConditionWindow())
        {
            // The expected "3s/X1/2s" shows the two delays given a seconds suffix and joined with
            // the operand by slashes.
            window.setData(null, "3", "X1", "2", false, "~TimeDelay");
            Assert.Equal("3s/X1/2s", window.Expression);
            // An empty end delay drops the trailing "/2s" and its slash, leaving "3s/X1".
            window.EndDelay = "";
            Assert.Equal("3s/X1", window.Expression);
        }
    }

    [Fact]
    public void TimeRestrictionClearsTheEndDelayAndNegates()
    {
        using (var window = new GrafcetTimeDependentConditionWindow())
        {
            // "4" is passed here, yet the test expects EndDelay to come back empty. With the fifth
            // argument true and an empty last string, the expression is wrapped in NOT(...).
            window.setData(null, "5", "B1", "4", true, "");
            Assert.Equal("", window.EndDelay);
            Assert.Equal("NOT(5s/B1)", window.Expression);
        }
    }

    [Fact]
    public void NaturalComparerOrdersNumbersByValue()
    {
        // A plain ordinal sort would give X1, X10, X2. The expected X1, X2, X10 needs the digit
        // runs compared by value.
        var names = new List<string> { "X10", "X2", "X1" };
        using (var c = new NaturalComparer())
            names.Sort(c);
        Assert.Equal(new[] { "X1", "X2", "X10" }, names);
    }

    [Fact]
    public void ThicknessEditorReportsOnlyAChosenWidth()
    {
        using (var editor = new _c203_())
        {
            double reported = -1;
            int changes = 0;
            // The widths the editor offers. Index 2 below therefore stands for 2.0.
            editor._f3a06_ = new[] { 0.5, 1.0, 2.0 };
            editor._f3a05_ = w => reported = w;
            editor.ValueChanged += (s, e) => changes++;
            // Setting thickness in code must raise no ValueChanged, so changes stays 0.
            editor.thickness = 1.0;
            Assert.Equal(0, changes);
            // Choosing an entry is the user path. It must set thickness to 2.0, pass 2.0 to the
            // _f3a05_ callback, and raise ValueChanged exactly once.
            editor.SelectedIndex = 2;
            Assert.Equal(2.0, editor.thickness);
            Assert.Equal(2.0, reported);
            Assert.Equal(1, changes);
        }
    }

    // Examples of the function-diagram dialogs (no program opens them): each shows what it was given.
    [Fact]
    public void DiagramColumnDialogShowsTheColumnSettings()
    {
        using (var dialog = new DiagramColumnDialog())
        {
            // Only part of the arguments are read back. The expectations tie 5, 1, 3 and 4 to
            // StateCount, BaseState, StartColumn and StepWidth, and Color.Blue and DashDot to the
            // line.
            dialog.Init(5, 1, 3, 10, 2, 4, true, false, true, false, true, false, Color.Blue, DashStyle.DashDot, null);
            Assert.Equal(5, dialog.StateCount);
            Assert.Equal(1, dialog.BaseState);
            Assert.Equal(3, dialog.StartColumn);
            Assert.Equal(4, dialog.StepWidth);
            Assert.True(dialog.Loop);
            Assert.Equal(Color.Blue, dialog.LineColor);
            Assert.Equal(DashStyle.DashDot, dialog.LineStyle);
        }
    }

    [Fact]
    public void RecordTransferTypeFormShowsTheTextStyle()
    {
        // The form is created inside the font's using block, so the form is disposed before the
        // font it was given.
        using (var font = new Font(FontFamily.GenericSansSerif, 9f))
        using (var form = new RecordTransferTypeForm(font, Color.Red, true, FS5FunctionDiagram.HorizontalAlignment.Centered, VerticalAlignment.Bottom, false, null))
        {
            Assert.True(form.DoFrame);
            Assert.False(form.Negate);
            Assert.Equal(FS5FunctionDiagram.HorizontalAlignment.Centered, form.HAlign);
            Assert.Equal(VerticalAlignment.Bottom, form.VAlign);
            Assert.Equal(Color.Red, form.TextColor);
        }
    }

    // The shell a host gives a button press: its Click, without a shown window.
    private static void Press(Control owner, string name)
    {
        // Calls the protected OnClick directly, which raises Click. PerformClick would skip a
        // button that cannot be selected, as in a window that is never shown. The target must be a
        // Button, or Invoke throws.
        typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(owner.Controls.Find(name, true)[0], new object[] { System.EventArgs.Empty });
    }

    [Fact]
    public void ReferenceFormatControlGivesBackTheFormatAndResets()
    {
        using (var control = new RefCtrl._c22c_())
        {
            // The string and flag passed to _f3ad2_ must come back unchanged from _f3add_ and
            // _f3ce2_.
            control._f3ad2_("[-%PG%/][%CL%]", true);
            Assert.Equal("[-%PG%/][%CL%]", control._f3add_());
            Assert.True(control._f3ce2_());

            // After reset the format falls back to "[%ID%]" and the flag to the value of
            // GalriVia.FTConst._f2fb6_.
            Press(control, "ff_ResetButton");
            Assert.Equal("[%ID%]", control._f3add_());
            Assert.Equal(GalriVia.FTConst._f2fb6_, control._f3ce2_());
        }
    }

    [Fact]
    public void DesignationFormatControlGivesBackTheFormatsAndResets()
    {
        using (var control = new DsgnCtrl._c212_())
        {
            // Three format strings and four flags. The three getters below must return the strings
            // in the order they were given.
            control._f3ad6_(new GalriVia.DesignationFormat("[%IN%-][%CM%]", "[=%LC%]", "[%CN%]", true, false, false, true));
            Assert.Equal("[%IN%-][%CM%]", control._f3ade_());
            Assert.Equal("[=%LC%]", control._f3adf_());
            Assert.Equal("[%CN%]", control._f3ae0_());
            Assert.True(control._f3ad9_);

            // Reset takes the shown (fluidics) tab and every check box back to the defaults.
            Press(control, "resetButton");
            // Only the first format changes on reset. The second stays "[=%LC%]", and the two
            // flags take the FTConst values.
            Assert.Equal("[%CM%]", control._f3ade_());
            Assert.Equal("[=%LC%]", control._f3adf_());
            Assert.Equal(GalriVia.FTConst._f2fb1_, control._f3ad9_);
            Assert.Equal(GalriVia.FTConst._f2fb4_, control._f3adc_);
        }
    }

    [Fact]
    public void HatchingDialogReturnsItsSettingsAndRejectsNarrowSpacing()
    {
        using (var dialog = new FTHatchingControl.HatchingDialog())
        {
            var settings = new GalriVia._c1a3_();
            // The dialog edits this same object in place, as the Assert.Same below confirms, so
            // typed values land in settings without pressing OK.
            dialog.settings = settings;
            Enter(dialog, "textAngle", "30");
            Enter(dialog, "textSpacing", "8");
            Assert.Same(settings, dialog.settings);
            Assert.Equal(30, settings.Angle);
            Assert.Equal(8, settings._f2e82_);
            // Spacing 8 is accepted and OK stays enabled. A refused spacing disables OK rather
            // than changing the value.
            Assert.True(dialog.Controls.Find("buttonOK", true)[0].Enabled);

            // under 4 mm the spacing is refused
            Enter(dialog, "textSpacing", "2");
            Assert.False(dialog.Controls.Find("buttonOK", true)[0].Enabled);
        }
    }

    [Fact]
    public void StepEditorGivesBackWhatWasEntered()
    {
        using (var page = new StepUserControl())
        {
            // Starts as initial step "S1". The entries that follow replace the name, add a
            // part-grafcet name and switch the step kind.
            page.Initialize(null, "S1", "", Steps.Initial);
            Enter(page, "tbName", "S7");
            Enter(page, "tbDialogName", "G2");
            ((RadioButton)page.Controls.Find("rbEnclosing", true)[0]).Checked = true;
            // Set only after Enclosing is chosen. Setting grafstp to Mexit afterwards must clear
            // it again.
            page.ActivationLink = true;
            Assert.Equal("S7", page.Stepname);
            Assert.Equal("G2", page.PartGrafcet);
            Assert.Equal(Steps.Enclosing, page.grafstp);
            Assert.True(page.ActivationLink);

            // a macro exit step carries no activation link
            page.grafstp = Steps.Mexit;
            Assert.False(page.ActivationLink);
        }
    }

    [Fact]
    public void ActionEditorGivesBackWhatWasEntered()
    {
        using (var page = new ActionUserControl())
        {
            // Set through properties alone, so this checks only that each value round-trips,
            // including the action type.
            page.actionType = Actions.conditionalAssignation;
            page.Condition = "B1 * NOT B2";
            page.Variable = "M1";
            page.Action = "1";
            page.Description = "start motor";
            Assert.Equal(Actions.conditionalAssignation, page.actionType);
            Assert.Equal("B1 * NOT B2", page.Condition);
            Assert.Equal("M1", page.Variable);
            Assert.Equal("1", page.Action);
            Assert.Equal("start motor", page.Description);
        }
    }

    [Fact]
    public void DataBaseManagerOpensADataBaseAndRefusesAMissingOne()
    {
        // A fixed name in the temp folder. The two rows written here are counted again after the
        // manager opens the file.
        string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "parts-db.xml");
        var data = new System.Data.DataSet("parts");
        var table = data.Tables.Add("part");
        table.Columns.Add("ident");
        table.Rows.Add("1V1");
        table.Rows.Add("2V1");
        data.WriteXml(file);
        try
        {
            // A _c8b_ built from nulls only. It is passed to the manager so the test can check
            // that the opened file is recorded in _f11e7_.
            var bases = new ManageDataBase._c8b_(null, null, null, null, null, null);
            // The file name is among the constructor arguments, and the manager is expected to
            // open it during construction.
            using (var manager = new ManageDataBase._c98_(null, bases, null, null, null, null, null, null, false, null, file,
                "", "", null, false, null, false, false, false, Point.Empty, Size.Empty))
            {
                Assert.Equal(file, manager.FileName);
                Assert.Equal(2, manager.DataBase.Tables[0].Rows.Count);
                Assert.Contains(file, bases._f11e7_);
                // Opening a file that does not exist must return false and leave FileName on the
                // database already open.
                Assert.False(manager.OpenDataBase(file + ".missing"));
                Assert.Equal(file, manager.FileName);
            }
        }
        finally { System.IO.File.Delete(file); }
    }

    [Fact]
    public void SearchDialogFindsAndReturnsAnEntry()
    {
        var table = new GalriVia.SharedResources._c11f_();
        // Keys carry a leading "~". The dialog is expected to hand back the value "Pumpe", not the
        // key "~Pump".
        table._f1917_ = new Dictionary<string, string> { { "~Valve", "Ventil" }, { "~Pump", "Pumpe" } };
        using (var dialog = new FTSearchListCtrl._c289_(table, "pum", null))
        {
            // OK is the dialog's accept button
            typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(dialog.AcceptButton, new object[] { System.EventArgs.Empty });
            // After OK the chosen entry is in str and DialogResult is OK.
            Assert.Equal("Pumpe", dialog.str);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }
    }

    [Fact]
    public void InsertTableDialogBuildsTheTableEntered()
    {
        using (var dialog = new ValdeVan.EvviVan.Table.Controls.InsertTableDialog(new Point(int.MinValue, int.MinValue)))
        {
            // Rows are entered as text, columns and width through properties. Both routes must
            // reach CreateTable.
            Enter(dialog, "numberOfRows", "3");
            dialog.NumberOfColumns = 5;
            dialog.DefaultColumnWidth = 40;
            dialog.DefaultRowHeight = -1; // ignored: the height stays at its default

            var table = dialog.CreateTable();
            Assert.Equal(3, table.Rows.Count);
            Assert.Equal(5, table.Columns.Count);
            Assert.All(table.Columns, c => Assert.Equal(40, c.Width));
            // 20 is the height every row is expected to keep, since the -1 given above is not
            // applied.
            Assert.All(table.Rows, r => Assert.Equal(20, r.Height));
            Assert.All(table.Cells, c => Assert.Equal(ValdeVan.EvviVan.Table.Base.CellBorder.Default, c.Borders.Top));
        }
    }

    // A drawing-frame file: a circuit holding a frame description.
    private static string FrameFile(string description)
    {
        // The cast picks a constructor overload for the null argument.
        var circ = new GalriVia.FTCircuit((GalriVia._c166_)null);
        // Wraps the description in the element named by _c1eb_._f359b_, with attribute _f3577_ set
        // to _f36ed_. A null description leaves the field null, which yields a plain circuit file.
        circ._f2125_._f25f2_ = description == null ? null : "<" + GalriVia._c1eb_._f359b_ + " " + GalriVia._c1eb_._f3577_ + "=\"" + GalriVia._c1eb_._f36ed_ + "\">"
            + description + "</" + GalriVia._c1eb_._f359b_ + ">";
        // GetTempFileName creates an empty file, which _f389a_ then overwrites with the circuit.
        // The write must return true or the test fails at this point.
        string file = System.IO.Path.GetTempFileName();
        Assert.True(new GalriVia._c1eb_(null)._f389a_(file, circ, null, false, false, false, null));
        return file;
    }

    [Fact]
    public void DrawingFrameEditorSavesTheFrameEntered()
    {
        // An A3 landscape frame with four fixed rows lettered from A.
        string file = FrameFile("<drawing-size width=\"420\" height=\"297\" unit=\"mm\" landscape=\"true\"/>"
            + "<page-division><rows fixed-number=\"4\" numbering-scheme=\"A..Z\" first-item=\"A\"/></page-division>");
        string plain = FrameFile(null);
        try
        {
            // Only the file that holds a frame description counts as editable.
            Assert.True(ValdeVan.EvviVan.DrawingFrame.Controls.DrawingFrameEditor.IsEditable(file));
            Assert.False(ValdeVan.EvviVan.DrawingFrame.Controls.DrawingFrameEditor.IsEditable(plain));
            using (var editor = new ValdeVan.EvviVan.DrawingFrame.Controls.DrawingFrameEditor())
            {
                Assert.True(editor.LoadDrawingFrame(file, true));
                // Changes the first row letter from A to C. The accept button then saves the frame
                // back to the same file.
                Enter(editor, "textBoxRowFirstItem", "C");
                typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(editor.AcceptButton, new object[] { System.EventArgs.Empty });
                Assert.Equal(DialogResult.OK, editor.DialogResult);
                Assert.Equal(file, editor.FileName);
            }
            // Reads the saved file back so the stored frame can be checked, not just the editor's
            // state.
            var saved = new GalriVia._c1eb_(null)._f384a_(file, null);
            var frame = ValdeVan.EvviVan.DrawingFrame.Base.FTDrawingFrame.FromXml(saved._f2125_._f25f2_);
            Assert.Equal("C", frame.PageDividerRowData.FirstItem);
            // The drawing size was not edited and must survive the save unchanged.
            Assert.Equal(420, frame.Drawing.Width);
            // the page division a page takes from the frame circuit follows the entry
            Assert.Equal(new[] { "C", "D", "E", "F" }, saved._f2126_._f25e0_);
        }
        finally { System.IO.File.Delete(file); System.IO.File.Delete(plain); }
    }

    [Fact]
    public void PageDivisionIsDrawnAsOneComponent()
    {
        string xml = "<evvivan2><drawing-size width=\"297\" height=\"210\" unit=\"mm\" landscape=\"false\"/>"
            + "<outer-margin unit=\"mm\" left=\"10\" top=\"10\" right=\"10\" bottom=\"10\"/><inner-margin unit=\"mm\" left=\"5\" top=\"5\" right=\"5\" bottom=\"5\"/>"
            + "<page-division><rows tab-stops=\"10 100 200\" numbering-scheme=\"A..Z\" first-item=\"A\"/>"
            + "<columns tab-stops=\"10 150 287\" numbering-scheme=\"1..99\" first-item=\"1\"/></page-division></evvivan2>";
        // Each tab-stop list has three stops and so two fields: 10–100 and 100–200 for rows,
        // 10–150 and 150–287 for columns.
        string text = new ValdeVan.EvviVan.DrawingFrame.Base.FTDrawingFrame().RenderPageDivision(xml);
        var reader = new GalriVia._c1eb_(null);
        // Loads the rendered text into the reader. The _f384a_ call with no file name then builds
        // the circuit from these bytes.
        reader._f3740_(System.Text.Encoding.UTF8.GetBytes(text));
        var circ = reader._f384a_(null, null);
        Assert.Single(circ.Components);
        // two fields each way, drawn on both sides: 2 x 2 labels and 2 x 1 separators per direction
        Assert.Equal(12, circ.Components[0].GraphProps.Layers[0]._f28a7_.Length);
    }

    [Fact]
    public void EditTableDialogGivesBackTheTableEntered()
    {
        // A 2 x 2 table, so Rows[1].Cells[0] below exists.
        var table = new ValdeVan.EvviVan.Table.Base.Table2D(2, 2);
        using (var dialog = new ValdeVan.EvviVan.Table.Controls.EditTableDialog(new Point(int.MinValue, int.MinValue), table, null, null, "", "", null, null))
        {
            dialog.NumberOfLinesPerPage = 5;
            dialog.DrawingLayer = 3;
            // Takes the grid as the first child of the dialog, so this depends on the dialog's
            // control order.
            var grid = (DataGridView)dialog.Controls[0];
            grid.Rows[1].Cells[0].Value = "Pumpe";
            typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(dialog.AcceptButton, new object[] { System.EventArgs.Empty });
            // The edit appears in dialog.Table while the caller's table keeps an empty cell, so
            // the dialog edits a copy.
            Assert.Equal("Pumpe", dialog.Table.Rows[1].Cells[0].Text);
            Assert.Equal("", table.Rows[1].Cells[0].Text); // the caller's table stays as it was
            Assert.Equal(5, dialog.NumberOfLinesPerPage);
            Assert.Equal(3, dialog.DrawingLayer);
        }
    }

    /// <summary>
    /// The smallest object a flex list accepts: it only wraps the circuit built by Components.
    /// </summary>
    private class ListRoot : ValdeVan.EvviVan.FlexList.Base.IFlexListObject
    {
        public object WrappedObject { get; set; }
    }

    // a circuit of components with the attribute Typ (null: a component without it)
    private static ListRoot Components(params string[] types)
    {
        var circ = new GalriVia.FTCircuit((GalriVia._c166_)null);
        foreach (string type in types)
        {
            var comp = new GalriVia.FTComponent(GalriVia.FTObject.ObjectType.Component);
            // A null type leaves the attribute off, so that component has no Typ value.
            if (type != null) comp.SetAttribute("Typ", type, "");
            circ.Components.Add(comp);
        }
        return new ListRoot { WrappedObject = circ };
    }

    [Fact]
    public void FlexListPropertiesDialogGivesBackTheColumnsAndLayerEntered()
    {
        using (var dialog = new ValdeVan.EvviVan.FlexList.Controls.FlexListPropertiesDialog(new Point(int.MinValue, int.MinValue), null, Components("Pumpe")))
        {
            var columns = (CheckedListBox)dialog.Controls.Find("listColumns", true)[0];
            // IndexOf returns -1 if "Typ" is not offered as a column, and SetItemChecked then
            // throws.
            columns.SetItemChecked(columns.Items.IndexOf("Typ"), true);
            ((ComboBox)dialog.Controls.Find("comboBoxDrawingLayer", true)[0]).SelectedIndex = 2;
            Assert.Equal(new[] { "Typ" }, dialog.ListDefinition.Columns);
            // The test expects combo index 2 to stand for drawing layer 3.
            Assert.Equal(3, dialog.DrawingLayer);
        }
    }

    [Fact]
    public void FlexListDefinitionDialogGivesBackTheNameEntered()
    {
        var definition = new ValdeVan.EvviVan.FlexList.Base.FlexListDefinition();
        // Components() with no arguments wraps a circuit with no components.
        using (var dialog = new ValdeVan.EvviVan.FlexList.Controls.FlexListDefinitionEditingDialog(new Point(int.MinValue, int.MinValue), definition, Components()))
        {
            Enter(dialog, "textBoxName", "Stückliste");
            // The dialog holds the caller's definition itself, so the typed name lands in
            // definition.Name.
            Assert.Same(definition, dialog._f4c82_);
            Assert.Equal("Stückliste", definition.Name);
        }
    }

    [Fact]
    public void FlexListListsComponentsWithAValueSortedByTheSortColumn()
    {
        var definition = new ValdeVan.EvviVan.FlexList.Base.FlexListDefinition();
        definition.Columns.Add("Typ");
        definition.SortColumns.Add("Typ");
        // Three components, one without Typ. The expected rows are a single header "Typ", then
        // Pumpe and Ventil: the component without a value is left out and the rest are sorted by
        // Typ.
        var table = ValdeVan.EvviVan.FlexList.Base.FlexListEvaluator.Evaluate(definition, Components("Ventil", null, "Pumpe"), null).Table;
        Assert.Equal(1, table.GetNumberOfHeaderRows());
        Assert.Equal(new[] { "Typ", "Pumpe", "Ventil" }, table.Rows.ConvertAll(r => r.Cells[0].Text));
    }

    [Fact]
    public void SortCriteriaGridSetsAndDeletesSortColumns()
    {
        var definition = new ValdeVan.EvviVan.FlexList.Base.FlexListDefinition();
        using (var control = new ValdeVan.EvviVan.FlexList.Controls.SortCriteriaControl())
        {
            control._f4c82_ = definition;
            var grid = (SourceGrid.Grid)control.Controls.Find("grid", true)[0];
            // Writing through a CellContext acts like an edit of the first cell. It must add Typ
            // to SortColumns and append one empty row.
            new SourceGrid.CellContext(grid, new SourceGrid.Position(0, 0)).Value = "Typ";
            Assert.Equal(new[] { "Typ" }, definition.SortColumns);
            Assert.Equal(2, grid.Rows.Count); // a new empty row at the end

            // Delete removes a row, but never the last (empty) one
            grid.ActivePosition = new SourceGrid.Position(1, 0);
            // Row 1 is the trailing empty row, so Delete must leave both rows in place.
            KeyDown(grid, Keys.Delete);
            Assert.Equal(2, grid.Rows.Count);
            grid.ActivePosition = new SourceGrid.Position(0, 0);
            // Deleting the filled row removes its sort column, leaving only the empty row.
            KeyDown(grid, Keys.Delete);
            Assert.Empty(definition.SortColumns);
            Assert.Equal(1, grid.Rows.Count);
        }
    }

    private static void KeyDown(Control control, Keys key)
    {
        // Calls the protected OnKeyDown directly, so the grid handles the key with no focus and no
        // message loop. The KeyEventArgs carries no modifier keys.
        typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(control, new object[] { new KeyEventArgs(key) });
    }

    // Example of ParamSliderCtrl (no program uses it): a value typed in sets the parameter.
    [Fact]
    public void ParamSliderSetsTheParameterFromItsText()
    {
        // The test expects 7.5 to be accepted and 12 to be refused as beyond the range.
        var param = new GalriVia._c166_._c167_.FTParameterReal("p", "", 2, 0, 10);
        using (var slider = new ParamSliderCtrl.ParamSliderCtrl())
        {
            GalriVia._c166_._c167_.FTParameterReal changed = null;
            slider.param = param;
            slider.paramChangedCallback = p => changed = p;
            Enter(slider, "param_value_textBox", "7.5");
            // The callback receives the same parameter object, which already holds the new value.
            Assert.Same(param, changed);
            Assert.Equal(7.5, param.GetMoUnitValue());

            // beyond the slider's range the text is refused
            changed = null;
            Enter(slider, "param_value_textBox", "12");
            Assert.Null(changed);
            // Refused text leaves both the callback and the stored value untouched.
            Assert.Equal(7.5, param.GetMoUnitValue());
        }
    }

    // With its settings taken away, the hatching control's browse button still opens the dialog.
    [Fact]
    public void HatchingControlWithoutSettingsOpensTheDialog()
    {
        using (var control = new FTHatchingControl.HatchingControl())
        using (var timer = new Timer { Interval = 100 })
        {
            // Removes the settings before the browse button is pressed.
            control._f448a_ = null;
            // The dialog is modal, so Press does not return while it is open. The Forms timer
            // still ticks in the dialog's message loop. The first tick that finds the dialog stops
            // the timer and sets Cancel, which closes the dialog and lets Press return.
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f is FTHatchingControl.HatchingDialog d) { timer.Stop(); d.DialogResult = DialogResult.Cancel; return; } };
            timer.Start();
            Press(control, "BrowseHatchingSettingsButton");
            // The timer is disabled only if the tick found the dialog. If no dialog opened, Press
            // returns at once with the timer still running, and this fails.
            Assert.False(timer.Enabled);
        }
    }
}
