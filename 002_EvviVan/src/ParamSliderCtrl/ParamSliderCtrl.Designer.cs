namespace ParamSliderCtrl
{
    partial class ParamSliderCtrl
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

        private void InitializeComponent()
        {
            this.combo_unit = new System.Windows.Forms.ComboBox();
            this.param_value_textBox = new System.Windows.Forms.TextBox();
            this.param_value_slider = new System.Windows.Forms.TrackBar();
            this.param_sliderMin_text_box = new System.Windows.Forms.TextBox();
            this.param_sliderMax_text_box = new System.Windows.Forms.TextBox();
            this.param_groupBox = new System.Windows.Forms.GroupBox();
            this.label_max_min = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.param_value_slider)).BeginInit();
            this.param_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // combo_unit
            // 
            this.combo_unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_unit.FormattingEnabled = true;
            this.combo_unit.Location = new System.Drawing.Point(113, 19);
            this.combo_unit.Name = "combo_unit";
            this.combo_unit.Size = new System.Drawing.Size(88, 21);
            this.combo_unit.TabIndex = 2;
            this.combo_unit.SelectedIndexChanged += new System.EventHandler(this.combo_unit_SelectedIndexChanged);
            // 
            // param_value_textBox
            // 
            this.param_value_textBox.Location = new System.Drawing.Point(6, 19);
            this.param_value_textBox.MaxLength = 7;
            this.param_value_textBox.Name = "param_value_textBox";
            this.param_value_textBox.Size = new System.Drawing.Size(101, 20);
            this.param_value_textBox.TabIndex = 1;
            this.param_value_textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.param_value_textBox.TextChanged += new System.EventHandler(this.param_value_textBox_TextChanged);
            // 
            // param_value_slider
            // 
            this.param_value_slider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.param_value_slider.AutoSize = false;
            this.param_value_slider.LargeChange = 50;
            this.param_value_slider.Location = new System.Drawing.Point(89, 46);
            this.param_value_slider.Maximum = 1000;
            this.param_value_slider.Name = "param_value_slider";
            this.param_value_slider.Size = new System.Drawing.Size(175, 32);
            this.param_value_slider.TabIndex = 0;
            this.param_value_slider.TickFrequency = 50;
            this.param_value_slider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.param_value_slider.ValueChanged += new System.EventHandler(this.param_value_slider_scroll);
            // 
            // param_sliderMin_text_box
            // 
            this.param_sliderMin_text_box.Location = new System.Drawing.Point(6, 58);
            this.param_sliderMin_text_box.Name = "param_sliderMin_text_box";
            this.param_sliderMin_text_box.Size = new System.Drawing.Size(77, 20);
            this.param_sliderMin_text_box.TabIndex = 5;
            this.param_sliderMin_text_box.TextChanged += new System.EventHandler(this.param_sliderMin_text_box_TextChanged);
            // 
            // param_sliderMax_text_box
            // 
            this.param_sliderMax_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.param_sliderMax_text_box.Location = new System.Drawing.Point(270, 58);
            this.param_sliderMax_text_box.Name = "param_sliderMax_text_box";
            this.param_sliderMax_text_box.Size = new System.Drawing.Size(77, 20);
            this.param_sliderMax_text_box.TabIndex = 6;
            this.param_sliderMax_text_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.param_sliderMax_text_box.TextChanged += new System.EventHandler(this.param_sliderMax_text_box_TextChanged);
            // 
            // param_groupBox
            // 
            this.param_groupBox.Controls.Add(this.label_max_min);
            this.param_groupBox.Controls.Add(this.param_sliderMin_text_box);
            this.param_groupBox.Controls.Add(this.combo_unit);
            this.param_groupBox.Controls.Add(this.param_value_textBox);
            this.param_groupBox.Controls.Add(this.param_sliderMax_text_box);
            this.param_groupBox.Controls.Add(this.param_value_slider);
            this.param_groupBox.Location = new System.Drawing.Point(0, 3);
            this.param_groupBox.Name = "param_groupBox";
            this.param_groupBox.Size = new System.Drawing.Size(353, 84);
            this.param_groupBox.TabIndex = 0;
            this.param_groupBox.TabStop = false;
            this.param_groupBox.Text = "groupBox1";
            // 
            // label_max_min
            // 
            this.label_max_min.AutoSize = true;
            this.label_max_min.Location = new System.Drawing.Point(207, 22);
            this.label_max_min.Name = "label_max_min";
            this.label_max_min.Size = new System.Drawing.Size(35, 13);
            this.label_max_min.TabIndex = 7;
            this.label_max_min.Text = "label1";
            this.label_max_min.DoubleClick += new System.EventHandler(this.label_max_min_DoubleClick);
            // 
            // ParamSliderCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.param_groupBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ParamSliderCtrl";
            this.Size = new System.Drawing.Size(353, 94);
            this.Load += new System.EventHandler(this.ParamSliderCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.param_value_slider)).EndInit();
            this.param_groupBox.ResumeLayout(false);
            this.param_groupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ComboBox combo_unit;
        public System.Windows.Forms.TextBox param_value_textBox;
        public System.Windows.Forms.TrackBar param_value_slider;
        private System.Windows.Forms.TextBox param_sliderMin_text_box;
        private System.Windows.Forms.TextBox param_sliderMax_text_box;
        private System.Windows.Forms.GroupBox param_groupBox;
        private System.Windows.Forms.Label label_max_min;
    }
}
