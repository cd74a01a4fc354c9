using System;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Unit setup (MenuItemSetupUnits_Click): picks the length unit; OK returns it in UnitSystem.
    /// </summary>
    public class SetupUnitSystem : Form
    {
        private ComboBox comboBoxUnit = new ComboBox();

        /// <summary>
        /// Starts as the unit passed in and only OK can change it, so Cancel hands back the
        /// original unit.
        /// </summary>
        public FTUnitLength UnitSystem;

        public SetupUnitSystem(string title, FTUnitLength unit)
        {
            Text = title;
            UnitSystem = unit;
            comboBoxUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            // Lists every FTUnitLength value in enum order. A new enum member shows up here
            // without further code.
            foreach (FTUnitLength u in Enum.GetValues(typeof(FTUnitLength)))
                comboBoxUnit.Items.Add(u);
            comboBoxUnit.SelectedItem = unit;
            comboBoxUnit.Dock = DockStyle.Top;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            Controls.Add(comboBoxUnit);
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when the given unit was not among the listed values. UnitSystem
            // then keeps that unit.
            if (comboBoxUnit.SelectedItem != null) UnitSystem = (FTUnitLength)comboBoxUnit.SelectedItem;
        }
    }
}
