using System;
using System.Windows.Forms;

namespace EvviVan{
    public class SoundOptionsControl : UserControl{
        private System.ComponentModel.IContainer components;
        private GroupBox soundGroupBox;
        private CheckBox switchOrContactButton;
        private CheckBox buzzerButton;
        private CheckBox cylinderButton;
        private CheckBox valveButton;
        private CheckBox relayButton;
        public  CheckBox switchOrContactCheckBox;
        public  CheckBox buzzerCheckBox;
        public  CheckBox cylinderCheckBox;
        public  CheckBox valveCheckBox;
        public  CheckBox relayCheckBox;
        public  CheckBox enableSoundCheckBox;

        public SoundOptionsControl(){
            InitializeComponent();
            this.soundGroupBox.Enabled = false;
        }

        void EnableSoundCheckBox_CheckedChanged(object sender, EventArgs e){this.soundGroupBox.Enabled = this.enableSoundCheckBox.Checked;}
        void SoundCheckBox_CheckedChanged(object sender, EventArgs e){
            this.buzzerButton.Checked = this.buzzerCheckBox.Checked;
            this.cylinderButton.Checked = this.cylinderCheckBox.Checked;
            this.relayButton.Checked = this.relayCheckBox.Checked;
            this.switchOrContactButton.Checked = this.switchOrContactCheckBox.Checked;
            this.valveButton.Checked = this.valveCheckBox.Checked;}
        void SoundButton_CheckedChanged(object sender, EventArgs e){
            this.buzzerCheckBox.Checked = this.buzzerButton.Checked;
            this.cylinderCheckBox.Checked = this.cylinderButton.Checked;
            this.relayCheckBox.Checked = this.relayButton.Checked;
            this.switchOrContactCheckBox.Checked = this.switchOrContactButton.Checked;
            this.valveCheckBox.Checked = this.valveButton.Checked;}

