using System;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;
using static GalriVia._c166_._c167_;

namespace EvviVan
{
    /// <summary>
    /// Debug pop-up (Shift-click with the debug menu on) that sets a component's animation
    /// parameters ("PIC_...") by hand: one slider per parameter over its slider range.
    /// </summary>
    public class AniTestPopUpDlg : Form
    {
        /// <summary>
        /// Slider resolution. Each parameter's range is split into 1000 steps, so one step is a
        /// thousandth of max minus min.
        /// </summary>
        private const int SliderSteps = 1000;
        private readonly _c86_ _owner;
        private readonly _c1d4_._c1da_ _recalc;
        private readonly FTCircuit circ;
        private readonly Point _location;

        public AniTestPopUpDlg(string title, _c86_ parent_wnd, _c1d4_._c1da_ recalc, FTCircuit ref_circ, FTParameterReal[] pics, Point location)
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

            TableLayoutPanel rows = new TableLayoutPanel { ColumnCount = 3, AutoSize = true, Padding = new Padding(6) };
            foreach (FTParameterReal par in pics)
            {
                // Each row's handler closes over its own p, min, max, bar and value label, so
                // moving one slider never touches another row.
                FTParameterReal p = par;
                double min = p.GetSliderMoUnitMinValue(), max = p.GetSliderMoUnitMaxValue();
                Label value = new Label { Text = p.GetValue(null).ToString("G5"), AutoSize = true, Anchor = AnchorStyles.Left };
                TrackBar bar = new TrackBar { Minimum = 0, Maximum = SliderSteps, TickFrequency = SliderSteps / 10, Width = 200 };
                // Places the bar at the current value, rounded and clamped to 0..1000. For
                // example, min 0, max 10 and value 2.5 give 250. When max is not above min, the
                // bar stays at 0 and nothing is divided by zero.
                if (max > min) bar.Value = Math.Max(0, Math.Min(SliderSteps, (int)Math.Round((p.GetValue(null) - min) / (max - min) * SliderSteps)));
                bar.ValueChanged += (s, e) =>
                {
                    // This is the inverse of the mapping above: bar 250 with min 0 and max 10
                    // gives 2.5. The circuit is recalculated through the owner only when SetValue
                    // returns true.
                    double v = min + (max - min) * bar.Value / SliderSteps;
                    value.Text = v.ToString("G5");
                    if (p.SetValue(v, null)) _owner._f1670_(circ, null, _recalc);
                };
                rows.Controls.Add(new Label { Text = p.name, AutoSize = true, Anchor = AnchorStyles.Left });
                rows.Controls.Add(bar);
                rows.Controls.Add(value);
            }
            Controls.Add(rows);
            // Losing activation closes the pop-up.
            Deactivate += (s, e) => Close();
            // The position is set on Load, after AutoSize has fixed Width. The dialog is centred
            // on location.X and placed 32 px below location.Y.
            Load += (s, e) => Location = new Point(_location.X - Width / 2, _location.Y + 32);
        }
    }
}
