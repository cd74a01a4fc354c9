using System;
using System.Windows.Forms;
using System.Drawing;
using GalriVia;

namespace FS5FunctionDiagram
{
    public partial class FormTextbox : Form
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxText = new System.Windows.Forms.TextBox();
            this.labelEditWidth = new System.Windows.Forms.Label();
            this.labelEditHeight = new System.Windows.Forms.Label();
            this.labelEditColor = new System.Windows.Forms.Label();
            this.labelEditHORZ = new System.Windows.Forms.Label();
            this.labelEditVERT = new System.Windows.Forms.Label();
            this.checkBoxBorder = new System.Windows.Forms.CheckBox();
            this.comboBoxHORZ = new System.Windows.Forms.ComboBox();
            this.comboBoxVERT = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.labelUnitWidth = new System.Windows.Forms.Label();
            this.labelUnitHeight = new System.Windows.Forms.Label();
            this.textBoxWidth = new System.Windows.Forms.TextBox();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
            this.panelColor = new System.Windows.Forms.Panel();
            this.buttonColor = new System.Windows.Forms.Button();
            this.buttonFont = new System.Windows.Forms.Button();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxNegate = new System.Windows.Forms.CheckBox();
            this.labelEditNegate = new System.Windows.Forms.Label();
            this.labelEditBorder = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelSizeFields = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelSizeFields.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxText
            // 
            this.textBoxText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxText.Location = new System.Drawing.Point(12, 12);
            this.textBoxText.Multiline = true;
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxText.Size = new System.Drawing.Size(232, 206);
            this.textBoxText.TabIndex = 0;
            // 
            // labelEditWidth
            // 
            this.labelEditWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEditWidth.AutoSize = true;
            this.labelEditWidth.Location = new System.Drawing.Point(3, 9);
            this.labelEditWidth.Name = "labelEditWidth";
            this.labelEditWidth.Size = new System.Drawing.Size(68, 13);
            this.labelEditWidth.TabIndex = 0;
            this.labelEditWidth.Text = "~LabelWidth";
            // 
            // labelEditHeight
            // 
            this.labelEditHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEditHeight.AutoSize = true;
            this.labelEditHeight.Location = new System.Drawing.Point(3, 41);
            this.labelEditHeight.Name = "labelEditHeight";
            this.labelEditHeight.Size = new System.Drawing.Size(71, 13);
            this.labelEditHeight.TabIndex = 2;
            this.labelEditHeight.Text = "~LabelHeight";
            // 
            // labelEditColor
            // 
            this.labelEditColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelEditColor.AutoSize = true;
            this.labelEditColor.Location = new System.Drawing.Point(78, 55);
            this.labelEditColor.Name = "labelEditColor";
            this.labelEditColor.Size = new System.Drawing.Size(64, 13);
            this.labelEditColor.TabIndex = 1;
            this.labelEditColor.Text = "~LabelColor";
            // 
            // labelEditHORZ
            // 
            this.labelEditHORZ.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelEditHORZ.AutoSize = true;
            this.labelEditHORZ.Location = new System.Drawing.Point(3, 115);
            this.labelEditHORZ.Name = "labelEditHORZ";
            this.labelEditHORZ.Size = new System.Drawing.Size(139, 13);
            this.labelEditHORZ.TabIndex = 6;
            this.labelEditHORZ.Text = "~LabelHorizontalAdjustment";
            // 
            // labelEditVERT
            // 
            this.labelEditVERT.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelEditVERT.AutoSize = true;
            this.labelEditVERT.Location = new System.Drawing.Point(15, 148);
            this.labelEditVERT.Name = "labelEditVERT";
            this.labelEditVERT.Size = new System.Drawing.Size(127, 13);
            this.labelEditVERT.TabIndex = 8;
            this.labelEditVERT.Text = "~LabelVerticalAdjustment";
            // 
            // checkBoxBorder
            // 
            this.checkBoxBorder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxBorder.AutoSize = true;
            this.checkBoxBorder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxBorder.Location = new System.Drawing.Point(148, 85);
            this.checkBoxBorder.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.checkBoxBorder.Name = "checkBoxBorder";
            this.checkBoxBorder.Size = new System.Drawing.Size(15, 14);
            this.checkBoxBorder.TabIndex = 5;
            this.checkBoxBorder.UseVisualStyleBackColor = true;
            // 
            // comboBoxHORZ
            // 
            this.comboBoxHORZ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanelMain.SetColumnSpan(this.comboBoxHORZ, 2);
            this.comboBoxHORZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHORZ.FormattingEnabled = true;
            this.comboBoxHORZ.Items.AddRange(new object[] {
            "~LabelLeft",
            "~LabelCenter",
            "~LabelRight"});
            this.comboBoxHORZ.Location = new System.Drawing.Point(148, 111);
            this.comboBoxHORZ.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.comboBoxHORZ.Name = "comboBoxHORZ";
            this.comboBoxHORZ.Size = new System.Drawing.Size(86, 21);
            this.comboBoxHORZ.TabIndex = 7;
            // 
            // comboBoxVERT
            // 
            this.comboBoxVERT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanelMain.SetColumnSpan(this.comboBoxVERT, 2);
            this.comboBoxVERT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVERT.FormattingEnabled = true;
            this.comboBoxVERT.Items.AddRange(new object[] {
            "~LabelTop",
            "~LabelCenter",
            "~LabelBottom"});
            this.comboBoxVERT.Location = new System.Drawing.Point(148, 144);
            this.comboBoxVERT.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.comboBoxVERT.Name = "comboBoxVERT";
            this.comboBoxVERT.Size = new System.Drawing.Size(86, 21);
            this.comboBoxVERT.TabIndex = 9;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(9, 25);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "~ButtonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(90, 25);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "~ButtonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Location = new System.Drawing.Point(171, 25);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 2;
            this.buttonHelp.Text = "~ButtonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // labelUnitWidth
            // 
            this.labelUnitWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitWidth.AutoSize = true;
            this.labelUnitWidth.Location = new System.Drawing.Point(146, 41);
            this.labelUnitWidth.Name = "labelUnitWidth";
            this.labelUnitWidth.Size = new System.Drawing.Size(23, 13);
            this.labelUnitWidth.TabIndex = 6;
            this.labelUnitWidth.Text = "mm";
            // 
            // labelUnitHeight
            // 
            this.labelUnitHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitHeight.AutoSize = true;
            this.labelUnitHeight.Location = new System.Drawing.Point(146, 9);
            this.labelUnitHeight.Name = "labelUnitHeight";
            this.labelUnitHeight.Size = new System.Drawing.Size(23, 13);
            this.labelUnitHeight.TabIndex = 3;
            this.labelUnitHeight.Text = "mm";
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxWidth.Location = new System.Drawing.Point(80, 6);
            this.textBoxWidth.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.Size = new System.Drawing.Size(60, 20);
            this.textBoxWidth.TabIndex = 1;
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxHeight.Location = new System.Drawing.Point(80, 38);
            this.textBoxHeight.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Size = new System.Drawing.Size(60, 20);
            this.textBoxHeight.TabIndex = 3;
            // 
            // panelColor
            // 
            this.panelColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelColor.BackColor = System.Drawing.Color.White;
            this.panelColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelColor.Location = new System.Drawing.Point(148, 50);
            this.panelColor.Name = "panelColor";
            this.panelColor.Size = new System.Drawing.Size(54, 23);
            this.panelColor.TabIndex = 2;
            // 
            // buttonColor
            // 
            this.buttonColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonColor.AutoSize = true;
            this.buttonColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonColor.Location = new System.Drawing.Point(208, 50);
            this.buttonColor.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.buttonColor.Name = "buttonColor";
            this.buttonColor.Size = new System.Drawing.Size(26, 23);
            this.buttonColor.TabIndex = 3;
            this.buttonColor.Text = "...";
            this.buttonColor.UseVisualStyleBackColor = true;
            this.buttonColor.Click += new System.EventHandler(this.buttonColor_Click);
            // 
            // buttonFont
            // 
            this.buttonFont.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonFont.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.buttonFont, 2);
            this.buttonFont.Location = new System.Drawing.Point(148, 15);
            this.buttonFont.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.buttonFont.Name = "buttonFont";
            this.buttonFont.Size = new System.Drawing.Size(76, 23);
            this.buttonFont.TabIndex = 0;
            this.buttonFont.Text = "~ButtonFont";
            this.buttonFont.UseVisualStyleBackColor = true;
            this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelMain.ColumnCount = 3;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.Controls.Add(this.checkBoxNegate, 1, 6);
            this.tableLayoutPanelMain.Controls.Add(this.labelEditNegate, 0, 6);
            this.tableLayoutPanelMain.Controls.Add(this.buttonFont, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.buttonColor, 2, 2);
            this.tableLayoutPanelMain.Controls.Add(this.labelEditColor, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.panelColor, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.labelEditHORZ, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxHORZ, 1, 4);
            this.tableLayoutPanelMain.Controls.Add(this.labelEditVERT, 0, 5);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxVERT, 1, 5);
            this.tableLayoutPanelMain.Controls.Add(this.checkBoxBorder, 1, 3);
            this.tableLayoutPanelMain.Controls.Add(this.labelEditBorder, 0, 3);
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(255, 12);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 8;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(237, 206);
            this.tableLayoutPanelMain.TabIndex = 1;
            // 
            // checkBoxNegate
            // 
            this.checkBoxNegate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxNegate.AutoSize = true;
            this.checkBoxNegate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxNegate.Location = new System.Drawing.Point(148, 177);
            this.checkBoxNegate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.checkBoxNegate.Name = "checkBoxNegate";
            this.checkBoxNegate.Size = new System.Drawing.Size(15, 14);
            this.checkBoxNegate.TabIndex = 11;
            this.checkBoxNegate.UseVisualStyleBackColor = true;
            // 
            // labelEditNegate
            // 
            this.labelEditNegate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelEditNegate.AutoSize = true;
            this.labelEditNegate.Location = new System.Drawing.Point(62, 177);
            this.labelEditNegate.Name = "labelEditNegate";
            this.labelEditNegate.Size = new System.Drawing.Size(80, 13);
            this.labelEditNegate.TabIndex = 10;
            this.labelEditNegate.Text = "~OptionNegate";
            this.labelEditNegate.Click += new System.EventHandler(this.label_Click);
            // 
            // labelEditBorder
            // 
            this.labelEditBorder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelEditBorder.AutoSize = true;
            this.labelEditBorder.Location = new System.Drawing.Point(54, 85);
            this.labelEditBorder.Name = "labelEditBorder";
            this.labelEditBorder.Size = new System.Drawing.Size(88, 13);
            this.labelEditBorder.TabIndex = 4;
            this.labelEditBorder.Text = "~OptionDoFrame";
            this.labelEditBorder.Click += new System.EventHandler(this.label_Click);
            // 
            // tableLayoutPanelSizeFields
            // 
            this.tableLayoutPanelSizeFields.ColumnCount = 3;
            this.tableLayoutPanelSizeFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSizeFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSizeFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSizeFields.Controls.Add(this.labelEditWidth, 0, 0);
            this.tableLayoutPanelSizeFields.Controls.Add(this.textBoxWidth, 1, 0);
            this.tableLayoutPanelSizeFields.Controls.Add(this.labelUnitWidth, 2, 1);
            this.tableLayoutPanelSizeFields.Controls.Add(this.textBoxHeight, 1, 1);
            this.tableLayoutPanelSizeFields.Controls.Add(this.labelUnitHeight, 2, 0);
            this.tableLayoutPanelSizeFields.Controls.Add(this.labelEditHeight, 0, 1);
            this.tableLayoutPanelSizeFields.Location = new System.Drawing.Point(12, 224);
            this.tableLayoutPanelSizeFields.Name = "tableLayoutPanelSizeFields";
            this.tableLayoutPanelSizeFields.RowCount = 3;
            this.tableLayoutPanelSizeFields.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSizeFields.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSizeFields.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSizeFields.Size = new System.Drawing.Size(232, 71);
            this.tableLayoutPanelSizeFields.TabIndex = 2;
            // 
            // tableLayoutPanelButtons
            // 
            this.tableLayoutPanelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelButtons.ColumnCount = 4;
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelButtons.Controls.Add(this.buttonOK, 1, 1);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonCancel, 2, 1);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonHelp, 3, 1);
            this.tableLayoutPanelButtons.Location = new System.Drawing.Point(243, 283);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            this.tableLayoutPanelButtons.RowCount = 2;
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelButtons.Size = new System.Drawing.Size(249, 51);
            this.tableLayoutPanelButtons.TabIndex = 3;
            // 
            // FormTextbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(504, 346);
            this.Controls.Add(this.tableLayoutPanelButtons);
            this.Controls.Add(this.tableLayoutPanelSizeFields);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Controls.Add(this.textBoxText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTextbox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "~LabelText";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelSizeFields.ResumeLayout(false);
            this.tableLayoutPanelSizeFields.PerformLayout();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxText;
        private System.Windows.Forms.Label labelEditWidth;
        private System.Windows.Forms.Label labelEditHeight;
        private System.Windows.Forms.Label labelEditColor;
        private System.Windows.Forms.Label labelEditHORZ;
        private System.Windows.Forms.Label labelEditVERT;
        private System.Windows.Forms.CheckBox checkBoxBorder;
        private System.Windows.Forms.ComboBox comboBoxHORZ;
        private System.Windows.Forms.ComboBox comboBoxVERT;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Label labelUnitWidth;
        private System.Windows.Forms.Label labelUnitHeight;
        private System.Windows.Forms.TextBox textBoxWidth;
        private System.Windows.Forms.TextBox textBoxHeight;
        private System.Windows.Forms.Panel panelColor;
        private System.Windows.Forms.Button buttonColor;
        private System.Windows.Forms.Button buttonFont;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.CheckBox checkBoxNegate;
        private System.Windows.Forms.Label labelEditNegate;
        private ToolTip toolTip;
        private System.Windows.Forms.Label labelEditBorder;
        private TableLayoutPanel tableLayoutPanelSizeFields;
        private TableLayoutPanel tableLayoutPanelButtons;

    }
}