        protected override void Dispose(bool disposing){
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);}

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.soundGroupBox = new System.Windows.Forms.GroupBox();
            this.buzzerButton = new System.Windows.Forms.CheckBox();
            this.buzzerCheckBox = new System.Windows.Forms.CheckBox();
            this.cylinderButton = new System.Windows.Forms.CheckBox();
            this.cylinderCheckBox = new System.Windows.Forms.CheckBox();
            this.valveButton = new System.Windows.Forms.CheckBox();
            this.valveCheckBox = new System.Windows.Forms.CheckBox();
            this.relayButton = new System.Windows.Forms.CheckBox();
            this.relayCheckBox = new System.Windows.Forms.CheckBox();
            this.switchOrContactButton = new System.Windows.Forms.CheckBox();
            this.switchOrContactCheckBox = new System.Windows.Forms.CheckBox();
            this.enableSoundCheckBox = new System.Windows.Forms.CheckBox();
            this.soundGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // soundGroupBox
            // 
            this.soundGroupBox.Controls.Add(this.buzzerButton);
            this.soundGroupBox.Controls.Add(this.buzzerCheckBox);
            this.soundGroupBox.Controls.Add(this.cylinderButton);
            this.soundGroupBox.Controls.Add(this.cylinderCheckBox);
            this.soundGroupBox.Controls.Add(this.valveButton);
            this.soundGroupBox.Controls.Add(this.valveCheckBox);
            this.soundGroupBox.Controls.Add(this.relayButton);
            this.soundGroupBox.Controls.Add(this.relayCheckBox);
            this.soundGroupBox.Controls.Add(this.switchOrContactButton);
            this.soundGroupBox.Controls.Add(this.switchOrContactCheckBox);
            this.soundGroupBox.Location = new System.Drawing.Point(3, 26);
            this.soundGroupBox.Name = "soundGroupBox";
            this.soundGroupBox.Size = new System.Drawing.Size(322, 216);
            this.soundGroupBox.TabIndex = 0;
            this.soundGroupBox.TabStop = false;
            // 
            // buzzerButton
            // 
            this.buzzerButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.buzzerButton.AutoSize = true;
            this.buzzerButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buzzerButton.Image = global::EvviVan.Properties.Resources.snd_buz;
            this.buzzerButton.Location = new System.Drawing.Point(6, 175);
            this.buzzerButton.Name = "buzzerButton";
            this.buzzerButton.Size = new System.Drawing.Size(64, 33);
            this.buzzerButton.TabIndex = 10;
            this.buzzerButton.UseVisualStyleBackColor = true;
            this.buzzerButton.CheckedChanged += new System.EventHandler(this.SoundButton_CheckedChanged);
            // 
            // buzzerCheckBox
            // 
            this.buzzerCheckBox.AutoSize = true;
            this.buzzerCheckBox.Location = new System.Drawing.Point(76, 184);
            this.buzzerCheckBox.Name = "buzzerCheckBox";
            this.buzzerCheckBox.Size = new System.Drawing.Size(127, 17);
            this.buzzerCheckBox.TabIndex = 9;
            this.buzzerCheckBox.Text = "~OptionSoundBuzzer";
            this.buzzerCheckBox.UseVisualStyleBackColor = true;
            this.buzzerCheckBox.CheckedChanged += new System.EventHandler(this.SoundCheckBox_CheckedChanged);
            // 
            // cylinderButton
            // 
            this.cylinderButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.cylinderButton.AutoSize = true;
            this.cylinderButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cylinderButton.Image = global::EvviVan.Properties.Resources.snd_cyl;
            this.cylinderButton.Location = new System.Drawing.Point(6, 136);
            this.cylinderButton.Name = "cylinderButton";
            this.cylinderButton.Size = new System.Drawing.Size(64, 33);
            this.cylinderButton.TabIndex = 8;
            this.cylinderButton.UseVisualStyleBackColor = true;
            this.cylinderButton.CheckedChanged += new System.EventHandler(this.SoundButton_CheckedChanged);
            // 
            // cylinderCheckBox
            // 
            this.cylinderCheckBox.AutoSize = true;
            this.cylinderCheckBox.Location = new System.Drawing.Point(76, 145);
            this.cylinderCheckBox.Name = "cylinderCheckBox";
            this.cylinderCheckBox.Size = new System.Drawing.Size(132, 17);
            this.cylinderCheckBox.TabIndex = 7;
            this.cylinderCheckBox.Text = "~OptionSoundCylinder";
            this.cylinderCheckBox.UseVisualStyleBackColor = true;
            this.cylinderCheckBox.CheckedChanged += new System.EventHandler(this.SoundCheckBox_CheckedChanged);
            // 
            // valveButton
            // 
            this.valveButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.valveButton.AutoSize = true;
            this.valveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.valveButton.Image = global::EvviVan.Properties.Resources.snd_val;
            this.valveButton.Location = new System.Drawing.Point(6, 97);
            this.valveButton.Name = "valveButton";
            this.valveButton.Size = new System.Drawing.Size(64, 33);
            this.valveButton.TabIndex = 6;
            this.valveButton.UseVisualStyleBackColor = true;
            this.valveButton.CheckedChanged += new System.EventHandler(this.SoundButton_CheckedChanged);
            // 
            // valveCheckBox
            // 
            this.valveCheckBox.AutoSize = true;
            this.valveCheckBox.Location = new System.Drawing.Point(76, 106);
            this.valveCheckBox.Name = "valveCheckBox";
            this.valveCheckBox.Size = new System.Drawing.Size(122, 17);
            this.valveCheckBox.TabIndex = 5;
            this.valveCheckBox.Text = "~OptionSoundValve";
            this.valveCheckBox.UseVisualStyleBackColor = true;
            this.valveCheckBox.CheckedChanged += new System.EventHandler(this.SoundCheckBox_CheckedChanged);
            // 
            // relayButton
            // 
            this.relayButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.relayButton.AutoSize = true;
            this.relayButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.relayButton.Image = global::EvviVan.Properties.Resources.snd_rel;
            this.relayButton.Location = new System.Drawing.Point(6, 58);
            this.relayButton.Name = "relayButton";
            this.relayButton.Size = new System.Drawing.Size(64, 33);
            this.relayButton.TabIndex = 4;
            this.relayButton.UseVisualStyleBackColor = true;
            this.relayButton.CheckedChanged += new System.EventHandler(this.SoundButton_CheckedChanged);
            // 
            // relayCheckBox
            // 
            this.relayCheckBox.AutoSize = true;
            this.relayCheckBox.Location = new System.Drawing.Point(76, 67);
            this.relayCheckBox.Name = "relayCheckBox";
            this.relayCheckBox.Size = new System.Drawing.Size(122, 17);
            this.relayCheckBox.TabIndex = 3;
            this.relayCheckBox.Text = "~OptionSoundRelay";
            this.relayCheckBox.UseVisualStyleBackColor = true;
            this.relayCheckBox.CheckedChanged += new System.EventHandler(this.SoundCheckBox_CheckedChanged);
            // 
            // switchOrContactButton
            // 
            this.switchOrContactButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.switchOrContactButton.AutoSize = true;
            this.switchOrContactButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.switchOrContactButton.Image = global::EvviVan.Properties.Resources.snd_sw;
            this.switchOrContactButton.Location = new System.Drawing.Point(6, 19);
            this.switchOrContactButton.Name = "switchOrContactButton";
            this.switchOrContactButton.Size = new System.Drawing.Size(64, 33);
            this.switchOrContactButton.TabIndex = 2;
            this.switchOrContactButton.UseVisualStyleBackColor = true;
            this.switchOrContactButton.CheckedChanged += new System.EventHandler(this.SoundButton_CheckedChanged);
            // 
            // switchOrContactCheckBox
            // 
            this.switchOrContactCheckBox.AutoSize = true;
            this.switchOrContactCheckBox.Location = new System.Drawing.Point(76, 28);
            this.switchOrContactCheckBox.Name = "switchOrContactCheckBox";
            this.switchOrContactCheckBox.Size = new System.Drawing.Size(175, 17);
            this.switchOrContactCheckBox.TabIndex = 0;
            this.switchOrContactCheckBox.Text = "~OptionSoundSwitchOrContact";
            this.switchOrContactCheckBox.UseVisualStyleBackColor = true;
            this.switchOrContactCheckBox.CheckedChanged += new System.EventHandler(this.SoundCheckBox_CheckedChanged);
            // 
            // enableSoundCheckBox
            // 
            this.enableSoundCheckBox.AutoSize = true;
            this.enableSoundCheckBox.Location = new System.Drawing.Point(9, 3);
            this.enableSoundCheckBox.Name = "enableSoundCheckBox";
            this.enableSoundCheckBox.Size = new System.Drawing.Size(128, 17);
            this.enableSoundCheckBox.TabIndex = 11;
            this.enableSoundCheckBox.Text = "~OptionEnableSound";
            this.enableSoundCheckBox.UseVisualStyleBackColor = true;
            this.enableSoundCheckBox.CheckedChanged += new System.EventHandler(this.EnableSoundCheckBox_CheckedChanged);
            // 
            // SoundOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.enableSoundCheckBox);
            this.Controls.Add(this.soundGroupBox);
            this.Name = "SoundOptionsControl";
            this.Size = new System.Drawing.Size(325, 252);
            this.soundGroupBox.ResumeLayout(false);
            this.soundGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
