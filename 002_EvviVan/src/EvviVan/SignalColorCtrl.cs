/*
 * Builds a WinForms control with a caption label on the left and a black LineCtrls._c200_ on the
 * right, anchored top-right so it follows the right edge.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvviVan
{
  public class _c1e_ : UserControl
  {
    private IContainer components;
    public LineCtrls._c200_ _f642_;
    public Label label;

    public _c1e_()
    {
      // Layout is suspended while the children are set up, then run once.
      this.InitializeComponent();
    }

    private void InitializeComponent()
    {
      this._f642_ = new LineCtrls._c200_();
      this.label = new Label();
      this.SuspendLayout();
      this._f642_.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this._f642_.color = Color.Black;
      this._f642_.Location = new Point(100, 3);
      this._f642_.Name = nameof (_f642_);
      this._f642_.Size = new Size(141, 21);
      this._f642_.TabIndex = 0;
      this.label.AutoSize = true;
      this.label.Location = new Point(3, 9);
      this.label.Name = nameof (label);
      this.label.Size = new Size(93, 13);
      this.label.TabIndex = 1;
      this.label.Text = "~LabelSignalColor";
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.label);
      this.Controls.Add((Control) this._f642_);
      this.Name = nameof (_c1e_);
      this.Size = new Size(249, 28);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }
  }
}
