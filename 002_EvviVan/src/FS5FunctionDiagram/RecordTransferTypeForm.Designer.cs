using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#pragma warning disable IDE1006 // Naming Styles
namespace FS5FunctionDiagram
{
    /// <summary>
    /// Dialog for the format of a text label.
    /// </summary>
    public partial class RecordTransferTypeForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelColor;
        private System.Windows.Forms.Label labelHorizontal;
        private System.Windows.Forms.Label labelVertical;
        private System.Windows.Forms.ComboBox comboBoxHAlign;
        private System.Windows.Forms.ComboBox comboBoxVAlign;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Panel panelColor;
        private System.Windows.Forms.Button buttonColor;
        private System.Windows.Forms.Button buttonFont;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOptions;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label labelUseAsDefault;
        private System.Windows.Forms.CheckBox checkBoxUseAsDefault;
        private System.Windows.Forms.Label labelDoFrame;
        private System.Windows.Forms.CheckBox checkBoxDoFrame;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private System.Windows.Forms.Label labelNegate;
        private System.Windows.Forms.CheckBox checkBoxNegate;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            labelColor = new System.Windows.Forms.Label();
            labelHorizontal = new System.Windows.Forms.Label();
            labelVertical = new System.Windows.Forms.Label();
            comboBoxHAlign = new System.Windows.Forms.ComboBox();
            comboBoxVAlign = new System.Windows.Forms.ComboBox();
            buttonOK = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            buttonHelp = new System.Windows.Forms.Button();
            panelColor = new System.Windows.Forms.Panel();
            buttonColor = new System.Windows.Forms.Button();
            buttonFont = new System.Windows.Forms.Button();
            tableLayoutPanelOptions = new System.Windows.Forms.TableLayoutPanel();
            checkBoxNegate = new System.Windows.Forms.CheckBox();
            labelNegate = new System.Windows.Forms.Label();
            labelUseAsDefault = new System.Windows.Forms.Label();
            checkBoxUseAsDefault = new System.Windows.Forms.CheckBox();
            labelDoFrame = new System.Windows.Forms.Label();
            checkBoxDoFrame = new System.Windows.Forms.CheckBox();
            toolTip = new ToolTip(components);
            tableLayoutPanelButtons = new TableLayoutPanel();
            tableLayoutPanelOptions.SuspendLayout();
            tableLayoutPanelButtons.SuspendLayout();
            SuspendLayout();
            // 
            // labelColor
            // 
            labelColor.Anchor = ((AnchorStyles)((AnchorStyles.Right)));
            labelColor.AutoSize = true;
            labelColor.Location = new Point(80, 46);
            labelColor.Name = "labelColor";
            labelColor.Size = new Size(64, 13);
            labelColor.TabIndex = 1;
            labelColor.Text = "~LabelColor";
            // 
            // labelHorizontal
            // 
            labelHorizontal.Anchor = ((AnchorStyles)((AnchorStyles.Right)));
            labelHorizontal.AutoSize = true;
            labelHorizontal.Location = new Point(5, 106);
            labelHorizontal.Name = "labelHorizontal";
            labelHorizontal.Size = new Size(139, 13);
            labelHorizontal.TabIndex = 6;
            labelHorizontal.Text = "~LabelHorizontalAdjustment";
            // 
            // labelVertical
            // 
            labelVertical.Anchor = ((AnchorStyles)((AnchorStyles.Right)));
            labelVertical.AutoSize = true;
            labelVertical.Location = new Point(17, 139);
            labelVertical.Name = "labelVertical";
            labelVertical.Size = new Size(127, 13);
            labelVertical.TabIndex = 8;
            labelVertical.Text = "~LabelVerticalAdjustment";
            // 
            // comboBoxHAlign
            // 
            comboBoxHAlign.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            tableLayoutPanelOptions.SetColumnSpan(comboBoxHAlign, 2);
            comboBoxHAlign.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxHAlign.FormattingEnabled = true;
            comboBoxHAlign.Items.AddRange(new object[] {
            "~LabelLeft",
            "~LabelCenter",
            "~LabelRight"});
            comboBoxHAlign.Location = new Point(150, 102);
            comboBoxHAlign.Margin = new Padding(3, 6, 3, 6);
            comboBoxHAlign.Name = "comboBoxHAlign";
            comboBoxHAlign.Size = new Size(97, 21);
            comboBoxHAlign.TabIndex = 7;
            // 
            // comboBoxVAlign
            // 
            comboBoxVAlign.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            tableLayoutPanelOptions.SetColumnSpan(comboBoxVAlign, 2);
            comboBoxVAlign.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxVAlign.FormattingEnabled = true;
            comboBoxVAlign.Items.AddRange(new object[] {
            "~LabelTop",
            "~LabelCenter",
            "~LabelBottom"});
            comboBoxVAlign.Location = new Point(150, 135);
            comboBoxVAlign.Margin = new Padding(3, 6, 3, 6);
            comboBoxVAlign.Name = "comboBoxVAlign";
            comboBoxVAlign.Size = new Size(97, 21);
            comboBoxVAlign.TabIndex = 9;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            buttonOK.Location = new Point(10, 11);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "~ButtonOK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(91, 11);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "~ButtonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // buttonHelp
            // 
            buttonHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            buttonHelp.Location = new Point(172, 11);
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Size = new Size(75, 23);
            buttonHelp.TabIndex = 2;
            buttonHelp.Text = "~ButtonHelp";
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += buttonHelp_Click;
            // 
            // panelColor
            // 
            panelColor.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            panelColor.BackColor = Color.White;
            panelColor.BorderStyle = BorderStyle.FixedSingle;
            panelColor.Location = new Point(150, 41);
            panelColor.Margin = new Padding(3, 6, 3, 6);
            panelColor.Name = "panelColor";
            panelColor.Size = new Size(65, 23);
            panelColor.TabIndex = 2;
            // 
            // buttonColor
            // 
            buttonColor.Anchor = ((AnchorStyles)((AnchorStyles.Right)));
            buttonColor.AutoSize = true;
            buttonColor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonColor.Location = new Point(221, 41);
            buttonColor.Name = "buttonColor";
            buttonColor.Size = new Size(26, 23);
            buttonColor.TabIndex = 3;
            buttonColor.Text = "...";
            buttonColor.UseVisualStyleBackColor = true;
            buttonColor.Click += buttonColor_Click;
            // 
            // buttonFont
            // 
            buttonFont.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            buttonFont.AutoSize = true;
            tableLayoutPanelOptions.SetColumnSpan(buttonFont, 2);
            buttonFont.Location = new Point(150, 6);
            buttonFont.Margin = new Padding(3, 6, 3, 6);
            buttonFont.Name = "buttonFont";
            buttonFont.Size = new Size(97, 23);
            buttonFont.TabIndex = 0;
            buttonFont.Text = "~ButtonFont";
            buttonFont.UseVisualStyleBackColor = true;
            buttonFont.Click += buttonFont_Click;
            // 
            // tableLayoutPanelOptions
            // 
            tableLayoutPanelOptions.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            tableLayoutPanelOptions.ColumnCount = 4;
            tableLayoutPanelOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelOptions.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelOptions.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelOptions.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelOptions.Controls.Add(checkBoxNegate, 2, 5);
            tableLayoutPanelOptions.Controls.Add(labelNegate, 1, 5);
            tableLayoutPanelOptions.Controls.Add(buttonFont, 2, 0);
            tableLayoutPanelOptions.Controls.Add(buttonColor, 3, 1);
            tableLayoutPanelOptions.Controls.Add(labelColor, 1, 1);
            tableLayoutPanelOptions.Controls.Add(panelColor, 2, 1);
            tableLayoutPanelOptions.Controls.Add(labelHorizontal, 1, 3);
            tableLayoutPanelOptions.Controls.Add(comboBoxHAlign, 2, 3);
            tableLayoutPanelOptions.Controls.Add(labelVertical, 1, 4);
            tableLayoutPanelOptions.Controls.Add(comboBoxVAlign, 2, 4);
            tableLayoutPanelOptions.Controls.Add(labelUseAsDefault, 1, 6);
            tableLayoutPanelOptions.Controls.Add(checkBoxUseAsDefault, 2, 6);
            tableLayoutPanelOptions.Controls.Add(labelDoFrame, 1, 2);
            tableLayoutPanelOptions.Controls.Add(checkBoxDoFrame, 2, 2);
            tableLayoutPanelOptions.Location = new Point(12, 12);
            tableLayoutPanelOptions.Name = "tableLayoutPanelOptions";
            tableLayoutPanelOptions.RowCount = 8;
            tableLayoutPanelOptions.RowStyles.Add(new RowStyle());
            tableLayoutPanelOptions.RowStyles.Add(new RowStyle());
            tableLayoutPanelOptions.RowStyles.Add(new RowStyle());
            tableLayoutPanelOptions.RowStyles.Add(new RowStyle());
            tableLayoutPanelOptions.RowStyles.Add(new RowStyle());
            tableLayoutPanelOptions.RowStyles.Add(new RowStyle());
            tableLayoutPanelOptions.RowStyles.Add(new RowStyle());
            tableLayoutPanelOptions.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelOptions.Size = new Size(250, 238);
            tableLayoutPanelOptions.TabIndex = 0;
            // 
            // checkBoxNegate
            // 
            checkBoxNegate.Anchor = AnchorStyles.Left;
            checkBoxNegate.AutoSize = true;
            checkBoxNegate.CheckAlign = ContentAlignment.MiddleRight;
            checkBoxNegate.Location = new Point(150, 168);
            checkBoxNegate.Margin = new Padding(3, 6, 3, 6);
            checkBoxNegate.Name = "checkBoxNegate";
            checkBoxNegate.Size = new Size(15, 14);
            checkBoxNegate.TabIndex = 11;
            checkBoxNegate.UseVisualStyleBackColor = true;
            // 
            // labelNegate
            // 
            labelNegate.Anchor = ((AnchorStyles)((AnchorStyles.Right)));
            labelNegate.AutoSize = true;
            labelNegate.Location = new Point(64, 168);
            labelNegate.Name = "labelNegate";
            labelNegate.Size = new Size(80, 13);
            labelNegate.TabIndex = 10;
            labelNegate.Text = "~OptionNegate";
            labelNegate.Click += optionLabelClick;
            // 
            // labelUseAsDefault
            // 
            labelUseAsDefault.Anchor = ((AnchorStyles)((AnchorStyles.Right)));
            labelUseAsDefault.AutoSize = true;
            labelUseAsDefault.Location = new Point(34, 194);
            labelUseAsDefault.Name = "labelUseAsDefault";
            labelUseAsDefault.Size = new Size(110, 13);
            labelUseAsDefault.TabIndex = 12;
            labelUseAsDefault.Text = "~OptionUseAsDefault";
            labelUseAsDefault.Click += optionLabelClick;
            // 
            // checkBoxUseAsDefault
            // 
            checkBoxUseAsDefault.Anchor = AnchorStyles.Left;
            checkBoxUseAsDefault.AutoSize = true;
            checkBoxUseAsDefault.CheckAlign = ContentAlignment.MiddleRight;
            checkBoxUseAsDefault.Location = new Point(150, 194);
            checkBoxUseAsDefault.Margin = new Padding(3, 6, 3, 6);
            checkBoxUseAsDefault.Name = "checkBoxUseAsDefault";
            checkBoxUseAsDefault.Size = new Size(15, 14);
            checkBoxUseAsDefault.TabIndex = 13;
            checkBoxUseAsDefault.UseVisualStyleBackColor = true;
            // 
            // labelDoFrame
            // 
            labelDoFrame.Anchor = ((AnchorStyles)((AnchorStyles.Right)));
            labelDoFrame.AutoSize = true;
            labelDoFrame.Location = new Point(56, 76);
            labelDoFrame.Name = "labelDoFrame";
            labelDoFrame.Size = new Size(88, 13);
            labelDoFrame.TabIndex = 4;
            labelDoFrame.Text = "~OptionDoFrame";
            labelDoFrame.Click += optionLabelClick;
            // 
            // checkBoxDoFrame
            // 
            checkBoxDoFrame.Anchor = AnchorStyles.Left;
            checkBoxDoFrame.AutoSize = true;
            checkBoxDoFrame.CheckAlign = ContentAlignment.MiddleRight;
            checkBoxDoFrame.Location = new Point(150, 76);
            checkBoxDoFrame.Margin = new Padding(3, 6, 3, 6);
            checkBoxDoFrame.Name = "checkBoxDoFrame";
            checkBoxDoFrame.Size = new Size(15, 14);
            checkBoxDoFrame.TabIndex = 5;
            checkBoxDoFrame.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelButtons
            // 
            tableLayoutPanelButtons.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            tableLayoutPanelButtons.ColumnCount = 4;
            tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelButtons.Controls.Add(buttonOK, 1, 1);
            tableLayoutPanelButtons.Controls.Add(buttonCancel, 2, 1);
            tableLayoutPanelButtons.Controls.Add(buttonHelp, 3, 1);
            tableLayoutPanelButtons.Location = new Point(12, 256);
            tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            tableLayoutPanelButtons.RowCount = 2;
            tableLayoutPanelButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelButtons.RowStyles.Add(new RowStyle());
            tableLayoutPanelButtons.Size = new Size(250, 37);
            tableLayoutPanelButtons.TabIndex = 1;
            // 
            // RecordTransferTypeForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new Size(274, 305);
            Controls.Add(tableLayoutPanelButtons);
            Controls.Add(tableLayoutPanelOptions);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RecordTransferTypeForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "~LabelTextFormat";
            tableLayoutPanelOptions.ResumeLayout(false);
            tableLayoutPanelOptions.PerformLayout();
            tableLayoutPanelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
#pragma warning restore IDE1006 // Naming Styles
