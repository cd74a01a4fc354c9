/*
 * Shows a modal dialog that collects two or three text credentials, plus an optional repeat of the
 * third, and hands them to callbacks supplied by the caller. GetLoginInfo builds and configures
 * the form, shows it with ShowDialog, and on OK moves the accepted entry to the front of the
 * caller's list. When the form loads, one BackgroundWorker runs the optional initializer. The
 * login button starts a second worker, which reads the field texts through Invoke and passes them
 * to the validator. Each text change recomputes per-field validity flags that gate the login
 * button, and the public setters marshal through Invoke so callbacks on worker threads can update
 * the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;


namespace BelteNia
{
	public sealed class LoginWindow: Form
	{
	// Constructor and class functions
		private LoginWindow(List<Credentials> credList, bool useC3, bool validateC3): base()
		{
			InitializeComponent();

			ASLang.Translate(this);

			fUseC3=useC3;
			fValidateC3=validateC3;
			fCredList=credList;

			// With zero or one saved entry there is nothing to pick from, so the combo box shows
			// no drop-down arrow.
			if (credList.Count<2 && c1ComboBox.Enabled) {
				c1ComboBox.DropDownStyle=ComboBoxStyle.Simple;
			}


			// The row height is read before hiding the controls, and the panel and form then
			// shrink by that many pixels so no blank gap remains where the C3 row was.
			if (!useC3) {
				fValidateC3=false;
				fC3Valid=true;				// so that the button will always be enabled
				c3TextBox.CausesValidation=false;
				inputLayoutPanel.SuspendLayout();
				SuspendLayout();

				// Hide and remove c3TextBox. This will remove a row from inputLayoutPanel.
				TableLayoutPanelCellPosition cell=inputLayoutPanel.GetCellPosition(c3TextBox);
				int height=inputLayoutPanel.GetRowHeights()[cell.Row];
				c3TextBox.Hide();
				c3Label.Hide();
				inputLayoutPanel.RowCount=inputLayoutPanel.RowCount-1;
				inputLayoutPanel.Height-=height;
				Height-=height;
				inputLayoutPanel.ResumeLayout(true);
				ResumeLayout();
			}


			// fValidateC3 was forced false above when C3 is unused, so this block also runs in
			// that case and collapses the C4 row; with useC3 false, both the C3 and C4 rows are
			// removed.
			if (!fValidateC3) {
				c4TextBox.CausesValidation=false;

				TableLayoutPanelCellPosition cell=inputLayoutPanel.GetCellPosition(c4TextBox);
				int height=inputLayoutPanel.GetRowHeights()[cell.Row];

				inputLayoutPanel.SuspendLayout();
				SuspendLayout();

				// Hide and remove c4TextBox. This will remove a row from inputLayoutPanel.
				c4TextBox.Hide();
				c4Label.Hide();
				inputLayoutPanel.RowCount=inputLayoutPanel.RowCount-1;
				inputLayoutPanel.Height-=height;
				Height-=height;
				inputLayoutPanel.ResumeLayout(true);
				ResumeLayout();
			}

			// Handlers are attached only for fields still in use, so a hidden C3 or C4 box never
			// feeds OnTextChanged.
			ActiveControl=c1ComboBox;
			KeyDown+=LoginWindow_KeyDown;
			c1ComboBox.TextChanged+=OnTextChanged;
			c2TextBox.TextChanged+=OnTextChanged;

			if (useC3) {
				c3TextBox.TextChanged+=OnTextChanged;
				if (fValidateC3) {
					c4TextBox.TextChanged+=OnTextChanged;
				}
			}

			// All validity flags start false, so the button stays off until OnTextChanged has
			// validated C1 and C2 (and C3 when used).
			loginButton.Enabled=false;
			FormClosing+=LoginWindow_FormClosing;
			c1ComboBox.SelectedIndexChanged+=c1ComboBox_SelectedIndexChanged;

			// A null initializer counts as success. Otherwise the input panel is disabled through
			// Invoke, because DoWork runs off the UI thread, and it is re-enabled in
			// RunWorkerCompleted only if the initializer returned true.
			fInitializerBgWorker.DoWork +=
				delegate(object a, DoWorkEventArgs b)
				{
					if (fInitializer==null) {
						fInitializerOk=true;
						return;
					}
					Invoke((MethodInvoker)delegate()
						{
							inputLayoutPanel.Enabled=false;
						} );
					fInitializerOk = fInitializer(this);
				};
			fInitializerBgWorker.RunWorkerCompleted +=
				delegate(object a, RunWorkerCompletedEventArgs b)
				{
					if (fInitializerOk) {
						inputLayoutPanel.Enabled=true;
					}
					return;
				};

			// The field texts are read on the UI thread through Invoke, and the validator then
			// runs on the worker thread; C3 stays null when the third field is unused.
			fValidatorBgWorker.DoWork +=
				delegate(object a, DoWorkEventArgs b)
				{
					string c1Text=null;
					string c2Text=null;
					string c3Text=null;
					string c4Text=null;

					Invoke((MethodInvoker)delegate()
						{
							c1Text=c1ComboBox.Text;
							c2Text=c2TextBox.Text;
							if (fUseC3) {
								c3Text=c3TextBox.Text;
								if (fValidateC3) {
									c4Text=c4TextBox.Text;
								}
							}
						} );

					fLoginIsValid=fValidator(this, new Credentials(c1Text, c2Text, c3Text));
				};
			// If the form began closing during validation, the result is Cancel. On success the
			// dialog closes with OK. On failure the inputs are re-enabled; an HTML ServerResponse
			// opens the viewer at once, and other non-empty content only reveals the details
			// button.
			fValidatorBgWorker.RunWorkerCompleted +=
				delegate(object a, RunWorkerCompletedEventArgs b)
				{
					if (!fDialogClosed) {
						if (fLoginIsValid) {
							DialogResult=DialogResult.OK;
						} else {
							messageLabel.Image=null;
							inputLayoutPanel.Enabled=true;
							loginButton.Enabled=true;

							if (ServerResponse != null)
							{
								if (ServerResponse.IsHtmlResponse())
								{
									buttonShowDetails_Click(this, null);
								}
								else if (!string.IsNullOrEmpty(ServerResponse.Content))
								{
									buttonShowDetails.Visible = true;
								}
							}
						}
					} else {
						DialogResult=DialogResult.Cancel;
					}

					return;
				};
		}

		/// <summary>
		/// Setting false restores fMessageText, the message given to GetLoginInfo, and not any text
		/// later set through Message.
		/// </summary>
		public bool ShowActivityAnimation
		{
			set {
				Invoke((MethodInvoker)delegate() {
					if (value) {
						messageLabel.Text=null;
						messageLabel.Image=Properties.Resources.progress_spin_32_tr;
					} else {
						messageLabel.Image=null;
						messageLabel.Text=fMessageText;
					}
				} );
			}
		}

		/// <summary>
		/// Any exception from Invoke, for example once the form is disposed, is swallowed so that
		/// late calls from a callback do nothing.
		/// </summary>
		public string Message {
			set {
				try {
					Invoke((MethodInvoker)delegate() {
					messageLabel.Image=null;
					messageLabel.Text=value;
					} );
				} catch {}
			}
		}

		/// <summary> When login or registration fail this tells the reason. May be null.</summary>
		public ServerResponse ServerResponse { get; set; }


		public string C2 {
			set {
				Invoke((MethodInvoker)delegate() {
					c2TextBox.Text=value;
				} );
			}
		}

		public void ShowErrorMessage(string msg)
		{
			try {
				Invoke((MethodInvoker)delegate() {
				MessageBox.Show(this, msg, ASLang.Translate("~Login_failed_"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				} );
			} catch {}
		}

		/// <summary>
		/// Each error setter writes into the overlay label created in LoginWindow_Load, tints the
		/// field light yellow and moves focus to it.
		/// </summary>
		public string C1ErrorMessage {
			set {
				try {
					Invoke((MethodInvoker)delegate() {
							fValidationLabel.Text=value;
							fValidationLabel.Visible=true;
							c1ComboBox.BackColor=Color.LightYellow;
							c1ComboBox.Select();
						} );
				} catch {}
			}
		}
		public string C2ErrorMessage {
			set {
				try {
					Invoke((MethodInvoker)delegate() {
							fValidationLabel.Text=value;
							fValidationLabel.Visible=true;
							c2TextBox.BackColor=Color.LightYellow;
							c2TextBox.Select();
						} );
				} catch {}
			}
		}
		public string C3ErrorMessage {
			set {
				// Ignored when the third field is hidden, so the focus never moves to an invisible
				// box.
				if (!fUseC3) return;
				try {
					Invoke((MethodInvoker)delegate() {
							fValidationLabel.Text=value;
							fValidationLabel.Visible=true;
							c3TextBox.BackColor=Color.LightYellow;
							c3TextBox.Select();
						} );
				} catch {}
			}
		}


		/// <summary>
		/// Plain holder for one saved entry; C1 is the key that GetLoginInfo and the combo-box
		/// selection match against with ordinal string equality.
		/// </summary>
		public class Credentials
		{
			public string C1 {get; set;}
			public string C2 {get; set;}
			public string C3 {get; set;}

			public Credentials(string c1, string c2, string c3)
			{
				C1=c1;
				C2=c2;
				C3=c3;
			}
		}

		/// <summary>
		/// Runs on the initializer worker thread; returning false leaves the input panel disabled
		/// for the rest of the dialog.
		/// </summary>
		public delegate bool Initializer(LoginWindow loginWindow);
		/// <summary>
		/// Runs on the validator worker thread; true closes the dialog with OK, and false
		/// re-enables input for another attempt.
		/// </summary>
		public delegate bool CredentialsValidator(LoginWindow loginWindow, Credentials credentials);
		public delegate void CancelLogin();

		/// <summary>
		/// prefill must not be null, because Count is read; it is reordered or extended only when
		/// the dialog ends with OK.
		/// </summary>
		public static DialogResult GetLoginInfo(IWin32Window owner,
			List<Credentials> prefill, bool topMost, Icon windowIcon, string title, string message,
			string c1LabelText, int c1MinLen, int c1MaxLen, bool c1ReadOnly, bool c1AllowSpaces,
			string c2LabelText, int c2MinLen, int c2MaxLen, bool c2IsPassword, bool c2ReadOnly, bool c2AllowSpaces,
			string c3LabelText, int c3MinLen, int c3MaxLen, bool c3IsPassword, bool c3ReadOnly, bool c3AllowSpaces, bool useC3, bool validateC3inC4, string c4LabelText,
			Initializer initializer, CredentialsValidator validator, out CancelLogin cancelLogin)
		{
			using (LoginWindow win=new LoginWindow(prefill, useC3, validateC3inC4))
			{
				win.Icon=windowIcon;
				win.Text=title;
				win.TopMost=topMost;

				// The minimum lengths are stored before the prefill text is assigned below,
				// because each assignment fires OnTextChanged, which validates against them.
				win.fC1MinLen=c1MinLen;
				win.fC2MinLen=c2MinLen;
				win.fC3MinLen=c3MinLen;

				win.c1ComboBox.MaxLength=c1MaxLen;
				win.c2TextBox.MaxLength=c2MaxLen;
				win.c3TextBox.MaxLength=c3MaxLen;

				win.fC1AllowSpaces=c1AllowSpaces;
				win.fC2AllowSpaces=c2AllowSpaces;
				win.fC3AllowSpaces=c3AllowSpaces;
				
				// The message is kept in fMessageText so that ShowActivityAnimation(false) can put
				// it back after the spinner.
				win.fMessageText=win.messageLabel.Text=message;
				win.c1Label.Text=c1LabelText+":";
				win.c2Label.Text=c2LabelText+":";
				if (useC3) {
					win.c3Label.Text=c3LabelText+":";
					if (validateC3inC4) {
						win.c4Label.Text=c4LabelText+":";
					}
				}

				// Assigning the first entry's texts runs validation, so a complete prefill can
				// enable the login button before the user types anything.
				if (prefill.Count>0) {
					win.c1ComboBox.Text=prefill[0].C1;
					win.c2TextBox.Text=prefill[0].C2;
					if (useC3) {
						win.c3TextBox.Text=prefill[0].C3;
					}
				}

				foreach (Credentials i in prefill) {
					if (i.C1!=null) {
						win.c1ComboBox.Items.Add(i.C1);
					}
				}

				win.fInitializer=initializer;
				win.fValidator=validator;

				// Lets the caller close the dialog from any thread during ShowDialog; the out
				// variable is reset to null once the dialog returns.
				cancelLogin=delegate() {
					win.Invoke((MethodInvoker)delegate() {
					win.DialogResult=DialogResult.Cancel;
					} );
					return;
				};

				// A read-only field passes the initial focus on to the next field.
				if (c1ReadOnly) {
					win.c1ComboBox.Enabled=false;
					win.c2TextBox.Select();
				}
				if (c2ReadOnly) {
					win.c2TextBox.ReadOnly=true;
					win.c3TextBox.Select();
				}
				if (c3ReadOnly) {
					win.c3TextBox.ReadOnly=true;
				}

				if (c2IsPassword) {
					win.fAddPasswordMaskButton(win.c2TextBox);
					win.c2TextBox.UseSystemPasswordChar=true;
				}
				// The C4 box copies C3's masking so both entries look the same; the mask button
				// keeps them in step afterwards.
				if (c3IsPassword & useC3) {
					win.fAddPasswordMaskButton(win.c3TextBox);
					win.c3TextBox.UseSystemPasswordChar=true;
					if (win.fValidateC3) {
						win.c4TextBox.UseSystemPasswordChar=true;
					}
				}

				// Otherwise the designer's CenterScreen position applies.
				if (!topMost && owner!=null) {
					win.StartPosition=FormStartPosition.CenterParent;
				}
				win.ShowDialog(owner);

				cancelLogin=null;

				if (win.DialogResult!=DialogResult.OK) {
					return win.DialogResult;
				}

				// Example: with prefill [A, B, C] and B accepted, B takes the current C2/C3 texts
				// and the list becomes [B, A, C]. With an unknown C1, a new entry is inserted at
				// the front, giving [new, A, B, C].
				bool credentialListPartiallyChanged=false;
				for (int i=0;i<prefill.Count;i++) {
					if (prefill[i].C1==win.c1ComboBox.Text) {
						prefill[i].C2=win.c2TextBox.Text;
						if (useC3) {
							prefill[i].C3=win.c3TextBox.Text;
						}
						Credentials t=prefill[i];
						prefill.RemoveAt(i);
						prefill.Insert(0, t);
						credentialListPartiallyChanged=true;
						break;
					}
				}
				if (!credentialListPartiallyChanged) {
					string c1=win.c1ComboBox.Text;
					string c2=win.c2TextBox.Text;
					string c3=useC3? win.c3TextBox.Text: null;
					Credentials cred=new Credentials(c1, c2, c3);
					prefill.Insert(0, cred);
				}

				return win.DialogResult;
			}
		}

	// Other instance functions and data
		volatile bool fDialogClosed;

		BackgroundWorker fInitializerBgWorker=new BackgroundWorker();
		BackgroundWorker fValidatorBgWorker=new BackgroundWorker();
		string fMessageText;
		Label fValidationLabel=new Label();
		int fC1MinLen, fC2MinLen, fC3MinLen;
		bool fUseC3, fValidateC3;
		bool fC1Valid, fC2Valid, fC3Valid;
		bool fC1AllowSpaces, fC2AllowSpaces, fC3AllowSpaces;
		Initializer fInitializer;
		CredentialsValidator fValidator;
		bool fInitializerOk;
		bool fLoginIsValid;
		List<Credentials> fCredList;

		/// <summary>
		/// Docks a toggle button inside the text box; EM_SETMARGINS puts the right margin in the
		/// high word, so 20&lt;&lt;16 reserves 20 pixels and text never runs under the button. The
		/// margin is sent again after each toggle.
		/// </summary>
		void fAddPasswordMaskButton(TextBox textBox)
		{
			Button button=new Button();
			button.Name=textBox.Name+"MaskButton";
			button.Width=20;
			button.Cursor=Cursors.Default;
			button.FlatStyle=FlatStyle.Flat;
			button.Image=Properties.Resources.password_mask.ToBitmap();
			button.Dock=DockStyle.Right;
			button.CausesValidation=false;
			textBox.Controls.Add(button);
			NativeMethods.SendMessage(textBox.Handle, NativeMethods.EM_SETMARGINS, (IntPtr)NativeMethods.EC_RIGHTMARGIN, (IntPtr)(button.Width<<16));

			button.MouseUp+=
				delegate(object sender, MouseEventArgs e)
				{
					// MouseUp handles clicks while the text box is not focused, and Click handles
					// the focused case, so each click toggles the mask exactly once; a release
					// outside the button or with another mouse button is ignored.
					if (button.Parent.ContainsFocus || e.Button!=MouseButtons.Left || !button.ClientRectangle.Contains(e.Location)) {
						return;
					}
					textBox.UseSystemPasswordChar=!textBox.UseSystemPasswordChar;
					NativeMethods.SendMessage(textBox.Handle, NativeMethods.EM_SETMARGINS, (IntPtr)NativeMethods.EC_RIGHTMARGIN, (IntPtr)(button.Width<<16));
					if (textBox==c3TextBox && fValidateC3) {
						c4TextBox.UseSystemPasswordChar=textBox.UseSystemPasswordChar;
					}
				};
			button.Click +=
				delegate(object a, EventArgs b)
				{
					if (!button.Parent.ContainsFocus) {
						return;
					}
					textBox.UseSystemPasswordChar=!textBox.UseSystemPasswordChar;
					NativeMethods.SendMessage(textBox.Handle, NativeMethods.EM_SETMARGINS, (IntPtr)NativeMethods.EC_RIGHTMARGIN, (IntPtr)(button.Width<<16));
					if (textBox==c3TextBox && fValidateC3) {
						c4TextBox.UseSystemPasswordChar=textBox.UseSystemPasswordChar;
					}
				};
		}

		/// <summary>
		/// Reflection reads and writes SelectionStart and SelectionLength, which TextBox and
		/// ComboBox both have but Control does not. The caret numbers are restored unchanged after
		/// whitespace and control characters are dropped; for example, "a b" becomes "ab".
		/// </summary>
		static void fRemoveWhitespace(Control textOrComboBox)
		{
			// Other control types and empty text leave the control untouched.
			if (!(textOrComboBox is TextBox) && !(textOrComboBox is ComboBox) || string.IsNullOrEmpty(textOrComboBox.Text)) {
				return;
			}
			Type type=Type.GetType(textOrComboBox.GetType().AssemblyQualifiedName);
				// AssemblyQualifiedName needed since "BelteNia.ComboBox" is also found
			int selStart=(int)type.GetProperty("SelectionStart").GetValue(textOrComboBox, null);
			int selLength=(int)type.GetProperty("SelectionLength").GetValue(textOrComboBox, null);
			StringBuilder sb=new StringBuilder(textOrComboBox.Text.Length);				// reserve no more than textlength
			string text=textOrComboBox.Text;
			for (int i=0;i<text.Length;i++) {
				char c=text[i];
				if (!Char.IsWhiteSpace(c) && !Char.IsControl(c)) {
					sb.Append(c);
				}
			}
			textOrComboBox.Text=sb.ToString();
			type.GetProperty("SelectionStart").SetValue(textOrComboBox, selStart, null);
			type.GetProperty("SelectionLength").SetValue(textOrComboBox, selLength, null);
		}

		void OnTextChanged(object sender, EventArgs e)
		{
			if (sender==c1ComboBox) {
				if (!fC1AllowSpaces) {
					fRemoveWhitespace(c1ComboBox);
				}
				fC1Valid=fDoInputValidation(c1ComboBox, c1Label, fC1MinLen, null);
			} else if (sender==c2TextBox) {
				if (!fC2AllowSpaces) {
					fRemoveWhitespace(c2TextBox);
				}
				fC2Valid=fDoInputValidation(c2TextBox, c2Label, fC2MinLen, null);
			} else if (fUseC3) {
				if (!fC3AllowSpaces) {
					fRemoveWhitespace((TextBox)sender);
				}
				fC3Valid=fDoInputValidation(c3TextBox, c3Label, fC3MinLen, null);
				if (fValidateC3) {
					// C3 is valid only if it also matches C4 exactly; "abc" against "abd" gives
					// false.
					fC3Valid=fC3Valid && (string.CompareOrdinal(c3TextBox.Text, c4TextBox.Text)==0);
				}
			}

			loginButton.Enabled=(fC1Valid && fC2Valid && fC3Valid);
		}

		/// <summary>
		/// A minLen of 0 always passes without changing colors. The trimmed length is compared, so
		/// "  a " with minimum 2 has length 1 and fails. The label text minus its last character,
		/// the colon appended in GetLoginInfo, names the field in the message.
		/// </summary>
		bool fDoInputValidation(Control inputBox, Label inputLabel, Int32 minLen, System.ComponentModel.CancelEventArgs e)
		{
			if (inputBox==null || minLen==0) {
				return true;
			}

			if (inputBox.Text.Trim().Length>=minLen) {
				inputBox.BackColor=SystemColors.Window;
				fValidationLabel.Text="";
				fValidationLabel.Visible=false;
				messageLabel.BringToFront();
				return true;
			} else {
				inputBox.BackColor=Color.LightYellow;
				fValidationLabel.Visible=true;
				fValidationLabel.Text=string.Format(ASLang.Translate("~The_0_should_consist_of_at_least_1_characters_"), inputLabel.Text.Substring(0, inputLabel.Text.Length-1), minLen);
				if (e!=null) {
					e.Cancel=true;
				}
				return false;
			}
		}

		/// <summary>
		/// The help topic is chosen by comparing the current message and title with translated
		/// strings; unmatched text opens help with an empty topic, and any exception is swallowed.
		/// </summary>
		void fShowHelp()
		{
			try {
				string topicName="";
				if (string.Equals(messageLabel.Text, ASLang.Translate("~Please_enter_your_FluidSIM_Product_ID_credentials_"))) {
					topicName="first-login";
				} else if (string.Equals(messageLabel.Text, ASLang.Translate("~Enter_the_name_and_password_for_the_new_group_"))) {
					topicName="add-group";
				} else if (string.Equals(messageLabel.Text, ASLang.Translate("~Enter_a_new_password_"))) {
					if (string.Equals(Text, ASLang.Translate("~Change_Product_ID_Password"))) {
						topicName="change-admin-password";
					} else {
						topicName="change-group-password";
					}
				} else {
					topicName="";
				}
				ASHtmlHelp.OpenHelp(this, topicName, true);
			} catch {}
		}

		void LoginWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			fDialogClosed=true;
		}

		/// <summary>
		/// Copies the saved C2 (and C3 when used) for the C1 text the user picked.
		/// </summary>
		void c1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (fCredList==null || fCredList.Count==0) {
				return;
			}

			//Note: consider C1,C2 to be a cache. You can change the text in c2TextBox but when you change the
			// C1 selection again it will throw away any changes you made in that combobox.

			foreach (Credentials c in fCredList) {
				if (c.C1==c1ComboBox.Text) {
					c2TextBox.Text=c.C2;
					if (!fUseC3) break;
					c3TextBox.Text=c.C3;
					break;
				}
			}

		}

		/// <summary>
		/// The validation label is placed inside messageLabel, filling it, so when visible it
		/// covers the message. The initializer starts here because its Invoke calls need the window
		/// handle to exist.
		/// </summary>
		void LoginWindow_Load(object sender, EventArgs e)
		{
			fValidationLabel.BackColor=messageLabel.BackColor;
			fValidationLabel.TextAlign=messageLabel.TextAlign;
			fValidationLabel.ForeColor=Color.DarkRed;
			fValidationLabel.AutoSize=false;
			fValidationLabel.Margin=messageLabel.Margin;
			fValidationLabel.Padding=messageLabel.Padding;
			fValidationLabel.Visible=false;
			fValidationLabel.Dock=DockStyle.Fill;
			messageLabel.Controls.Add(fValidationLabel);

			fInitializerBgWorker.RunWorkerAsync();
		}

		/// <summary>
		/// KeyPreview is on, so the form sees these keys before the focused field; Escape closes
		/// through FormClosing, which sets fDialogClosed.
		/// </summary>
		void LoginWindow_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Escape) {
				Close();
			} else if (e.KeyCode==Keys.Return || e.KeyCode==Keys.Enter) {
				loginButton.PerformClick();
			}
		}

		/// <summary>
		/// Input and button are disabled until RunWorkerCompleted decides the outcome, which keeps
		/// a second validation from starting while one runs.
		/// </summary>
		void loginButton_Click(object sender, EventArgs e)
		{
			ShowActivityAnimation=true;
			inputLayoutPanel.Enabled=false;
			loginButton.Enabled=false;
			fLoginIsValid=false;
			fValidatorBgWorker.RunWorkerAsync();
		}

		void inputBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		void LoginWindow_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling suppresses the default context-help pointer mode, so the help page opens
			// directly.
			e.Cancel=true;
			fShowHelp();
		}

		void LoginWindow_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			fShowHelp();
		}

        /// <summary>
        /// Also called directly, with null arguments, from the validator's completion handler when
        /// the response is HTML; the viewer opens modally, owned by this form.
        /// </summary>
        void buttonShowDetails_Click(object sender, EventArgs e)
        {
            try
            {
                if (ServerResponse == null) return;

                Invoke((MethodInvoker)delegate () {
                    ServerResponseViewer srv = new ServerResponseViewer(ServerResponse, this.Text);
                    srv.ShowDialog(this);
                });
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Exception in LoginWindows.buttonShowDetails_Click: " + ex.Message);
            }
        }


		// Windows Form Designer generated code
		System.ComponentModel.IContainer components=null;

		private System.Windows.Forms.Button loginButton;
		private System.Windows.Forms.Label c1Label;
		private System.Windows.Forms.TextBox c2TextBox;
		private System.Windows.Forms.Label c2Label;
		private System.Windows.Forms.ComboBox c1ComboBox;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.TextBox c3TextBox;
		private System.Windows.Forms.Label c3Label;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.TableLayoutPanel inputLayoutPanel;
		private System.Windows.Forms.Label c4Label;
		private System.Windows.Forms.TextBox c4TextBox;
        private System.Windows.Forms.Button buttonShowDetails;

		/// <summary>
		/// Disposes the validator worker and the designer components before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				fValidatorBgWorker.Dispose();
				if(components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the designer layout: four label and box rows in a two-column table, with OK,
		/// Cancel and hidden details buttons; texts starting with "~" are keys of the same form
		/// that is passed to ASLang.Translate elsewhere.
		/// </summary>
		private void InitializeComponent()
		{
				this.loginButton = new System.Windows.Forms.Button();
				this.c3TextBox = new System.Windows.Forms.TextBox();
				this.c1Label = new System.Windows.Forms.Label();
				this.c2TextBox = new System.Windows.Forms.TextBox();
				this.c2Label = new System.Windows.Forms.Label();
				this.c3Label = new System.Windows.Forms.Label();
				this.c1ComboBox = new System.Windows.Forms.ComboBox();
				this.messageLabel = new System.Windows.Forms.Label();
				this.cancelButton = new System.Windows.Forms.Button();
				this.inputLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
				this.c4Label = new System.Windows.Forms.Label();
				this.c4TextBox = new System.Windows.Forms.TextBox();
			    this.buttonShowDetails = new System.Windows.Forms.Button();
			    this.inputLayoutPanel.SuspendLayout();
				this.SuspendLayout();
// 
// loginButton
// 
				this.loginButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
				this.loginButton.Location = new System.Drawing.Point(139, 172);
				this.loginButton.Name = "loginButton";
				this.loginButton.Size = new System.Drawing.Size(75, 23);
				this.loginButton.TabIndex = 2;
				this.loginButton.Text = "~ButtonOK";
				this.loginButton.UseVisualStyleBackColor = true;
				this.loginButton.Click += new System.EventHandler(this.loginButton_Click);
// 
// c3TextBox
// 
				this.c3TextBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.c3TextBox.Location = new System.Drawing.Point(29, 56);
				this.c3TextBox.Name = "c3TextBox";
				this.c3TextBox.Size = new System.Drawing.Size(251, 20);
				this.c3TextBox.TabIndex = 5;
				this.c3TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.inputBox_Validating);
// 
// c1Label
// 
				this.c1Label.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Right));
				this.c1Label.AutoSize = true;
				this.c1Label.Location = new System.Drawing.Point(3, 7);
				this.c1Label.Name = "c1Label";
				this.c1Label.Size = new System.Drawing.Size(20, 13);
				this.c1Label.TabIndex = 0;
				this.c1Label.Text = "C1";
				this.c1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// 
// c2TextBox
// 
				this.c2TextBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.c2TextBox.Location = new System.Drawing.Point(29, 30);
				this.c2TextBox.Name = "c2TextBox";
				this.c2TextBox.Size = new System.Drawing.Size(251, 20);
				this.c2TextBox.TabIndex = 3;
				this.c2TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.inputBox_Validating);
// 
// c2Label
// 
				this.c2Label.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Right));
				this.c2Label.AutoSize = true;
				this.c2Label.Location = new System.Drawing.Point(3, 33);
				this.c2Label.Name = "c2Label";
				this.c2Label.Size = new System.Drawing.Size(20, 13);
				this.c2Label.TabIndex = 2;
				this.c2Label.Text = "C2";
				this.c2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// 
// c3Label
// 
				this.c3Label.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Right));
				this.c3Label.AutoSize = true;
				this.c3Label.Location = new System.Drawing.Point(3, 59);
				this.c3Label.Name = "c3Label";
				this.c3Label.Size = new System.Drawing.Size(20, 13);
				this.c3Label.TabIndex = 4;
				this.c3Label.Text = "C3";
				this.c3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// 
// c1ComboBox
// 
				this.c1ComboBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.c1ComboBox.Location = new System.Drawing.Point(29, 3);
				this.c1ComboBox.Name = "c1ComboBox";
				this.c1ComboBox.Size = new System.Drawing.Size(251, 21);
				this.c1ComboBox.TabIndex = 1;
				this.c1ComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.inputBox_Validating);
// 
// messageLabel
// 
				this.messageLabel.BackColor = System.Drawing.SystemColors.Window;
				this.messageLabel.Dock = System.Windows.Forms.DockStyle.Top;
				this.messageLabel.Location = new System.Drawing.Point(0, 0);
				this.messageLabel.Name = "messageLabel";
				this.messageLabel.Size = new System.Drawing.Size(307, 56);
				this.messageLabel.TabIndex = 0;
				this.messageLabel.Text = "MESSAGE";
				this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// 
// cancelButton
// 
				this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
				this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.cancelButton.Location = new System.Drawing.Point(220, 172);
				this.cancelButton.Name = "cancelButton";
				this.cancelButton.Size = new System.Drawing.Size(75, 23);
				this.cancelButton.TabIndex = 3;
				this.cancelButton.Text = "~ButtonCancel";
				this.cancelButton.UseVisualStyleBackColor = true;
// 
// inputLayoutPanel
// 
				this.inputLayoutPanel.Anchor = (System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
				this.inputLayoutPanel.AutoSize = true;
				this.inputLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
				this.inputLayoutPanel.ColumnCount = 2;
				this.inputLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
				this.inputLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
				this.inputLayoutPanel.Controls.Add(this.c3Label, 0, 2);
				this.inputLayoutPanel.Controls.Add(this.c1ComboBox, 1, 0);
				this.inputLayoutPanel.Controls.Add(this.c2Label, 0, 1);
				this.inputLayoutPanel.Controls.Add(this.c3TextBox, 1, 2);
				this.inputLayoutPanel.Controls.Add(this.c1Label, 0, 0);
				this.inputLayoutPanel.Controls.Add(this.c2TextBox, 1, 1);
				this.inputLayoutPanel.Controls.Add(this.c4Label, 0, 3);
				this.inputLayoutPanel.Controls.Add(this.c4TextBox, 1, 3);
				this.inputLayoutPanel.Location = new System.Drawing.Point(12, 59);
				this.inputLayoutPanel.Name = "inputLayoutPanel";
				this.inputLayoutPanel.RowCount = 4;
				this.inputLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
				this.inputLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
				this.inputLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
				this.inputLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
				this.inputLayoutPanel.Size = new System.Drawing.Size(283, 105);
				this.inputLayoutPanel.TabIndex = 4;
// 
// c4Label
// 
				this.c4Label.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Right));
				this.c4Label.AutoSize = true;
				this.c4Label.Location = new System.Drawing.Point(3, 85);
				this.c4Label.Name = "c4Label";
				this.c4Label.Size = new System.Drawing.Size(20, 13);
				this.c4Label.TabIndex = 4;
				this.c4Label.Text = "C4";
				this.c4Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// 
// c4TextBox
// 
				this.c4TextBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.c4TextBox.Location = new System.Drawing.Point(29, 82);
				this.c4TextBox.Name = "c4TextBox";
				this.c4TextBox.Size = new System.Drawing.Size(251, 20);
				this.c4TextBox.TabIndex = 5;
				this.c4TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.inputBox_Validating);
// 
// buttonShowDetails
// 
                this.buttonShowDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			    this.buttonShowDetails.Location = new System.Drawing.Point(12, 172);
			    this.buttonShowDetails.Name = "buttonShowDetails";
			    this.buttonShowDetails.Size = new System.Drawing.Size(75, 23);
			    this.buttonShowDetails.TabIndex = 5;
			    this.buttonShowDetails.Text = "~ButtonShowDetails";
			    this.buttonShowDetails.UseVisualStyleBackColor = true;
			    this.buttonShowDetails.Visible = false;
			    this.buttonShowDetails.Click += new System.EventHandler(this.buttonShowDetails_Click);
// 
// LoginWindow
// 
				this.AcceptButton = this.loginButton;
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
				this.CancelButton = this.cancelButton;
				this.ClientSize = new System.Drawing.Size(307, 207);
                this.Controls.Add(this.buttonShowDetails);
			    this.Controls.Add(this.inputLayoutPanel);
				this.Controls.Add(this.cancelButton);
				this.Controls.Add(this.messageLabel);
				this.Controls.Add(this.loginButton);
				this.HelpButton = true;
				this.KeyPreview = true;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = "LoginWindow";
				this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.LoginWindow_HelpButtonClicked);
				this.Load += new System.EventHandler(this.LoginWindow_Load);
				this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.LoginWindow_HelpRequested);
				this.inputLayoutPanel.ResumeLayout(false);
				this.inputLayoutPanel.PerformLayout();
				this.ResumeLayout(false);
				this.PerformLayout();
		}
	}
}
