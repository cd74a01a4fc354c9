using System;
using System.Windows.Forms;

namespace EvviVan{
    public class _cd1_ : UserControl{
        private System.ComponentModel.IContainer components;
        private GroupBox soundGroupBox;
        private CheckBox switchOrContactButton;
        private CheckBox buzzerButton;
        private CheckBox cylinderButton;
        private CheckBox valveButton;
        private CheckBox relayButton;
        public  CheckBox _f1dcb_;
        public  CheckBox _f1dcc_;
        public  CheckBox _f1dcd_;
        public  CheckBox _f1dce_;
        public  CheckBox _f1dcf_;
        public  CheckBox _f1dd0_;

        public _cd1_(){
            InitializeComponent();
            this.soundGroupBox.Enabled = false;
        }

        void EnableSoundCheckBox_CheckedChanged(object sender, EventArgs e){this.soundGroupBox.Enabled = this._f1dd0_.Checked;}
        void SoundCheckBox_CheckedChanged(object sender, EventArgs e){
            this.buzzerButton.Checked = this._f1dcc_.Checked;
            this.cylinderButton.Checked = this._f1dcd_.Checked;
            this.relayButton.Checked = this._f1dcf_.Checked;
            this.switchOrContactButton.Checked = this._f1dcb_.Checked;
            this.valveButton.Checked = this._f1dce_.Checked;}
        void SoundButton_CheckedChanged(object sender, EventArgs e){
            this._f1dcc_.Checked = this.buzzerButton.Checked;
            this._f1dcd_.Checked = this.cylinderButton.Checked;
            this._f1dcf_.Checked = this.relayButton.Checked;
            this._f1dcb_.Checked = this.switchOrContactButton.Checked;
            this._f1dce_.Checked = this.valveButton.Checked;}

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
            this._f1dcc_ = new System.Windows.Forms.CheckBox();
            this.cylinderButton = new System.Windows.Forms.CheckBox();
            this._f1dcd_ = new System.Windows.Forms.CheckBox();
            this.valveButton = new System.Windows.Forms.CheckBox();
            this._f1dce_ = new System.Windows.Forms.CheckBox();
            this.relayButton = new System.Windows.Forms.CheckBox();
            this._f1dcf_ = new System.Windows.Forms.CheckBox();
            this.switchOrContactButton = new System.Windows.Forms.CheckBox();
            this._f1dcb_ = new System.Windows.Forms.CheckBox();
            this._f1dd0_ = new System.Windows.Forms.CheckBox();
            this.soundGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // soundGroupBox
            // 
            this.soundGroupBox.Controls.Add(this.buzzerButton);
            this.soundGroupBox.Controls.Add(this._f1dcc_);
            this.soundGroupBox.Controls.Add(this.cylinderButton);
            this.soundGroupBox.Controls.Add(this._f1dcd_);
            this.soundGroupBox.Controls.Add(this.valveButton);
            this.soundGroupBox.Controls.Add(this._f1dce_);
            this.soundGroupBox.Controls.Add(this.relayButton);
            this.soundGroupBox.Controls.Add(this._f1dcf_);
            this.soundGroupBox.Controls.Add(this.switchOrContactButton);
            this.soundGroupBox.Controls.Add(this._f1dcb_);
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
            // _f1dcc_
            // 
            this._f1dcc_.AutoSize = true;
            this._f1dcc_.Location = new System.Drawing.Point(76, 184);
            this._f1dcc_.Name = "_f1dcc_";
            this._f1dcc_.Size = new System.Drawing.Size(127, 17);
            this._f1dcc_.TabIndex = 9;
            this._f1dcc_.Text = "~OptionSoundBuzzer";
            this._f1dcc_.UseVisualStyleBackColor = true;
            this._f1dcc_.CheckedChanged += new System.EventHandler(this.SoundCheckBox_CheckedChanged);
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
            // _f1dcd_
            // 
            this._f1dcd_.AutoSize = true;
            this._f1dcd_.Location = new System.Drawing.Point(76, 145);
            this._f1dcd_.Name = "_f1dcd_";
            this._f1dcd_.Size = new System.Drawing.Size(132, 17);
            this._f1dcd_.TabIndex = 7;
            this._f1dcd_.Text = "~OptionSoundCylinder";
            this._f1dcd_.UseVisualStyleBackColor = true;
            this._f1dcd_.CheckedChanged += new System.EventHandler(this.SoundCheckBox_CheckedChanged);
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
            // _f1dce_
            // 
            this._f1dce_.AutoSize = true;
            this._f1dce_.Location = new System.Drawing.Point(76, 106);
            this._f1dce_.Name = "_f1dce_";
            this._f1dce_.Size = new System.Drawing.Size(122, 17);
            this._f1dce_.TabIndex = 5;
            this._f1dce_.Text = "~OptionSoundValve";
            this._f1dce_.UseVisualStyleBackColor = true;
            this._f1dce_.CheckedChanged += new System.EventHandler(this.SoundCheckBox_CheckedChanged);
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
            // _f1dcf_
            // 
            this._f1dcf_.AutoSize = true;
            this._f1dcf_.Location = new System.Drawing.Point(76, 67);
            this._f1dcf_.Name = "_f1dcf_";
            this._f1dcf_.Size = new System.Drawing.Size(122, 17);
            this._f1dcf_.TabIndex = 3;
            this._f1dcf_.Text = "~OptionSoundRelay";
            this._f1dcf_.UseVisualStyleBackColor = true;
            this._f1dcf_.CheckedChanged += new System.EventHandler(this.SoundCheckBox_CheckedChanged);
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
            // _f1dcb_
            // 
            this._f1dcb_.AutoSize = true;
            this._f1dcb_.Location = new System.Drawing.Point(76, 28);
            this._f1dcb_.Name = "_f1dcb_";
            this._f1dcb_.Size = new System.Drawing.Size(175, 17);
            this._f1dcb_.TabIndex = 0;
            this._f1dcb_.Text = "~OptionSoundSwitchOrContact";
            this._f1dcb_.UseVisualStyleBackColor = true;
            this._f1dcb_.CheckedChanged += new System.EventHandler(this.SoundCheckBox_CheckedChanged);
            // 
            // _f1dd0_
            // 
            this._f1dd0_.AutoSize = true;
            this._f1dd0_.Location = new System.Drawing.Point(9, 3);
            this._f1dd0_.Name = "_f1dd0_";
            this._f1dd0_.Size = new System.Drawing.Size(128, 17);
            this._f1dd0_.TabIndex = 11;
            this._f1dd0_.Text = "~OptionEnableSound";
            this._f1dd0_.UseVisualStyleBackColor = true;
            this._f1dd0_.CheckedChanged += new System.EventHandler(this.EnableSoundCheckBox_CheckedChanged);
            // 
            // _cd1_
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._f1dd0_);
            this.Controls.Add(this.soundGroupBox);
            this.Name = "_cd1_";
            this.Size = new System.Drawing.Size(325, 252);
            this.soundGroupBox.ResumeLayout(false);
            this.soundGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
