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
}
