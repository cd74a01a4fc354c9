/*
 * Builds a small auto-sized tool window with one captioned editor per parameter, choosing a
 * slider, a radio group or a drop-down from each entry's style. Every editor's change handler goes
 * through Apply, which sets the parameter and, when SetValue returns true, asks the owning window
 * to recalculate the circuit using the stored callback. The window places itself below the given
 * point on load and closes as soon as it loses focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;
using static GalriVia._c166_._c167_;

namespace EvviVan
{
    /// <summary>
    /// Pop-up shown during simulation for a component's labelled parameters: a slider for each
    /// real parameter, radio buttons or a drop-down for each parameter with named values. Every
    /// change goes to the parameter and the main window recalculates the circuit.
    /// </summary>
    public class _cdc_ : Form
    {
        /// <summary>
        /// Resolution of each slider: positions 0 to 1000 map linearly onto the parameter's slider
        /// range.
        /// </summary>
        private const int SliderSteps = 1000;
        private readonly _c86_ _owner;
        private readonly _c1d4_._c1da_ _recalc;
        private readonly FTCircuit circ;
        private readonly Point _location;

        public _cdc_(string title, _c86_ parent_wnd, _c1d4_._c1da_ recalc, FTCircuit ref_circ, _c198_[] parameters, Point location)
        {
            _owner = parent_wnd;
            _recalc = recalc;
            circ = ref_circ;
            _location = location;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            FlowLayoutPanel rows = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false, Padding = new Padding(6) };
            foreach (_c198_ p in parameters)
            {
                rows.Controls.Add(new Label { Text = SharedResources.TransProg(p.param.name), AutoSize = true });
                if (p.style == _c198_.Style.Slider) rows.Controls.Add(Slider((FTParameterReal)p.param));
                else if (p.style == _c198_.Style.RadioButton) rows.Controls.Add(Radios(p));
                else rows.Controls.Add(Combo(p));
            }
            Controls.Add(rows);
            // Clicking anywhere outside the pop-up dismisses it.
            Deactivate += (s, e) => Close();
            // Positioning waits for Load so that the auto-sized Width is known: the window is
            // centred horizontally on the point and placed 32 pixels below it, which relies on the
            // manual start position set above.
            Load += (s, e) => Location = new Point(_location.X - Width / 2, _location.Y + 32);
        }

        private Control Slider(FTParameterReal par)
        {
            double min = par.GetSliderMoUnitMinValue(), max = par.GetSliderMoUnitMaxValue();
            TrackBar bar = new TrackBar { Minimum = 0, Maximum = SliderSteps, TickFrequency = SliderSteps / 10, Width = 240 };
            // Maps the current value to a position clamped to 0..1000; for example, with min 0,
            // max 10 and value 2.5 the bar starts at 250. If max is not above min, the bar stays
            // at 0.
            if (max > min) bar.Value = Math.Max(0, Math.Min(SliderSteps, (int)Math.Round((par.GetValue(null) - min) / (max - min) * SliderSteps)));
            bar.ValueChanged += (s, e) => Apply(par, min + (max - min) * bar.Value / SliderSteps);
            return bar;
        }

        private Control Radios(_c198_ p)
        {
            FlowLayoutPanel box = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
            // Rounding lets a real value such as 1.9999 match the named value 2.
            int current = (int)Math.Round(p.param.GetValue(null));
            for (int i = 0; i < p.range.Length; i++)
            {
                int value = p.range[i];
                RadioButton rb = new RadioButton { Text = SharedResources.TransProg(p.names[i]), AutoSize = true, Checked = value == current };
                // CheckedChanged also fires on the button losing its check; only the newly checked
                // button applies its value.
                rb.CheckedChanged += (s, e) => { if (rb.Checked) Apply(p.param, value); };
                box.Controls.Add(rb);
            }
            return box;
        }

        private Control Combo(_c198_ p)
        {
            ComboBox cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 240 };
            int current = (int)Math.Round(p.param.GetValue(null));
            for (int i = 0; i < p.range.Length; i++)
            {
                cb.Items.Add(SharedResources.TransProg(p.names[i]));
                // If no named value matches, nothing is selected. The handler is attached after
                // this loop, so filling the list applies no value.
                if (p.range[i] == current) cb.SelectedIndex = i;
            }
            cb.SelectedIndexChanged += (s, e) => { if (cb.SelectedIndex >= 0) Apply(p.param, p.range[cb.SelectedIndex]); };
            return cb;
        }

        private void Apply(_c194_ par, double value)
        {
            if (par.SetValue(value, null)) _owner._f1670_(circ, null, _recalc);
        }
    }
}
