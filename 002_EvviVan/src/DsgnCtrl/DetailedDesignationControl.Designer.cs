namespace DsgnCtrl {
  partial class DetailedDesignationControl {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.buttonDesignationOptions = new System.Windows.Forms.Button();
      this.checkBoxSuppressInheritedData = new System.Windows.Forms.CheckBox();
      this.checkBoxInheritCircuit = new System.Windows.Forms.CheckBox();
      this.checkBoxInheritLocation = new System.Windows.Forms.CheckBox();
      this.checkBoxInheritInstallation = new System.Windows.Forms.CheckBox();
      this.textBoxCircuit = new System.Windows.Forms.TextBox();
      this.textBoxLocation = new System.Windows.Forms.TextBox();
      this.textBoxInstallation = new System.Windows.Forms.TextBox();
      this.labelCircuit = new System.Windows.Forms.Label();
      this.labelLocation = new System.Windows.Forms.Label();
      this.labelInstallation = new System.Windows.Forms.Label();
      this.comboBoxConvention = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.labelEntireIdentification = new System.Windows.Forms.Label();
      this.textBoxEntireIdentification = new System.Windows.Forms.TextBox();
      this.labelDisplayedIdentification = new System.Windows.Forms.Label();
      this.textBoxDisplayedIdentification = new System.Windows.Forms.TextBox();
      this.textBoxPrefix = new System.Windows.Forms.TextBox();
      this.textBoxPostfix = new System.Windows.Forms.TextBox();
      this.checkBoxInheritPrefixPostfix = new System.Windows.Forms.CheckBox();
      this.textBoxIdentifier = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // buttonDesignationOptions
      // 
      this.buttonDesignationOptions.Location = new System.Drawing.Point(370, 102);
      this.buttonDesignationOptions.Name = "buttonDesignationOptions";
      this.buttonDesignationOptions.Size = new System.Drawing.Size(161, 23);
      this.buttonDesignationOptions.TabIndex = 11;
      this.buttonDesignationOptions.Text = "~ButtonDesignationOptions";
      this.buttonDesignationOptions.UseVisualStyleBackColor = true;
      this.buttonDesignationOptions.Click += new System.EventHandler(this.buttonDesignationOptions_Click);
      // 
      // checkBoxSuppressInheritedData
      // 
      this.checkBoxSuppressInheritedData.AutoSize = true;
      this.checkBoxSuppressInheritedData.Location = new System.Drawing.Point(6, 55);
      this.checkBoxSuppressInheritedData.Name = "checkBoxSuppressInheritedData";
      this.checkBoxSuppressInheritedData.Size = new System.Drawing.Size(172, 17);
      this.checkBoxSuppressInheritedData.TabIndex = 6;
      this.checkBoxSuppressInheritedData.Text = "~OptionSuppressInheritedData";
      this.checkBoxSuppressInheritedData.UseVisualStyleBackColor = true;
      this.checkBoxSuppressInheritedData.CheckedChanged += new System.EventHandler(this.checkBoxInherit_CheckedChanged);
      // 
      // checkBoxInheritCircuit
      // 
      this.checkBoxInheritCircuit.AutoSize = true;
      this.checkBoxInheritCircuit.Location = new System.Drawing.Point(279, 189);
      this.checkBoxInheritCircuit.Name = "checkBoxInheritCircuit";
      this.checkBoxInheritCircuit.Size = new System.Drawing.Size(145, 17);
      this.checkBoxInheritCircuit.TabIndex = 20;
      this.checkBoxInheritCircuit.Text = "~OptionInheritFromCircuit";
      this.checkBoxInheritCircuit.UseVisualStyleBackColor = true;
      this.checkBoxInheritCircuit.CheckedChanged += new System.EventHandler(this.checkBoxInherit_CheckedChanged);
      // 
      // checkBoxInheritLocation
      // 
      this.checkBoxInheritLocation.AutoSize = true;
      this.checkBoxInheritLocation.Location = new System.Drawing.Point(279, 163);
      this.checkBoxInheritLocation.Name = "checkBoxInheritLocation";
      this.checkBoxInheritLocation.Size = new System.Drawing.Size(145, 17);
      this.checkBoxInheritLocation.TabIndex = 17;
      this.checkBoxInheritLocation.Text = "~OptionInheritFromCircuit";
      this.checkBoxInheritLocation.UseVisualStyleBackColor = true;
      this.checkBoxInheritLocation.CheckedChanged += new System.EventHandler(this.checkBoxInherit_CheckedChanged);
      // 
      // checkBoxInheritInstallation
      // 
      this.checkBoxInheritInstallation.AutoSize = true;
      this.checkBoxInheritInstallation.Location = new System.Drawing.Point(279, 137);
      this.checkBoxInheritInstallation.Name = "checkBoxInheritInstallation";
      this.checkBoxInheritInstallation.Size = new System.Drawing.Size(145, 17);
      this.checkBoxInheritInstallation.TabIndex = 14;
      this.checkBoxInheritInstallation.Text = "~OptionInheritFromCircuit";
      this.checkBoxInheritInstallation.UseVisualStyleBackColor = true;
      this.checkBoxInheritInstallation.CheckedChanged += new System.EventHandler(this.checkBoxInherit_CheckedChanged);
      // 
      // textBoxCircuit
      // 
      this.textBoxCircuit.Location = new System.Drawing.Point(165, 187);
      this.textBoxCircuit.Name = "textBoxCircuit";
      this.textBoxCircuit.Size = new System.Drawing.Size(100, 20);
      this.textBoxCircuit.TabIndex = 19;
      this.textBoxCircuit.TextChanged += new System.EventHandler(this.textBox_TextChanged);
      // 
      // textBoxLocation
      // 
      this.textBoxLocation.Location = new System.Drawing.Point(165, 161);
      this.textBoxLocation.Name = "textBoxLocation";
      this.textBoxLocation.Size = new System.Drawing.Size(100, 20);
      this.textBoxLocation.TabIndex = 16;
      this.textBoxLocation.TextChanged += new System.EventHandler(this.textBox_TextChanged);
      // 
      // textBoxInstallation
      // 
      this.textBoxInstallation.Location = new System.Drawing.Point(165, 135);
      this.textBoxInstallation.Name = "textBoxInstallation";
      this.textBoxInstallation.Size = new System.Drawing.Size(100, 20);
      this.textBoxInstallation.TabIndex = 13;
      this.textBoxInstallation.TextChanged += new System.EventHandler(this.textBox_TextChanged);
      // 
      // labelCircuit
      // 
      this.labelCircuit.AutoSize = true;
      this.labelCircuit.Location = new System.Drawing.Point(3, 190);
      this.labelCircuit.Name = "labelCircuit";
      this.labelCircuit.Size = new System.Drawing.Size(63, 13);
      this.labelCircuit.TabIndex = 18;
      this.labelCircuit.Text = "~TitleCircuit";
      // 
      // labelLocation
      // 
      this.labelLocation.AutoSize = true;
      this.labelLocation.Location = new System.Drawing.Point(3, 164);
      this.labelLocation.Name = "labelLocation";
      this.labelLocation.Size = new System.Drawing.Size(75, 13);
      this.labelLocation.TabIndex = 15;
      this.labelLocation.Text = "~TitleLocation";
      // 
      // labelInstallation
      // 
      this.labelInstallation.AutoSize = true;
      this.labelInstallation.Location = new System.Drawing.Point(3, 138);
      this.labelInstallation.Name = "labelInstallation";
      this.labelInstallation.Size = new System.Drawing.Size(84, 13);
      this.labelInstallation.TabIndex = 12;
      this.labelInstallation.Text = "~TitleInstallation";
      // 
      // comboBoxConvention
      // 
      this.comboBoxConvention.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxConvention.FormattingEnabled = true;
      this.comboBoxConvention.Location = new System.Drawing.Point(165, 104);
      this.comboBoxConvention.Name = "comboBoxConvention";
      this.comboBoxConvention.Size = new System.Drawing.Size(176, 21);
      this.comboBoxConvention.TabIndex = 10;
      this.comboBoxConvention.SelectedIndexChanged += new System.EventHandler(this.comboBoxConvention_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(3, 107);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(150, 13);
      this.label1.TabIndex = 9;
      this.label1.Text = "~LabelDesignationConvention";
      // 
      // labelEntireIdentification
      // 
      this.labelEntireIdentification.AutoSize = true;
      this.labelEntireIdentification.Location = new System.Drawing.Point(3, 6);
      this.labelEntireIdentification.Name = "labelEntireIdentification";
      this.labelEntireIdentification.Size = new System.Drawing.Size(127, 13);
      this.labelEntireIdentification.TabIndex = 0;
      this.labelEntireIdentification.Text = "~LabelEntireIdentification";
      // 
      // textBoxEntireIdentification
      // 
      this.textBoxEntireIdentification.Location = new System.Drawing.Point(165, 3);
      this.textBoxEntireIdentification.Name = "textBoxEntireIdentification";
      this.textBoxEntireIdentification.ReadOnly = true;
      this.textBoxEntireIdentification.Size = new System.Drawing.Size(176, 20);
      this.textBoxEntireIdentification.TabIndex = 1;
      // 
      // labelDisplayedIdentification
      // 
      this.labelDisplayedIdentification.AutoSize = true;
      this.labelDisplayedIdentification.Location = new System.Drawing.Point(3, 81);
      this.labelDisplayedIdentification.Name = "labelDisplayedIdentification";
      this.labelDisplayedIdentification.Size = new System.Drawing.Size(146, 13);
      this.labelDisplayedIdentification.TabIndex = 7;
      this.labelDisplayedIdentification.Text = "~LabelDisplayedIdentification";
      // 
      // textBoxDisplayedIdentification
      // 
      this.textBoxDisplayedIdentification.Location = new System.Drawing.Point(165, 78);
      this.textBoxDisplayedIdentification.Name = "textBoxDisplayedIdentification";
      this.textBoxDisplayedIdentification.ReadOnly = true;
      this.textBoxDisplayedIdentification.Size = new System.Drawing.Size(176, 20);
      this.textBoxDisplayedIdentification.TabIndex = 8;
      // 
      // textBoxPrefix
      // 
      this.textBoxPrefix.Location = new System.Drawing.Point(165, 29);
      this.textBoxPrefix.Name = "textBoxPrefix";
      this.textBoxPrefix.Size = new System.Drawing.Size(50, 20);
      this.textBoxPrefix.TabIndex = 2;
      this.textBoxPrefix.TextChanged += new System.EventHandler(this.textBox_TextChanged);
      // 
      // textBoxPostfix
      // 
      this.textBoxPostfix.Location = new System.Drawing.Point(291, 29);
      this.textBoxPostfix.Name = "textBoxPostfix";
      this.textBoxPostfix.Size = new System.Drawing.Size(50, 20);
      this.textBoxPostfix.TabIndex = 4;
      this.textBoxPostfix.TextChanged += new System.EventHandler(this.textBox_TextChanged);
      // 
      // checkBoxInheritPrefixPostfix
      // 
      this.checkBoxInheritPrefixPostfix.AutoSize = true;
      this.checkBoxInheritPrefixPostfix.Location = new System.Drawing.Point(347, 31);
      this.checkBoxInheritPrefixPostfix.Name = "checkBoxInheritPrefixPostfix";
      this.checkBoxInheritPrefixPostfix.Size = new System.Drawing.Size(150, 17);
      this.checkBoxInheritPrefixPostfix.TabIndex = 5;
      this.checkBoxInheritPrefixPostfix.Text = "~OptionInheritPrefixPostfix";
      this.checkBoxInheritPrefixPostfix.UseVisualStyleBackColor = true;
      this.checkBoxInheritPrefixPostfix.CheckedChanged += new System.EventHandler(this.checkBoxInheritPrefixPostfix_CheckedChanged);
      // 
      // textBoxIdentifier
      // 
      this.textBoxIdentifier.Location = new System.Drawing.Point(221, 29);
      this.textBoxIdentifier.Name = "textBoxIdentifier";
      this.textBoxIdentifier.ReadOnly = true;
      this.textBoxIdentifier.Size = new System.Drawing.Size(64, 20);
      this.textBoxIdentifier.TabIndex = 3;
      // 
      // DetailedDesignationControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.textBoxIdentifier);
      this.Controls.Add(this.checkBoxInheritPrefixPostfix);
      this.Controls.Add(this.textBoxPostfix);
      this.Controls.Add(this.textBoxPrefix);
      this.Controls.Add(this.textBoxDisplayedIdentification);
      this.Controls.Add(this.labelDisplayedIdentification);
      this.Controls.Add(this.textBoxEntireIdentification);
      this.Controls.Add(this.labelEntireIdentification);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.buttonDesignationOptions);
      this.Controls.Add(this.comboBoxConvention);
      this.Controls.Add(this.checkBoxSuppressInheritedData);
      this.Controls.Add(this.checkBoxInheritCircuit);
      this.Controls.Add(this.checkBoxInheritLocation);
      this.Controls.Add(this.checkBoxInheritInstallation);
      this.Controls.Add(this.textBoxCircuit);
      this.Controls.Add(this.textBoxLocation);
      this.Controls.Add(this.textBoxInstallation);
      this.Controls.Add(this.labelCircuit);
      this.Controls.Add(this.labelLocation);
      this.Controls.Add(this.labelInstallation);
      this.Name = "DetailedDesignationControl";
      this.Size = new System.Drawing.Size(534, 213);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Button buttonDesignationOptions;
    private System.Windows.Forms.Label label1;
    public System.Windows.Forms.CheckBox checkBoxSuppressInheritedData;
    public System.Windows.Forms.ComboBox comboBoxConvention;
    private System.Windows.Forms.Label labelEntireIdentification;
    private System.Windows.Forms.TextBox textBoxEntireIdentification;
    private System.Windows.Forms.Label labelDisplayedIdentification;
    private System.Windows.Forms.TextBox textBoxDisplayedIdentification;
    public System.Windows.Forms.CheckBox checkBoxInheritCircuit;
    public System.Windows.Forms.CheckBox checkBoxInheritLocation;
    public System.Windows.Forms.CheckBox checkBoxInheritInstallation;
    public System.Windows.Forms.TextBox textBoxCircuit;
    public System.Windows.Forms.TextBox textBoxLocation;
    public System.Windows.Forms.TextBox textBoxInstallation;
    public System.Windows.Forms.Label labelCircuit;
    public System.Windows.Forms.Label labelLocation;
    public System.Windows.Forms.Label labelInstallation;
    public System.Windows.Forms.TextBox textBoxPrefix;
    public System.Windows.Forms.TextBox textBoxPostfix;
    public System.Windows.Forms.CheckBox checkBoxInheritPrefixPostfix;
    private System.Windows.Forms.TextBox textBoxIdentifier;
  }
}
