/*
 * Hosts two UserControlExtractionProfile editors on "extraction" and "retraction" tabs, along with
 * radio buttons, a check box, two read-only text boxes and two _ce4_ fields, all created and laid
 * out in InitializeComponent. GetSelectedProfile reports which editor belongs to the current tab.
 * ShowRetractionTab adds or removes the retraction tab at run time while keeping its page object
 * for reuse.
 */
using System;
using System.Windows.Forms;

namespace EvviVan
{
    public class UserControlInitFluidCylinder : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.RadioButton radioConstantForce;
        public System.Windows.Forms.RadioButton radioForceProfile;
        public System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabExtraction;
        private System.Windows.Forms.TabPage tabRetraction;
        public _ce4_ force;
        public _ce4_ position;
        public UserControlExtractionProfile extractionProfile;
        public UserControlExtractionProfile retractionProfile;
        public System.Windows.Forms.TextBox textBoxPosition;
        public System.Windows.Forms.TextBox textBoxForce;
        public System.Windows.Forms.CheckBox checkForcesEqual;

        public UserControlInitFluidCylinder() => InitializeComponent();

        public UserControlExtractionProfile GetSelectedProfile()
        {
            // Any other selection falls through to retractionProfile, including a null
            // SelectedTab.
            if (tabControl.SelectedTab == tabExtraction) return extractionProfile;
            return retractionProfile;
        }

