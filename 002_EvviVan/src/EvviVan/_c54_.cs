/*
 * Shows a dialog for editing the parameters of one failure entry from a knowledge base. The
 * constructor names a scratch component after the entry and resolves its class from the knowledge
 * base. On load, the entry's parameter set is placed on that component and drawn as a property
 * control inside the panel. The ValueChanged and UnitChanged handlers only flag and reformat what
 * the user types; they never write to the parameters. The OK click writes the edits through
 * ApplyValues, copies the parameter set back to the entry and then sets the component's Parameter
 * to null.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace EvviVan {
    public partial class _c54_ : Form {
        private IContainer components = null;
        private GalriVia._c166_ knowledgeBase;
        private GalriVia._c15a_._c15b_._c15c_._c15d_ failure;
        /// <summary>
        /// Scratch holder for the entry's parameter set while the dialog is open; it lives from
        /// Dialog_Load until the OK click.
        /// </summary>
        private GalriVia.FTComponent component = new GalriVia.FTComponent(GalriVia.FTObject.ObjectType.Component);
        public Button _f29_;
        public Button ButtonCancel;
        public Button ButtonOK;
        public _c54_(GalriVia._c166_ kb, GalriVia._c15a_._c15b_._c15c_._c15d_ failureEntry) {
            InitializeComponent();
            failure = failureEntry;
            GalriVia.SharedResources.TranslateControls(this);
            GalriVia.SharedResources.ReplaceHelpButton(this, _f29_, OnHelpButtonClicked);
            knowledgeBase = kb;
            // MoName must be set before _f2e07_ runs, because that call receives this component to
            // resolve mo_class.
            component._f2633_.MoName = failureEntry._f1239_;
            mo_class = knowledgeBase._f2e07_(component);
            // Example: Designation "Pump" with Description "stuck" gives the title "Pump [stuck]".
            // A null or empty description leaves only the designation.
            Text = failureEntry.Designation;
            if (!String.IsNullOrEmpty(failureEntry.Description))
                Text += " [" + failureEntry.Description + "]";
        }
        /// <summary>
        /// Marks the event cancelled and opens this dialog's help topic instead.
        /// </summary>
        private void OnHelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e) {
            e.Cancel = true; buttonHelp_Click(sender, new EventArgs());
        }
        FS5PropertyControlManual._c99_ propertyControl;
        Panel panelProperties;
        GalriVia._c166_._c167_ mo_class;
        private void Dialog_Load(object sender, EventArgs e) {
            try {
                // The failure's parameter set is attached here rather than in the constructor. The
                // OK click copies it back and detaches it.
                component._f2633_.Parameter = failure._f3924_;
                // A null string leaves the panel empty and propertyControl null, so the OK click
                // then writes nothing back.
                string full = component._f2680_(mo_class, 1, true);
                if (full != null) {
                    propertyControl = new FS5PropertyControlManual._c99_();
                    propertyControl.SuspendLayout();
                    propertyControl.Dock = DockStyle.Fill;
                    // Entries are laid out while layout is suspended, using the panel's current
                    // client size.
                    propertyControl._fc51_(full, new Size(panelProperties.ClientRectangle.Size.Width, panelProperties.ClientRectangle.Size.Height));
                    propertyControl.ResumeLayout();
                    propertyControl.ValueChanged += PropertyControl_ValueChanged;
                    propertyControl.UnitChanged += PropertyControl_UnitChanged;
                    panelProperties.Controls.Add(propertyControl);
                }
            } catch { }
        }
        /// <summary>
        /// The en-US format fixes '.' as the decimal separator. Each parser first turns ',' into
        /// '.', so "3,5" and "3.5" both read as 3.5, while "1,000.5" becomes "1.000.5" and fails to
        /// parse.
        /// </summary>
        private static System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
        private void buttonHelp_Click(object sender, EventArgs e) => GalriVia.SharedResources.OpenHelp(this, "dlg-failure-configuration");
        /// <summary>
        /// Walks every entry of the property control and writes it to the component parameter with
        /// the same Ident. Entries with no matching parameter are skipped.
        /// </summary>
        private void ApplyValues(GalriVia.FTComponent comp, FS5PropertyControlManual._c99_ dyn_prop_tab) {
            foreach (FS5PropertyControlManual._c3e_ entry in dyn_prop_tab) {
                GalriVia._c166_._c167_._c194_ parameter = comp._f2633_._f9bb_(entry.Ident);
                if (parameter != null)
                    if (parameter is GalriVia._c166_._c167_.FTParameterReal) {
                        double r;
                        if (Double.TryParse(entry.Value.Replace(",", "."), System.Globalization.NumberStyles.Float, numberFormat, out r)) {
                            // An out-of-range or unparsable real keeps the parameter's old value
                            // and only switches its unit. IgnoreValueRange skips the range check.
                            if (GalriVia.SharedResources.IgnoreValueRange || (r >= parameter.GetMinValue(entry.Unit) && r <= parameter.GetMaxValue(entry.Unit)))
                                parameter.SetValue(r, entry.Unit);
                            else parameter.unit.SetUnit(entry.Unit);
                        } else parameter.unit.SetUnit(entry.Unit);
                    } else if (parameter is GalriVia._c166_._c167_.FTParameterInt) {
                        int i;
                        if (Int32.TryParse(entry.Value, out i)) {
                            // Entries shown as a combo box, or with layout style 0, bypass the
                            // min/max check.
                            if (i >= parameter.GetMinValue(entry.Unit) && i <= parameter.GetMaxValue(entry.Unit) || entry.LayoutStyle == FS5PropertyControlManual.LayoutStyle.ComboBox || entry.LayoutStyle == 0)
                                parameter.SetValue(i, entry.Unit);
                            else parameter.unit.SetUnit(entry.Unit);
                        } else parameter.unit.SetUnit(entry.Unit);
                    } else if (parameter is GalriVia._c166_._c167_._c19a_) {
                        {
                            int r;
                            // The integer 1 gives true and any other integer gives false.
                            // Otherwise "True" or "false" text is tried. Anything else leaves the
                            // value unchanged.
                            if (Int32.TryParse(entry.Value, out r)) parameter.SetValue(r == 1); else {
                                bool j;
                                if (Boolean.TryParse(entry.Value, out j)) parameter.SetValue(j);
                            }
                        }
                    } else if (parameter is GalriVia._c166_._c167_._c199_) {
                        // For GrafcetPLC components, a parameter named "LabelX1" copies its text
                        // into _f9d4_ of the parameter named "x1", if that parameter exists.
                        if (comp._f2633_.MoName.StartsWith("ET.PLC.GrafcetPLC") && parameter.name.StartsWith("Label")) {
                            string targetName = parameter.name.Substring("Label".Length).ToLower();
                            GalriVia._c166_._c167_._c194_ target = comp._f2633_._f9bb_(targetName);
                            if (target != null) target._f9d4_ = entry.Value;
                        }
                        // Text parameters are stored as entered, with no range or format check.
                        parameter.SetValue(entry.Value);
                    }
            }
        }
        /// <summary>
        /// Reconverts the shown value when the user picks another unit. It parses the value and
        /// refreshes the MinMax text for unit _fc8c_. It then sets a clone to the value in unit
        /// _fc8d_ and shows that clone's value read back in _fc8c_.
        /// </summary>
        private void PropertyControl_UnitChanged(object sender, FS5PropertyControlManual._c44_ e) {
            try {
                FS5PropertyControlManual._c3e_ entry = propertyControl._fc65_(e.Ident);
                if (entry != null) {
                    GalriVia._c166_._c167_._c194_ parameter = component._f2633_._f9bb_(e.Ident);
                    double r;
                    if (parameter != null && parameter is GalriVia._c166_._c167_.FTParameterReal && Double.TryParse(e._fc8e_.Replace(",", "."), System.Globalization.NumberStyles.Float, numberFormat, out r)) {
                        entry.MinMax = parameter.GetMinMaxString(e._fc8c_, 3);
                        GalriVia._c166_._c167_.FTParameterReal x = (GalriVia._c166_._c167_.FTParameterReal)parameter;
                        // The conversion runs on a clone so the real parameter keeps its stored
                        // value until OK is pressed.
                        GalriVia._c166_._c167_.FTParameterReal y = (GalriVia._c166_._c167_.FTParameterReal)x.Clone();
                        y.SetValue(r, e._fc8d_);
                        entry.Value = string.Format(numberFormat, "{0:G}", y.GetValue(e._fc8c_));
                        propertyControl._fc69_(entry);
                    }
                }
            } catch {
            }
        }
        /// <summary>
        /// Validates each edit and sets the entry's _fc74_ flag, then refreshes that entry. Each
        /// accepted case returns early; every rejected case falls through to the code at the end.
        /// </summary>
        private void PropertyControl_ValueChanged(object sender, FS5PropertyControlManual._c43_ e) {
            try {
                FS5PropertyControlManual._c3e_ param = propertyControl._fc65_(e.Ident);
                GalriVia._c166_._c167_._c194_ param_bt = component._f2633_._f9bb_(e.Ident);
                if (param_bt != null) {
                    if (param_bt is GalriVia._c166_._c167_.FTParameterReal) {
                        double r;
                        if (Double.TryParse(e.NewValue.Replace(",", "."), System.Globalization.NumberStyles.Float, numberFormat, out r)) {
                            GalriVia._c166_._c167_.FTParameterReal fTParameterReal = (GalriVia._c166_._c167_.FTParameterReal)param_bt;
                            // The range is checked in the entry's current unit. Only a valid real
                            // also clears _f2d84_ on the parameter and _f1c8f_ on the entry.
                            if (r >= fTParameterReal.GetMinValue(param.Unit) && r <= fTParameterReal.GetMaxValue(param.Unit)) {
                                param._fc74_ = true;
                                param_bt._f2d84_ = false;
                                param._f1c8f_ = false;
                                propertyControl._fc69_(param);
                                return;
                            }
                        }
                    } else if (param_bt is GalriVia._c166_._c167_._c199_) {
                        param._fc74_ = true;
                        propertyControl._fc69_(param);
                        return;
                    } else if (param_bt is GalriVia._c166_._c167_.FTParameterInt) {
                        bool ok = false;
                        if (param.LayoutStyle == FS5PropertyControlManual.LayoutStyle.ComboBox || param.LayoutStyle == 0)
                            ok = true;
                        else {
                            int r;
                            // This check compares against the parameter's raw min and max fields,
                            // not the unit-based limits that ApplyValues uses.
                            if (Int32.TryParse(e.NewValue, out r) && r >= ((GalriVia._c166_._c167_.FTParameterInt)param_bt).min && r <= ((GalriVia._c166_._c167_.FTParameterInt)param_bt).max)
                                ok = true;
                        }
                        if (ok) {
                            param._fc74_ = true;
                            propertyControl._fc69_(param);
                            return;
                        }
                    }
                }
                // Reached for unparsable or out-of-range values and for unknown parameters. A null
                // entry throws here, and the catch swallows it.
                param._fc74_ = false;
                propertyControl._fc69_(param);
            } catch { }
        }
    }
}
