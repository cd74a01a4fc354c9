/*
 * Shows a fixed dialog of six buttons, each naming one kind of list, table, diagram or map to
 * draw. Clicking a button sets its matching public flag, sets the result to OK and closes the
 * form, so the caller reads the flags after ShowDialog returns. Cancel and Escape close with
 * Cancel and set no flag. The help button and the title-bar help request both open the same help
 * topic.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvviVan
{
    public class DrawListOrTableDialog : Form
    {
        /// <summary>
        /// Only this flag's own button handler sets it to true, and that handler also closes the
        /// dialog with OK. After one showing at most one flag is true, and closing through Cancel
        /// or Escape leaves them all false.
        /// </summary>
        public bool DrawPartsList;
        public bool DrawTerminalAssignmentDiagram;
        public bool DrawElectricCableMap;
        public bool DrawElectricCableList;
        public bool DrawPneumaticTubeList;
        public bool DrawElectricWiringList;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonTerminalAssignmentDiagram;
        private System.Windows.Forms.Button buttonElectricCableMap;
        private System.Windows.Forms.Button buttonElectricCableList;
        private System.Windows.Forms.Button buttonCancel;
        public System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonPartsList;
        private System.Windows.Forms.Button buttonPneumaticTubeList;
        private System.Windows.Forms.Button buttonElectricWiringList;

        public DrawListOrTableDialog()
        {
            this.InitializeComponent();
            // This must run after InitializeComponent because it works on the controls created
            // there. The help button is rerouted so that a title-bar help request runs
            // Form_HelpButtonClicked.
            GalriVia.SharedResources.TranslateControls(this);
            GalriVia.SharedResources.ReplaceHelpButton(this, this.buttonHelp, new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked));
            // Removes any trailing periods from the title, so "Draw..." becomes "Draw".
            this.Text = this.Text.TrimEnd(".".ToCharArray());
        }

        private void buttonPartsList_Click(object sender, System.EventArgs e)
        {
            this.DrawPartsList = true;
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void buttonTerminalAssignmentDiagram_Click(object sender, System.EventArgs e)
        {
            this.DrawTerminalAssignmentDiagram = true;
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void buttonElectricCableMap_Click(object sender, System.EventArgs e)
        {
            this.DrawElectricCableMap = true;
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void buttonElectricCableList_Click(object sender, System.EventArgs e)
        {
            this.DrawElectricCableList = true;
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void buttonElectricWiringList_Click(object sender, System.EventArgs e)
        {
            this.DrawElectricWiringList = true;
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void buttonPneumaticTubeList_Click(object sender, System.EventArgs e)
        {
            this.DrawPneumaticTubeList = true;
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            GalriVia.SharedResources.OpenHelp(this, "dlg-draw-list-or-table");
        }

        private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the event stops the default help handling; the topic the Help button
            // opens is shown instead.
            e.Cancel = true;
            this.buttonHelp_Click(sender, new System.EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonTerminalAssignmentDiagram = new System.Windows.Forms.Button();
            this.buttonElectricCableMap = new System.Windows.Forms.Button();
            this.buttonElectricCableList = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonPartsList = new System.Windows.Forms.Button();
            this.buttonPneumaticTubeList = new System.Windows.Forms.Button();
            this.buttonElectricWiringList = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonTerminalAssignmentDiagram
            // 
            this.buttonTerminalAssignmentDiagram.Location = new System.Drawing.Point(12, 41);
            this.buttonTerminalAssignmentDiagram.Name = "buttonTerminalAssignmentDiagram";
            this.buttonTerminalAssignmentDiagram.Size = new System.Drawing.Size(263, 23);
            this.buttonTerminalAssignmentDiagram.TabIndex = 1;
            this.buttonTerminalAssignmentDiagram.Text = "~MenuItemDrawTerminalAssignmentDiagram";
            this.buttonTerminalAssignmentDiagram.UseVisualStyleBackColor = true;
            this.buttonTerminalAssignmentDiagram.Click += new System.EventHandler(this.buttonTerminalAssignmentDiagram_Click);
            // 
            // buttonElectricCableMap
            // 
            this.buttonElectricCableMap.Location = new System.Drawing.Point(12, 70);
            this.buttonElectricCableMap.Name = "buttonElectricCableMap";
            this.buttonElectricCableMap.Size = new System.Drawing.Size(263, 23);
            this.buttonElectricCableMap.TabIndex = 2;
            this.buttonElectricCableMap.Text = "~MenuItemDrawElectricCableMap";
            this.buttonElectricCableMap.UseVisualStyleBackColor = true;
            this.buttonElectricCableMap.Click += new System.EventHandler(this.buttonElectricCableMap_Click);
            // 
            // buttonElectricCableList
            // 
            this.buttonElectricCableList.Location = new System.Drawing.Point(12, 99);
            this.buttonElectricCableList.Name = "buttonElectricCableList";
            this.buttonElectricCableList.Size = new System.Drawing.Size(263, 23);
            this.buttonElectricCableList.TabIndex = 3;
            this.buttonElectricCableList.Text = "~MenuItemDrawElectricCableList";
            this.buttonElectricCableList.UseVisualStyleBackColor = true;
            this.buttonElectricCableList.Click += new System.EventHandler(this.buttonElectricCableList_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(119, 206);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "~ButtonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonHelp.Location = new System.Drawing.Point(200, 206);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 7;
            this.buttonHelp.Text = "~ButtonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonPartsList
            // 
            this.buttonPartsList.Location = new System.Drawing.Point(12, 12);
            this.buttonPartsList.Name = "buttonPartsList";
            this.buttonPartsList.Size = new System.Drawing.Size(263, 23);
            this.buttonPartsList.TabIndex = 0;
            this.buttonPartsList.Text = "~MenuItemDrawPartsList";
            this.buttonPartsList.UseVisualStyleBackColor = true;
            this.buttonPartsList.Click += new System.EventHandler(this.buttonPartsList_Click);
            // 
            // buttonPneumaticTubeList
            // 
            this.buttonPneumaticTubeList.Location = new System.Drawing.Point(12, 157);
            this.buttonPneumaticTubeList.Name = "buttonPneumaticTubeList";
            this.buttonPneumaticTubeList.Size = new System.Drawing.Size(263, 23);
            this.buttonPneumaticTubeList.TabIndex = 5;
            this.buttonPneumaticTubeList.Text = "~MenuItemDrawPneumaticTubeList";
            this.buttonPneumaticTubeList.UseVisualStyleBackColor = true;
            this.buttonPneumaticTubeList.Click += new System.EventHandler(this.buttonPneumaticTubeList_Click);
            // 
            // buttonElectricWiringList
            // 
            this.buttonElectricWiringList.Location = new System.Drawing.Point(12, 128);
            this.buttonElectricWiringList.Name = "buttonElectricWiringList";
            this.buttonElectricWiringList.Size = new System.Drawing.Size(263, 23);
            this.buttonElectricWiringList.TabIndex = 4;
            this.buttonElectricWiringList.Text = "~MenuItemDrawElectricWiringList";
            this.buttonElectricWiringList.UseVisualStyleBackColor = true;
            this.buttonElectricWiringList.Click += new System.EventHandler(this.buttonElectricWiringList_Click);
            // 
            // DrawListOrTableDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(287, 241);
            this.Controls.Add(this.buttonElectricWiringList);
            this.Controls.Add(this.buttonPneumaticTubeList);
            this.Controls.Add(this.buttonPartsList);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonElectricCableList);
            this.Controls.Add(this.buttonElectricCableMap);
            this.Controls.Add(this.buttonTerminalAssignmentDiagram);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DrawListOrTableDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~MenuItemDrawListOrTable";
            this.ResumeLayout(false);
        }
    }
}
