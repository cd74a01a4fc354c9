using System.Collections.Generic;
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
}
