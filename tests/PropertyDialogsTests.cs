/*
 * Drives the object properties dialog (_c22_) and the circuit properties dialog (_cdf_) by setting
 * their private controls through reflection and raising OK's Click. It then checks what reached
 * the FTComponent or FTCircuit. It also calls ApplyPageSettings and the PageDivisionData label
 * helpers directly.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using EvviVan;
using GalriVia;
using Xunit;

// What the circuit properties dialog (_cdf_) writes through GalriVia when OK is pressed: the
// sheet size, found again as a paper format when the dialog opens next, and the page division
// labels of its count modes (list index 0 numbers, 1 capital letters, 2 small letters). And the
// dialogs themselves as the main window opens them (_c86_.OpenObjectWindows.cs, _c86_.PropertyDialogsAndClosing.cs), on a main window
// that was not loaded (the licence check runs in its Load), its options made as _c86_.ViewsToolbarsAndDefaults.cs does.
public class PropertyDialogsTests
{
    /// <summary>
    /// Reads an instance field, public or not, declared on the owner's runtime type. Private fields
    /// of a base class are not found, and a wrong name makes GetField return null, so GetValue
    /// throws NullReferenceException.
    /// </summary>
    private static object Field(object owner, string name)
    {
        return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>
    /// Calls the protected Button.OnClick so the Click handlers run on a dialog that was never
    /// shown, where PerformClick would do nothing because the button cannot be selected.
    /// </summary>
    private static void Click(object button)
    {
        typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
    }

    [Fact]
    public void ObjectPropertiesOkWritesTheDesignation()
    {
        var circ = new FTCircuit((_c166_)null);
        var comp = new FTComponent(FTObject.ObjectType.Component);
        circ.Components.Add(comp);
        using (var dialog = new _c22_(circ, comp.ID, null, null, MainProgramWindowsTests.MainWindow(), null, null, _c22_._f82d_._e48_, null))
        {
            // _f72_ fills the controls for the component with that ID. It must succeed, or the OK
            // press would have nothing to write back.
            Assert.True(dialog._f72_());
            ((TextBox)Field(dialog, "textBoxObjectID")).Text = "1V1";
            Click(Field(dialog, "ButtonOK"));
        }
        Assert.Equal("1V1", comp.designation);
    }

    [Fact]
    public void ObjectPropertiesPartNumberRowFillsThePartNumberNotTheDesignation()
    {
        var circ = new FTCircuit((_c166_)null);
        var comp = new FTComponent(FTObject.ObjectType.Component);
        comp.designation = "1V1";
        comp.SetAttribute(FTConst._f2f74_, "P1", "");
        circ.Components.Add(comp);
        using (var dialog = new _c22_(circ, comp.ID, null, null, MainProgramWindowsTests.MainWindow(), null, null, _c22_._f82d_._e48_, null))
        {
            Assert.True(dialog._f72_());
            var grid = (DataGridView)Field(dialog, "DatagridViewUserdefined");
            // The part number row is found by the key in its first cell's Tag rather than by its
            // position in the grid.
            foreach (DataGridViewRow row in grid.Rows)
                if ((row.Cells[0].Tag as string) == FTConst._f2f74_)
                    row.Cells[1].Value = "P2";
            // Editing the grid cell updates the part number text box at once, before OK is
            // pressed.
            Assert.Equal("P2", ((TextBox)Field(dialog, "textBoxRefNumber")).Text);
            Click(Field(dialog, "ButtonOK"));
        }
        Assert.Equal("1V1", comp.designation);
        Assert.Equal("P2", comp.DKI.part_nr);
    }

    [Fact]
    public void ObjectPropertiesOfARemovedComponentAreNotFilled()
    {
        var circ = new FTCircuit((_c166_)null);
        var comp = new FTComponent(FTObject.ObjectType.Component);
        circ.Components.Add(comp);
        using (var dialog = new _c22_(circ, comp.ID, null, null, MainProgramWindowsTests.MainWindow(), null, null, _c22_._f82d_._e48_, null))
        {
            // The component leaves the circuit after the dialog is made but before it is filled,
            // so the lookup by ID finds nothing and _f72_ reports false.
            circ.Components.Remove(comp);
            Assert.False(dialog._f72_());
        }
    }

    [Fact]
    public void CircuitPropertiesOkWritesTheDescription()
    {
        var circ = new FTCircuit((_c166_)null);
        using (var dialog = new _cdf_(circ, null, null, null, MainProgramWindowsTests.MainWindow(), _cdf_._f82d_._e75_, null, null, null, null))
        {
            ((TextBox)Field(dialog, "_fa7_")).Text = "Press line";
            Click(Field(dialog, "ButtonOK"));
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }
        Assert.Equal("Press line", circ.description);
    }

    // A3 chosen together with one row more: the row borders span the new sheet's height (A3
    // landscape: 297 mm, in quarter millimetres), not the old A4's 210 mm.
    [Fact]
    public void PageDividerRowsSpanThePaperFormatChosenWithThem()
    {
        var circ = new FTCircuit((_c166_)null);
        using (var dialog = new _cdf_(circ, null, null, null, MainProgramWindowsTests.MainWindow(), _cdf_._f82d_._e75_, null, null, null, null))
        {
            ((ComboBox)Field(dialog, "_ff7b_")).SelectedIndex = 2;
            ((NumericUpDown)Field(dialog, "_f1b02_")).Value = circ._f2126_._f25e0_.Length + 1;
            Click(Field(dialog, "ButtonOK"));
        }
        // The last entry of _f25df_ is the bottom border, 297 × 4 = 1188, compared to six decimal
        // places.
        Assert.Equal(297 * 4, circ._f2126_._f25df_[circ._f2126_._f25df_.Length - 1], 6);
    }

    [Fact]
    public void SheetSizeIsFoundAgainAsPaperFormat()
    {
        var circ = new FTCircuit((_c166_)null);
        circ._f1ba5_._f140f_ = 8.5;
        circ._f1ba5_._f2618_ = 11.0;
        circ._f1ba5_.unit = FTUnitLength.Unit_in;
        circ.ApplyPageSettings();

        // The 8.5 × 11 inches applied through ApplyPageSettings come back in _f261d_ and _f261f_.
        // _f261c_ holds 215.9, which is 8.5 × 25.4, the width in millimetres.
        Assert.True(FTCompare._f2c54_(circ._f1ba5_._f261d_, 8.5) && FTCompare._f2c54_(circ._f1ba5_._f261f_, 11));
        Assert.True(FTCompare._f2c54_(circ._f1ba5_._f261c_, 215.9));
    }

    [Fact]
    public void PageDivisionLabelsKeepTheirCountMode()
    {
        string[] numbers = PageDivisionData.MakeEnumStrings(3, "1", PageDivisionData.DividerCountMode._ea6_, false, false);
        string[] small = PageDivisionData.MakeEnumStrings(2, "a", PageDivisionData.DividerCountMode._ea8_, false, false);

        Assert.Equal(new[] { "1", "2", "3" }, numbers);
        // _f1af8_ gets the count mode back from the labels alone: digits give _ea6_, small letters
        // _ea8_.
        Assert.Equal(PageDivisionData.DividerCountMode._ea6_, PageDivisionData._f1af8_(numbers));
        Assert.Equal(PageDivisionData.DividerCountMode._ea8_, PageDivisionData._f1af8_(small));
    }

    [Fact]
    public void DescendingLabelsSkipIAndO()
    {
        string[] labels = PageDivisionData.MakeEnumStrings(3, "H", PageDivisionData.DividerCountMode._ea7_, true, true);

        Assert.Equal(new[] { "K", "J", "H" }, labels);
    }
}
