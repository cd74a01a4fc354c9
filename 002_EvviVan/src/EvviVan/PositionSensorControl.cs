/*
 * Places a _c34_ control above a labelled combo box and a check box, and keeps the check box
 * ticked whenever the combo box holds text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalriVia;

namespace EvviVan
{
  public class _c2e_ : UserControl
  {
    private System.ComponentModel.IContainer components = null;
    public _c34_ _fbb7_;
    public System.Windows.Forms.Label label1;
    public System.Windows.Forms.ComboBox _fbb8_;
    public System.Windows.Forms.CheckBox _fad4_;

    public _c2e_()
    {
      InitializeComponent();
    }

    private void SensorComboBox_SelectedIndexChanged(Object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Typed or selected text ticks _fad4_, and empty text clears it; the user can still change it
    /// afterwards.
    /// </summary>
    private void SensorComboBox_TextChanged(Object sender, EventArgs e)
    {
      if (!String.IsNullOrEmpty(_fbb8_.Text))
        _fad4_.Checked = true;
      else
        _fad4_.Checked = false;
    }
    
    private void PositionSensorControl_Load(Object sender, EventArgs e)
    {
      // Matches _fbb7_ to this control's width once, on load.
      _fbb7_.Width = Width;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.label1 = new System.Windows.Forms.Label();
      this._fbb8_ = new System.Windows.Forms.ComboBox();
      this._fbb7_ = new _c34_();
      this._fad4_ = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(3, 302);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(84, 13);
      this.label1.TabIndex = 1;
      this.label1.Text = "~PositionSensor";
      // 
      // _fbb8_
      // 
      this._fbb8_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._fbb8_.FormattingEnabled = true;
      this._fbb8_.Location = new System.Drawing.Point(127, 299);
      this._fbb8_.Name = "_fbb8_";
      this._fbb8_.Size = new System.Drawing.Size(208, 21);
      this._fbb8_.TabIndex = 2;
      this._fbb8_.SelectedIndexChanged += new System.EventHandler(this.SensorComboBox_SelectedIndexChanged);
      this._fbb8_.TextChanged += new System.EventHandler(this.SensorComboBox_TextChanged);
      // 
      // _fbb7_
      // 
      this._fbb7_.Location = new System.Drawing.Point(3, 3);
      this._fbb7_.Name = "_fbb7_";
      this._fbb7_.Size = new System.Drawing.Size(520, 290);
      this._fbb7_.TabIndex = 0;
      // 
      // _fad4_
      // 
      this._fad4_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._fad4_.AutoSize = true;
      this._fad4_.Location = new System.Drawing.Point(341, 301);
      this._fad4_.Name = "_fad4_";
      this._fad4_.Size = new System.Drawing.Size(81, 17);
      this._fad4_.TabIndex = 3;
      this._fad4_.Text = "~DoDisplay";
      this._fad4_.UseVisualStyleBackColor = true;
      // 
      // _c2e_
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._fad4_);
      this.Controls.Add(this._fbb8_);
      this.Controls.Add(this.label1);
      this.Controls.Add(this._fbb7_);
      this.Name = "_c2e_";
      this.Size = new System.Drawing.Size(526, 327);
      this.Load += new System.EventHandler(this.PositionSensorControl_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
