using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalriVia;

namespace EvviVan
{
  /// <summary>
  /// Wraps a position editor with a sensor selector and a display check box.
  /// </summary>
  public class PositionSensorControl : UserControl
  {
    private System.ComponentModel.IContainer components = null;
    public _c34_ PositionEditor;
    public System.Windows.Forms.Label label1;
    public System.Windows.Forms.ComboBox SensorComboBox;
    public System.Windows.Forms.CheckBox DisplayCheckBox;

    public PositionSensorControl()
    {
      InitializeComponent();
    }

    private void SensorComboBox_SelectedIndexChanged(Object sender, EventArgs e)
    {
    }

    private void SensorComboBox_TextChanged(Object sender, EventArgs e)
    {
      // The display box follows the sensor text: any text checks it, empty text unchecks it.
      if (!String.IsNullOrEmpty(SensorComboBox.Text))
        DisplayCheckBox.Checked = true;
      else
        DisplayCheckBox.Checked = false;
    }
    
    private void PositionSensorControl_Load(Object sender, EventArgs e)
    {
      // Matches the editor's width to this control, since the editor has no anchoring.
      PositionEditor.Width = Width;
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
      this.SensorComboBox = new System.Windows.Forms.ComboBox();
      this.PositionEditor = new _c34_();
      this.DisplayCheckBox = new System.Windows.Forms.CheckBox();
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
      // SensorComboBox
      // 
      this.SensorComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.SensorComboBox.FormattingEnabled = true;
      this.SensorComboBox.Location = new System.Drawing.Point(127, 299);
      this.SensorComboBox.Name = "SensorComboBox";
      this.SensorComboBox.Size = new System.Drawing.Size(208, 21);
      this.SensorComboBox.TabIndex = 2;
      this.SensorComboBox.SelectedIndexChanged += new System.EventHandler(this.SensorComboBox_SelectedIndexChanged);
      this.SensorComboBox.TextChanged += new System.EventHandler(this.SensorComboBox_TextChanged);
      // 
      // PositionEditor
      // 
      this.PositionEditor.Location = new System.Drawing.Point(3, 3);
      this.PositionEditor.Name = "PositionEditor";
      this.PositionEditor.Size = new System.Drawing.Size(520, 290);
      this.PositionEditor.TabIndex = 0;
      // 
      // DisplayCheckBox
      // 
      this.DisplayCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.DisplayCheckBox.AutoSize = true;
      this.DisplayCheckBox.Location = new System.Drawing.Point(341, 301);
      this.DisplayCheckBox.Name = "DisplayCheckBox";
      this.DisplayCheckBox.Size = new System.Drawing.Size(81, 17);
      this.DisplayCheckBox.TabIndex = 3;
      this.DisplayCheckBox.Text = "~DoDisplay";
      this.DisplayCheckBox.UseVisualStyleBackColor = true;
      // 
      // PositionSensorControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.DisplayCheckBox);
      this.Controls.Add(this.SensorComboBox);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.PositionEditor);
      this.Name = "PositionSensorControl";
      this.Size = new System.Drawing.Size(526, 327);
      this.Load += new System.EventHandler(this.PositionSensorControl_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
