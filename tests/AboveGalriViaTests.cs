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
    private static void Enter(Control owner, string name, string text)
    {
        owner.Controls.Find(name, true)[0].Text = text;
    }

    [Fact]
    public void TransitionEditorGivesBackWhatWasEntered()
    {
        using (var page = new TransitionUserControl())
        {
            int previews = 0;
            page.PreviewUpdateRequired += (s, e) => previews++;
            Enter(page, "nameTextBox", "T1");
            Enter(page, "connectionMarkingComboBox", "X3");
            Enter(page, "textBoxFormula", "X1 * NOT B2");
            Enter(page, "descriptionTextBox", "part arrived");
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
            window.setData(null, "3", "X1", "2", false, "~TimeDelay");
            Assert.Equal("3s/X1/2s", window.Expression);
            window.EndDelay = "";
            Assert.Equal("3s/X1", window.Expression);
        }
    }

    [Fact]
    public void TimeRestrictionClearsTheEndDelayAndNegates()
    {
        using (var window = new GrafcetTimeDependentConditionWindow())
        {
            window.setData(null, "5", "B1", "4", true, "");
            Assert.Equal("", window.EndDelay);
            Assert.Equal("NOT(5s/B1)", window.Expression);
        }
    }

    [Fact]
    public void NaturalComparerOrdersNumbersByValue()
    {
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
            editor._f3a06_ = new[] { 0.5, 1.0, 2.0 };
            editor._f3a05_ = w => reported = w;
            editor.ValueChanged += (s, e) => changes++;
            editor.thickness = 1.0;
            Assert.Equal(0, changes);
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
        typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(owner.Controls.Find(name, true)[0], new object[] { System.EventArgs.Empty });
    }

    [Fact]
    public void ReferenceFormatControlGivesBackTheFormatAndResets()
    {
        using (var control = new RefCtrl._c22c_())
        {
            control._f3ad2_("[-%PG%/][%CL%]", true);
            Assert.Equal("[-%PG%/][%CL%]", control._f3add_());
            Assert.True(control._f3ce2_());

            Press(control, "ff_ResetButton");
            Assert.Equal("", control._f3add_());
            Assert.Equal(GalriVia.FTConst._f2fb6_, control._f3ce2_());
        }
    }

    [Fact]
    public void DesignationFormatControlGivesBackTheFormatsAndResets()
    {
        using (var control = new DsgnCtrl._c212_())
        {
            control._f3ad6_(new GalriVia.DesignationFormat("[%IN%-][%CM%]", "[=%LC%]", "[%CN%]", true, false, false, true));
            Assert.Equal("[%IN%-][%CM%]", control._f3ade_());
            Assert.Equal("[=%LC%]", control._f3adf_());
            Assert.Equal("[%CN%]", control._f3ae0_());
            Assert.True(control._f3ad9_);

            // Reset takes the shown (fluidics) tab and every check box back to the defaults.
            Press(control, "resetButton");
            Assert.Equal("", control._f3ade_());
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
            dialog.settings = settings;
            Enter(dialog, "textAngle", "30");
            Enter(dialog, "textSpacing", "8");
            Assert.Same(settings, dialog.settings);
            Assert.Equal(30, settings.Angle);
            Assert.Equal(8, settings._f2e82_);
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
            page.Initialize(null, "S1", "", Steps.Initial);
            Enter(page, "tbName", "S7");
            Enter(page, "tbDialogName", "G2");
            ((RadioButton)page.Controls.Find("rbEnclosing", true)[0]).Checked = true;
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
        string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "parts-db.xml");
        var data = new System.Data.DataSet("parts");
        var table = data.Tables.Add("part");
        table.Columns.Add("ident");
        table.Rows.Add("1V1");
        table.Rows.Add("2V1");
        data.WriteXml(file);
        try
        {
            var bases = new ManageDataBase._c8b_(null, null, null, null, null, null);
            using (var manager = new ManageDataBase._c98_(null, bases, null, null, null, null, null, null, false, null, file,
                "", "", null, false, null, false, false, false, Point.Empty, Size.Empty))
            {
                Assert.Equal(file, manager.FileName);
                Assert.Equal(2, manager.DataBase.Tables[0].Rows.Count);
                Assert.Contains(file, bases._f11e7_);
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
        table._f1917_ = new Dictionary<string, string> { { "~Valve", "Ventil" }, { "~Pump", "Pumpe" } };
        using (var dialog = new FTSearchListCtrl._c289_(table, "pum", null))
        {
            // OK is the dialog's accept button
            typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(dialog.AcceptButton, new object[] { System.EventArgs.Empty });
            Assert.Equal("Pumpe", dialog.str);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }
    }

    [Fact]
    public void InsertTableDialogBuildsTheTableEntered()
    {
        using (var dialog = new ValdeVan.EvviVan.Table.Controls.InsertTableDialog(new Point(int.MinValue, int.MinValue)))
        {
            Enter(dialog, "numberOfRows", "3");
            dialog.NumberOfColumns = 5;
            dialog.DefaultColumnWidth = 40;
            dialog.DefaultRowHeight = -1; // ignored: the height stays at its default

            var table = dialog.CreateTable();
            Assert.Equal(3, table.Rows.Count);
            Assert.Equal(5, table.Columns.Count);
            Assert.All(table.Columns, c => Assert.Equal(40, c.Width));
            Assert.All(table.Rows, r => Assert.Equal(20, r.Height));
            Assert.All(table.Cells, c => Assert.Equal(ValdeVan.EvviVan.Table.Base.CellBorder.Default, c.Borders.Top));
        }
    }

    // Example of ParamSliderCtrl (no program uses it): a value typed in sets the parameter.
    [Fact]
    public void ParamSliderSetsTheParameterFromItsText()
    {
        var param = new GalriVia._c166_._c167_.FTParameterReal("p", "", 2, 0, 10);
        using (var slider = new ParamSliderCtrl.ParamSliderCtrl())
        {
            GalriVia._c166_._c167_.FTParameterReal changed = null;
            slider.param = param;
            slider.paramChangedCallback = p => changed = p;
            Enter(slider, "param_value_textBox", "7.5");
            Assert.Same(param, changed);
            Assert.Equal(7.5, param.GetMoUnitValue());

            // beyond the slider's range the text is refused
            changed = null;
            Enter(slider, "param_value_textBox", "12");
            Assert.Null(changed);
            Assert.Equal(7.5, param.GetMoUnitValue());
        }
    }
}
