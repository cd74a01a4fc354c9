/*
 * Stacks two _ce4_ rows, temperature above pressure, over a reset button that stays hidden until
 * _fcf2_ is set true.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace EvviVan {
    public class _c50_ : UserControl {
        private IContainer components;
        public Button _fcf4_;
        public _ce4_ _fcf5_;
        public _ce4_ _fcf6_;

        public _c50_() {
            InitializeComponent();
            // Hidden by default; only _fcf2_ makes it visible.
            _fcf4_.Visible = false;
        }

        public bool _fcf2_ {
            set => _fcf4_.Visible = value;
        }

        private void HandleLoad(object sender, EventArgs e) {
            // Right-aligns the button with the first row so their right edges match; a row Right
            // of 507 and a width of 96 give a Left of 411.
            _fcf4_.Left = _fcf5_.Right - _fcf4_.Width;
        }


        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            _fcf4_ = new Button();
            _fcf6_ = new _ce4_();
            _fcf5_ = new _ce4_();
            SuspendLayout();
            _fcf4_.Anchor =
                AnchorStyles.Top | AnchorStyles.Right;
            _fcf4_.Location = new Point(411, 80);
            _fcf4_.Name = "_fcf4_";
            _fcf4_.Size = new Size(96, 23);
            _fcf4_.TabIndex = 10;
            _fcf4_.Text = "~ButtonReset";
            _fcf4_.UseVisualStyleBackColor = true;
            _fcf6_.Anchor =
                AnchorStyles.Top | AnchorStyles.Left |
                AnchorStyles.Right;
            _fcf6_.AutoSize = true;
            _fcf6_.Label = "~AtmosphericPressure";
            _fcf6_.Location = new Point(0, 30);
            _fcf6_.Margin = new Padding(0);
            _fcf6_.Name = "_fcf6_";
            _fcf6_.Parameter = null;
            _fcf6_.Size = new Size(507, 24);
            _fcf6_.TabIndex = 1;
            _fcf6_._f1f69_ = true;
            _fcf6_._f1f68_ = true;
            _fcf5_.Anchor =
                AnchorStyles.Top | AnchorStyles.Left |
                AnchorStyles.Right;
            _fcf5_.AutoSize = true;
            _fcf5_.Label = "~AmbientTemperature";
            _fcf5_.Location = new Point(0, 2);
            _fcf5_.Margin = new Padding(0);
            _fcf5_.Name = "_fcf5_";
            _fcf5_.Parameter = null;
            _fcf5_.Size = new Size(507, 24);
            _fcf5_.TabIndex = 0;
            _fcf5_._f1f69_ = true;
            _fcf5_._f1f68_ = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_fcf4_);
            Controls.Add(_fcf6_);
            Controls.Add(_fcf5_);
            Margin = new Padding(0);
            Name = "_c50_";
            Size = new Size(511, 106);
            Load += HandleLoad;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
