/*
 * Shows the demo restrictions as read-only, scrollable text in a fixed, top-most dialog whose OK
 * button is also the accept button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalriVia;

namespace EvviVan
{
  public class DemoRestrictionsForm : Form
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.TextBox restrictionsTextBox;

    public DemoRestrictionsForm()
    {
      InitializeComponent();

      // Update translations
      SharedResources.TranslateControls(this);
      // This runs after translation so it works on the translated text; "A*B" becomes "A", a line
      // break, then " *B".
      restrictionsTextBox.Text = restrictionsTextBox.Text.Replace("*", Environment.NewLine + " *");
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.okButton = new System.Windows.Forms.Button();
      this.restrictionsTextBox = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // okButton
      // 
      this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton.Location = new System.Drawing.Point(421, 235);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(75, 23);
      this.okButton.TabIndex = 0;
      this.okButton.Text = "~ButtonOK";
      this.okButton.UseVisualStyleBackColor = true;
      // 
      // restrictionsTextBox
      // 
      this.restrictionsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.restrictionsTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.restrictionsTextBox.Location = new System.Drawing.Point(12, 12);
      this.restrictionsTextBox.Multiline = true;
      this.restrictionsTextBox.Name = "restrictionsTextBox";
      this.restrictionsTextBox.ReadOnly = true;
      this.restrictionsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.restrictionsTextBox.ShortcutsEnabled = false;
      this.restrictionsTextBox.Size = new System.Drawing.Size(484, 217);
      this.restrictionsTextBox.TabIndex = 1;
      this.restrictionsTextBox.Text = "~DemoRestrictionsList";
      // 
      // DemoRestrictionsForm
      // 
      this.AcceptButton = this.okButton;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(508, 270);
      this.Controls.Add(this.restrictionsTextBox);
      this.Controls.Add(this.okButton);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DemoRestrictionsForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "FluidSIM 5 Demo";
      this.TopMost = true;
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