        public bool ShowRetractionTab
        {
            set
            {
                if (value == true)
                {
                    // The Contains check keeps the page from being added twice, and translation
                    // runs only when the page is actually re-added.
                    if (tabControl.TabPages.Contains(tabRetraction)) return;
                    GalriVia.SharedResources.TranslateControls(tabRetraction);
                    tabControl.TabPages.Add(tabRetraction);
                }
                else
                {
                    // Removing the page leaves it referenced by tabRetraction, so a later true can
                    // add the same page back with its editor intact.
                    if (tabControl.TabPages.Contains(tabRetraction)) tabControl.TabPages.Remove(tabRetraction);
                }
            }
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            radioConstantForce = new RadioButton();
            radioForceProfile = new RadioButton();
            tabControl = new TabControl();
            tabExtraction = new TabPage();
            extractionProfile = new UserControlExtractionProfile();
            tabRetraction = new TabPage();
            retractionProfile = new UserControlExtractionProfile();
            textBoxPosition = new System.Windows.Forms.TextBox();
            textBoxForce = new System.Windows.Forms.TextBox();
            checkForcesEqual = new System.Windows.Forms.CheckBox();
            force = new _ce4_();
            position = new _ce4_();
            tabControl.SuspendLayout();
            tabExtraction.SuspendLayout();
            tabRetraction.SuspendLayout();
            SuspendLayout();
            // 
            // radioConstantForce
            // 
            radioConstantForce.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            radioConstantForce.AutoSize = true;
            radioConstantForce.Location = new System.Drawing.Point(3, 280);
            radioConstantForce.Name = "radioConstantForce";
            radioConstantForce.Size = new System.Drawing.Size(195, 17);
            radioConstantForce.TabIndex = 23;
            radioConstantForce.TabStop = true;
            radioConstantForce.Text = "~OptionApplyCylinderConstantForce";
            radioConstantForce.UseVisualStyleBackColor = true;
            // 
            // radioForceProfile
            // 
            radioForceProfile.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            radioForceProfile.AutoSize = true;
            radioForceProfile.Location = new System.Drawing.Point(153, 280);
            radioForceProfile.Name = "radioForceProfile";
            radioForceProfile.Size = new System.Drawing.Size(182, 17);
            radioForceProfile.TabIndex = 22;
            radioForceProfile.TabStop = true;
            radioForceProfile.Text = "~OptionApplyCylinderForceProfile";
            radioForceProfile.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl.Controls.Add(tabExtraction);
            tabControl.Controls.Add(tabRetraction);
            tabControl.Location = new System.Drawing.Point(3, 3);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(513, 272);
            tabControl.TabIndex = 21;
            // 
            // tabExtraction
            // 
            tabExtraction.BackColor = System.Drawing.SystemColors.Control;
            tabExtraction.Controls.Add(extractionProfile);
            tabExtraction.Location = new System.Drawing.Point(4, 22);
            tabExtraction.Name = "tabExtraction";
            tabExtraction.Padding = new Padding(3);
            tabExtraction.Size = new System.Drawing.Size(505, 246);
            tabExtraction.TabIndex = 0;
            tabExtraction.Text = "~TabCylinderExtraction";
            // 
            // extractionProfile
            // 
            extractionProfile.BackColor = System.Drawing.SystemColors.Control;
            extractionProfile.Dock = DockStyle.Fill;
            extractionProfile.Location = new System.Drawing.Point(3, 3);
            extractionProfile.GridLinesX = 10u;
            extractionProfile.GridLinesY = 10u;
            extractionProfile.Name = "extractionProfile";
            extractionProfile.Size = new System.Drawing.Size(499, 240);
            extractionProfile.TabIndex = 0;
            extractionProfile.ShowGrid = true;
            extractionProfile.PositionDecimals = 0;
            extractionProfile.MaxPosition = 0d;
            extractionProfile.MinPosition = 0d;
            extractionProfile.IsRetraction = false;
            extractionProfile.ForceDecimals = 6;
            extractionProfile.MaxForce = 0d;
            extractionProfile.MinForce = 0d;
            extractionProfile.ReadOnlyProfile = false;
            // 
            // tabRetraction
            // 
            tabRetraction.BackColor = System.Drawing.SystemColors.Control;
            tabRetraction.Controls.Add(retractionProfile);
            tabRetraction.Location = new System.Drawing.Point(4, 22);
            tabRetraction.Name = "tabRetraction";
            tabRetraction.Padding = new Padding(3);
            tabRetraction.Size = new System.Drawing.Size(505, 246);
            tabRetraction.TabIndex = 1;
            tabRetraction.Text = "~TabCylinderRetraction";
            // 
            // retractionProfile
            // 
            retractionProfile.BackColor = System.Drawing.SystemColors.Control;
            retractionProfile.Dock = DockStyle.Fill;
            retractionProfile.Location = new System.Drawing.Point(3, 3);
            retractionProfile.GridLinesX = 10u;
            retractionProfile.GridLinesY = 10u;
            retractionProfile.Name = "retractionProfile";
            retractionProfile.Size = new System.Drawing.Size(499, 240);
            retractionProfile.TabIndex = 1;
            retractionProfile.ShowGrid = true;
            retractionProfile.PositionDecimals = 0;
            retractionProfile.MaxPosition = 0d;
            retractionProfile.MinPosition = 0d;
            retractionProfile.IsRetraction = true;
            retractionProfile.ForceDecimals = 0;
            retractionProfile.MaxForce = 0d;
            retractionProfile.MinForce = 0d;
            retractionProfile.ReadOnlyProfile = false;
            // 
            // textBoxPosition
            // 
            textBoxPosition.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            textBoxPosition.Location = new System.Drawing.Point(433, 302);
            textBoxPosition.Name = "textBoxPosition";
            textBoxPosition.ReadOnly = true;
            textBoxPosition.Size = new System.Drawing.Size(83, 20);
            textBoxPosition.TabIndex = 24;
            // 
            // textBoxForce
            // 
            textBoxForce.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            textBoxForce.Location = new System.Drawing.Point(433, 328);
            textBoxForce.Name = "textBoxForce";
            textBoxForce.ReadOnly = true;
            textBoxForce.Size = new System.Drawing.Size(83, 20);
            textBoxForce.TabIndex = 25;
            // 
            // checkForcesEqual
            // 
            checkForcesEqual.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            checkForcesEqual.AutoSize = true;
            checkForcesEqual.Location = new System.Drawing.Point(310, 281);
            checkForcesEqual.Name = "checkForcesEqual";
            checkForcesEqual.Size = new System.Drawing.Size(283, 17);
            checkForcesEqual.TabIndex = 26;
            checkForcesEqual.Text = "~OptionCylinderExtractionForceEqualsRetractionForce";
            checkForcesEqual.UseVisualStyleBackColor = true;
            // 
            // force
            // 
            force.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            force.Label = "~PhysicalForce";
            force.Location = new System.Drawing.Point(7, 328);
            force.Margin = new Padding(0);
            force.Name = "force";
            force.Parameter = null;
            force.Size = new System.Drawing.Size(423, 21);
            force.TabIndex = 20;
            force._f1f68_ = true;
            force._f1f69_ = true;
            // 
            // position
            // 
            position.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            position.Label = "~PhysicalPosition";
            position.Location = new System.Drawing.Point(7, 302);
            position.Margin = new Padding(0);
            position.Name = "position";
            position.Parameter = null;
            position.Size = new System.Drawing.Size(423, 21);
            position.TabIndex = 19;
            position._f1f68_ = true;
            position._f1f69_ = true;
            // 
            // UserControlInitFluidCylinder
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(radioForceProfile);
            Controls.Add(checkForcesEqual);
            Controls.Add(textBoxForce);
            Controls.Add(textBoxPosition);
            Controls.Add(radioConstantForce);
            Controls.Add(tabControl);
            Controls.Add(force);
            Controls.Add(position);
            Name = "UserControlInitFluidCylinder";
            Size = new System.Drawing.Size(519, 351);
            tabControl.ResumeLayout(false);
            tabExtraction.ResumeLayout(false);
            tabRetraction.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
