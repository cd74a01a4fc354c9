/*
 * Asks for a proxy user name and password in a small dialog and keeps them in the current user's
 * registry as one RSA-encrypted binary value. SaveCredentials encrypts the static proxyUserName
 * and proxyPassword fields, which must be set before the call, and LoadCredentials reads the value
 * back and splits it. Both directions use the same persisted key container, so a stored value can
 * be decrypted only where that key pair exists. Failures are swallowed and show up as nothing
 * written or as null results.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Drawing;
using System.Windows.Forms;

namespace BelteNia
{
	public class ProxyCredentials : Form
	{
		#region Properties

		private const string RegKeySubStr = @"Software\Zallevia Didactic\RENVEVIA";
		private const string RSAContainerStr = "FluidSIMRLA";
		public static string proxyUserName;
		public static string proxyPassword;

		private IContainer components = null;
		private Button buttonOK;
		private Button buttonCancel;
		private Label labelName;
		private Label labelPwd;
		public TextBox textBoxName;
		public TextBox textBoxPwd;
		public CheckBox checkBoxSavePwd;
		private TableLayoutPanel tableLayoutPanel1;

		#endregion

		#region Constructors

		public ProxyCredentials(Icon icon)
		{
			InitializeComponent();
			this.Icon = icon;
			ASLang.Translate(this);
		}

		#endregion

		#region Public helpers

		/// <summary>
		/// Any message containing the HTTP status 407 (Proxy Authentication Required) counts as a
		/// proxy login request; a null message throws inside the try and yields false.
		/// </summary>
		public static bool IsProxyAuthenticationMessage(string msg)
		{
            try
            {
                if (msg.Contains("407"))
                {
                    return true;
                }
            }
            catch
            {
            }

            return false;
		}

		/// <summary>
		/// Encrypts the UTF-16 bytes of Data with PKCS#1 v1.5 padding, using the key pair kept in
		/// the named container, which is created on first use; input too long for the key, or any
		/// other failure, returns null.
		/// </summary>
		private static byte[] RSAEncrypt(string Data, string Password)
		{
			try
			{
				CspParameters CSP = new CspParameters();
				CSP.KeyContainerName = RSAContainerStr;
				RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(CSP);
				RSA.PersistKeyInCsp = true;
				RSA.ExportParameters(true);
				string InputData = Data;
				byte[] InputDataArray = System.Text.Encoding.Unicode.GetBytes(InputData);
				return RSA.Encrypt(InputDataArray, false);
			}
			catch
			{
			}

			return null;
		}

		private static string RSADecrypt(byte[] EncryptedData)
		{
			try
			{
				CspParameters CSP = new CspParameters();
				CSP.KeyContainerName = RSAContainerStr;
				RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(CSP);
				RSA.PersistKeyInCsp = true;
				RSA.ExportParameters(true);
				byte[] DecDataArray = RSA.Decrypt(EncryptedData, false);
				return System.Text.Encoding.Unicode.GetString(DecDataArray);
			}
			catch
			{
			}

			return null;
		}

		/// <summary>
		/// Joins name and password with a tab, so "bob" and "pw1" become "bob\tpw1" before
		/// encryption.
		/// </summary>
		public static byte[] EncryptData(string name, string pwd, string key)
		{
			return RSAEncrypt(name + "\t" + pwd, key);
		}

		public static string DecryptData(byte[] bytes)
		{
			return RSADecrypt(bytes);
		}

		public static void SaveCredentials()
		{
			try
			{
				// Opens the key for writing; when it is missing, it is created and then reopened
				// writable.
				Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegKeySubStr, true);
				if (RegKey == null)
				{
					Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegKeySubStr);
					RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegKeySubStr, true);
				}
				if (RegKey != null)
				{
					RegKey.SetValue("Proxy", EncryptData(proxyUserName, proxyPassword, Environment.UserName));
					RegKey.Close();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Both outputs stay null unless the stored value decrypts to exactly two tab-separated
		/// parts. For example, "bob\tpw1" gives ("bob", "pw1"), while a password containing a tab
		/// gives three parts and nothing. A failed decryption returns null, whose Split throws and
		/// is caught like any other error.
		/// </summary>
		public static void LoadCredentials(out string proxy_user, out string proxy_pwd)
		{
			proxy_user = null;
			proxy_pwd = null;

			try
			{
				Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegKeySubStr);
				if (RegKey != null)
				{
					try
					{
						byte[] proxy;
						proxy = (byte[])RegKey.GetValue("Proxy");
						if(proxy != null)
						{
							string pwd_str = DecryptData(proxy);
							string[] credentials;
							credentials = pwd_str.Split(new char[] {'\t'});
							if (credentials.Length == 2)
							{
								proxy_user = credentials[0];
								proxy_pwd = credentials[1];
							}
						}
					}
					catch
					{
						proxy_user = null;
						proxy_pwd = null;
					}
					RegKey.Close();
				}
			}
			catch
			{
			}
		}
		#endregion

		#region Private event handlers

		private void ProxyCredentials_Load(object sender, EventArgs e)
		{
			// Both start disabled because the text boxes start empty; textBoxes_TextChanged
			// enables them later.
			this.checkBoxSavePwd.Enabled = false;
			this.buttonOK.Enabled = false;
		}

		private void textBoxes_TextChanged(object sender, EventArgs e)
		{
			// OK and the save option are available only while both the user name and the password
			// are non-empty.
			this.checkBoxSavePwd.Enabled = this.buttonOK.Enabled = !string.IsNullOrEmpty(textBoxName.Text) && !string.IsNullOrEmpty(textBoxPwd.Text);
		}

		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AcceptButton and CancelButton map Enter to OK and Escape to Cancel, and the buttons'
		/// DialogResult values close the dialog when it is shown modally.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.labelName = new Label();
			this.textBoxName = new TextBox();
			this.textBoxPwd = new TextBox();
			this.labelPwd = new Label();
			this.checkBoxSavePwd = new CheckBox();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(118, 94);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "~ButtonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(199, 94);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "~ButtonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// labelName
			// 
			this.labelName.Anchor = AnchorStyles.Right;
			this.labelName.AutoSize = true;
			this.labelName.Location = new Point(3, 6);
			this.labelName.Name = "labelName";
			this.labelName.Size = new Size(64, 13);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "~UserName";
			this.labelName.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// textBoxName
			// 
			this.textBoxName.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
			this.textBoxName.Location = new Point(73, 3);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new Size(186, 20);
			this.textBoxName.TabIndex = 1;
			this.textBoxName.TextChanged += new EventHandler(this.textBoxes_TextChanged);
			// 
			// textBoxPwd
			// 
			this.textBoxPwd.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
			this.textBoxPwd.Location = new Point(73, 29);
			this.textBoxPwd.Name = "textBoxPwd";
			this.textBoxPwd.Size = new Size(186, 20);
			this.textBoxPwd.TabIndex = 3;
			this.textBoxPwd.UseSystemPasswordChar = true;
			this.textBoxPwd.TextChanged += new EventHandler(this.textBoxes_TextChanged);
			// 
			// labelPwd
			// 
			this.labelPwd.Anchor = AnchorStyles.Right;
			this.labelPwd.AutoSize = true;
			this.labelPwd.Location = new Point(7, 32);
			this.labelPwd.Name = "labelPwd";
			this.labelPwd.Size = new Size(60, 13);
			this.labelPwd.TabIndex = 2;
			this.labelPwd.Text = "~Password";
			this.labelPwd.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// checkBoxSavePwd
			// 
			this.checkBoxSavePwd.AutoSize = true;
			this.checkBoxSavePwd.Location = new Point(12, 70);
			this.checkBoxSavePwd.Name = "checkBoxSavePwd";
			this.checkBoxSavePwd.Size = new Size(136, 17);
			this.checkBoxSavePwd.TabIndex = 4;
			this.checkBoxSavePwd.Text = "~RememberCredentials";
			this.checkBoxSavePwd.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.labelName, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelPwd, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.textBoxPwd, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.textBoxName, 1, 0);
			this.tableLayoutPanel1.Location = new Point(12, 12);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(262, 52);
			this.tableLayoutPanel1.TabIndex = 7;
			// 
			// ProxyCredentials
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(286, 129);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.checkBoxSavePwd);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProxyCredentials";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "~ProxyCredentials";
			this.TopMost = true;
			this.Load += new EventHandler(this.ProxyCredentials_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
