using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvviVan
{
  public class SignalColorCtrl : UserControl
  {
    private IContainer components;
    public LineCtrls._c200_ colorCombo;
    public Label label;

    public SignalColorCtrl()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// The picker is anchored top-right, so resizing keeps it 8 px from the right edge (249 - 100 -
    /// 141).
    /// </summary>
    private void InitializeComponent()
    {
      this.colorCombo = new LineCtrls._c200_();
      this.label = new Label();
      this.SuspendLayout();
      this.colorCombo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.colorCombo.color = Color.Black;
      this.colorCombo.Location = new Point(100, 3);
      this.colorCombo.Name = nameof (colorCombo);
      this.colorCombo.Size = new Size(141, 21);
      this.colorCombo.TabIndex = 0;
      this.label.AutoSize = true;
      this.label.Location = new Point(3, 9);
      this.label.Name = nameof (label);
      this.label.Size = new Size(93, 13);
      this.label.TabIndex = 1;
      this.label.Text = "~LabelSignalColor";
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.label);
      this.Controls.Add((Control) this.colorCombo);
      this.Name = nameof (SignalColorCtrl);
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
