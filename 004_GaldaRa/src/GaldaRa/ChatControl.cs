/*
 * A WinForms control for one chat conversation: a read-only output box above an editor with Send
 * and attach-file buttons. A send trims the editor text and writes it into the output with the
 * sender's name and time. It then posts a JSON query on a new BackgroundWorker through the shared
 * web client. An attachment is instead sent through a copy of that client while a modal progress
 * dialog is shown; the dialog's Load event starts the send and closing it aborts the upload.
 * Completion handlers on the UI thread write errors in dark red and dispose the worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using BelteNia;

namespace GaldaRa {
    internal sealed class ChatControl: UserControl {
        /// <summary>
        /// fWebCl is the shared client for plain messages and the template for upload clients;
        /// fUploadWebCl exists only while an attachment upload runs and is set back to null when
        /// that upload completes.
        /// </summary>
        RENVEVIAWebClient fWebCl, fUploadWebCl;
        ChatWindow fChatWindow;
        bool fIsAdmin;
        /// <summary>
        /// Holds the dialog of the latest upload; it is only ever assigned, so the progress
        /// handler's null check matters only before the first upload.
        /// </summary>
        ProgressDialog fProgressDlg;
        /// <summary>
        /// Both are reset on the worker thread just before the upload starts: the start time gives
        /// the average speed, and the last-update time limits the speed text to one change per
        /// second.
        /// </summary>
        DateTime fUploadStartTime, fUploadLastUpdateTime;

        IContainer components;
        internal SplitContainer splitContainer1;
        Button sendButton;
        internal ChatRichTextBox chatEditor;
        TableLayoutPanel tableLayoutPanel1;
        FlowLayoutPanel buttonPanel;
        Button sendFileButton;
        internal ChatRichTextBox chatOutput;
        ContextMenuStrip contextMenu;
        ToolStripMenuItem cutContextMenuItem;
        ToolStripMenuItem copyContextMenuItem;
        ToolStripMenuItem pasteContextMenuItem;
        ToolStripSeparator toolStripSeparator1;
        ToolStripMenuItem selectAllMenuItem;

        /// <summary>
        /// InitializeComponent must run before ASLang.Translate so the controls and their "~" text
        /// keys exist when translation walks the control.
        /// </summary>
        public ChatControl(RENVEVIAWebClient renveviaWebClient, ChatWindow chatWindow, string targetGuid, string targetName, string senderGuid,
                           string senderName, bool isAdmin, Technology tech)
        {
            InitializeComponent();
            ASLang.Translate(this);

            fWebCl = renveviaWebClient;
            fChatWindow = chatWindow;
            this.SenderGuid = senderGuid;
            this.SenderName = senderName;
            this.TargetGuid = targetGuid;
            this.TargetName = targetName;
            this.Tech = tech;
            fIsAdmin = isAdmin;
            // Keeps the fixed lower panel at least one pixel taller than the button column, so
            // dragging the splitter cannot hide the buttons.
            splitContainer1.Panel2MinSize = buttonPanel.PreferredSize.Height + 1;
        }

        /// <summary>
        /// Token and Secret are passed unchanged to every QueryServer call made by this control.
        /// </summary>
        public string Token { get; set; }
        public string Secret { get; set; }
        public string SenderGuid { get; private set; }
        public string SenderName { get; set; }
        public string TargetGuid { get; private set; }
        public string TargetName { get; set; }
        public Technology Tech { get; private set; }

        /// <summary>
        /// Writes a header line with the target's name in brown for incoming text, or the sender's
        /// name in blue for outgoing text, then the message in the default color; a blank line
        /// separates it from earlier entries unless the output is empty.
        /// </summary>
        public void AppendMessage(string message, bool isIncoming) {
            if(chatOutput.TextLength > 0)
                chatOutput.AppendText("\n\n");

            StringBuilder outStr;
            Color color;

            if(isIncoming) {
                outStr = new StringBuilder(TargetName);
                color = Color.Brown;
            } else {
                outStr = new StringBuilder(SenderName);
                color = Color.Blue;
            }

            DateTime now = DateTime.Now;
            outStr.Append(" (");
            // The "g" format gives the short date and short time of the current culture; Now is
            // already local, so ToLocalTime leaves it unchanged.
            outStr.Append(now.ToLocalTime().ToString("g"));
            outStr.Append("):\n");
            AppendColoredText(outStr.ToString(), color);
            AppendColoredText(message, chatOutput.ForeColor);
        }

        public void AppendStatusMessage(string statusMessage) {
            if(chatOutput.TextLength > 0)
                chatOutput.AppendText("\n\n");

            AppendColoredText(statusMessage, Color.DarkGreen);
        }

        /// <summary>
        /// An empty incoming message is written first, so the header names the target and the time;
        /// the attachment line follows in slate gray.
        /// </summary>
        public void AppendFileAttachment(ChatWindow.AttachmentLink link) {
            AppendMessage("", true);

            var sizeBuf = new StringBuilder();
            // StrFormatByteSize turns the byte count into short text with a unit; the buffer's
            // current capacity is passed as its length.
            NativeMethods.StrFormatByteSize(link.File.Size, sizeBuf, sizeBuf.Capacity);

            var fileAttachmentText = String.Format(ASLang.Translate("~File_attachment_0_1_2"), link.Link, sizeBuf.ToString(), link.File.Name) +
                                     Environment.NewLine;
            AppendColoredText(fileAttachmentText, Color.SlateGray);
        }

        /// <summary>
        /// Returns without any message when the file cannot be read. Otherwise it checks the size
        /// and shows a modal progress dialog on a 0–1000 scale; ShowDialog blocks until the dialog
        /// closes, either through the worker on success or by the user.
        /// </summary>
        public void UploadFile(string filePath)
        {
            long fileSize = -1;
            string fileName = null;

            try
            {
                var fileInfo = new FileInfo(filePath);
                fileSize = fileInfo.Length;
                fileName = fileInfo.Name;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is System.Security.SecurityException || ex is
                                       UnauthorizedAccessException || ex is PathTooLongException || ex is NotSupportedException || ex is
                                       IOException || ex is FileNotFoundException)
            {
                return;
            }

            // Limit the file size based on client's capabilities. The server might further restrict this.
            long maxFileSize = fWebCl.GetMaxUploadSize(Tech);

            // A file of exactly the maximum size is allowed; only larger files get the message
            // box.
            if(fileSize > maxFileSize) {
                var maxFileSizeBuf = new StringBuilder();
                NativeMethods.StrFormatByteSize(maxFileSize, maxFileSizeBuf, maxFileSizeBuf.Capacity);
                MessageBox.Show(ParentForm, String.Format(ASLang.Translate("~File_is_too_large_The_maximum_file_size_is_0_"), maxFileSizeBuf.ToString()),
                                ASLang.Translate("~Upload_file"));
                return;
            }

            // The 0–1000 range gives tenths of a percent, matching the progress handler's
            // percentage times ten.
            fProgressDlg = new ProgressDialog(ParentForm.Icon, 0, 1000, fileName);
            // The progress handler reads the file name back from Tag to build its speed text.
            fProgressDlg.Tag = fileName;
            fProgressDlg.Text = ASLang.Translate("~Sending_file_0_");
            // Starting the send from Load ensures the dialog exists before any progress event or
            // success Invoke reaches it.
            fProgressDlg.Load += (a, b) => Send(filePath, fileSize);
            // Closing the dialog aborts the upload only if the upload client is still set; the
            // upload's completion handler sets it to null.
            fProgressDlg.FormClosed += (a, b) => {
                if(fUploadWebCl != null)
                    fUploadWebCl.Abort();
            };
            fProgressDlg.ShowDialog(ParentForm);
        }

        public void Cut() {
            chatEditor.Cut();
        }

        public void Copy() {
            // Copy from the output field only if nothing is selected in the editor.
            if(!String.IsNullOrEmpty(chatEditor.SelectedText))
                chatEditor.Copy();
            else
                chatOutput.Copy();
        }

        public void Paste() {
            chatEditor.Select(); // Focus the editor so the user sees where the text was pasted.
            chatEditor.PastePlainText();
        }

        /// <summary>
        /// The whole output is selected only when part of it is already selected; otherwise Select
        /// All works on the editor.
        /// </summary>
        public void SelectAll() {
            if(chatOutput.SelectedText.Length > 0)
                chatOutput.SelectAll();
            else
                chatEditor.SelectAll();
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        void AppendError(string error) {
            if(chatOutput.TextLength > 0)
                chatOutput.AppendText("\n\n");

            AppendColoredText(error, Color.DarkRed);
        }

        /// <summary>
        /// Moving the caret to the end with no selection makes SelectionColor apply to the appended
        /// text; the color is then reset so later typing or appends start in the default color.
        /// </summary>
        private void AppendColoredText(string text, Color color) {
            chatOutput.SelectionStart = chatOutput.TextLength;
            chatOutput.SelectionLength = 0;
            chatOutput.SelectionColor = color;
            chatOutput.AppendText(text);
            chatOutput.SelectionColor = chatOutput.ForeColor;
            // Ensure that the scrollbar stays to bottom.
            NativeMethods.SendMessage(chatOutput.Handle, 0x115, (IntPtr)7, IntPtr.Zero);
        }

        /// <summary>
        /// Returns without doing anything when the trimmed editor text is empty and there is no
        /// file. With a file, an empty message is allowed. The text is echoed as outgoing, with the
        /// file name in brown after it. A plain message goes through the shared client, while an
        /// attachment gets its own client with progress reporting.
        /// </summary>
        private void Send(string filePath, long fileSize)
        {
            string message = chatEditor.Text.Trim();
            if(message.Length == 0 && String.IsNullOrEmpty(filePath))
                return;

            string fileName = Path.GetFileName(filePath);

            AppendMessage(message, false);

            if(!String.IsNullOrEmpty(fileName))
                AppendColoredText(fileName, Color.Brown);

            // With no TargetGuid the query gets a null target list instead of an empty one.
            var targetGuids = (List<string>)null;

            if(!String.IsNullOrEmpty(TargetGuid))
                targetGuids = new List<string>( new [] { TargetGuid } );

            var sendMessageBgWorker = new BackgroundWorker();

            JsonSendChatQuery query;

            if(String.IsNullOrEmpty(fileName)) {
                // The sender's name goes into the query only for an admin; other senders pass
                // null.
                query = new JsonSendChatQuery(targetGuids, fIsAdmin ? SenderName : null, message);
                sendMessageBgWorker.DoWork += fChatMsgBgWorker_DoWork;
                sendMessageBgWorker.RunWorkerCompleted += fChatMsgBgWorker_RunWorkerCompleted;
            } else {
                // The attachment query carries the file path and size, which the upload worker
                // reads back from it.
                query = new JsonSendChatAttachmentQuery(targetGuids, fIsAdmin ? SenderName : null, message, fileName, filePath, fileSize);
                sendMessageBgWorker.DoWork += fFileUploadBgWorker_DoWork;
                fUploadWebCl = new RENVEVIAWebClient(fWebCl);
                fUploadWebCl.UploadProgressChanged += fFileUploadProgressChanged;
                sendMessageBgWorker.RunWorkerCompleted += fFileUploadBgWorker_RunWorkerCompleted;
            }

            // The editor is cleared only after the worker is started; the query has already copied
            // the message text.
            sendMessageBgWorker.RunWorkerAsync(query);
            // Setting the zoom to 1 and then back forces the saved factor to be applied again to
            // the cleared editor.
            float zoomFactor = chatEditor.ZoomFactor;
            chatEditor.Clear();
            chatEditor.ZoomFactor = 1;
            chatEditor.ZoomFactor = zoomFactor;
        }

        /// <summary>
        /// Runs on the worker thread. Passes no file path, and ignores the error text from
        /// QueryServer. A null reply puts a translated error into Result, which the completion
        /// handler writes to the output.
        /// </summary>
        private void fChatMsgBgWorker_DoWork(object sender, DoWorkEventArgs e) {
            string error = null;
            var reply = fWebCl.QueryServer<JsonReply>(ParentForm, (JsonSendChatQuery)(e.Argument),
                                                      this.Tech, "sendmessage.pl", Token, Secret, null,
                                                      true, ref error);
            if(reply == null)
                e.Result = ASLang.Translate("~_Message_could_not_be_sent_due_to_a_server_communication_error_");
        }

        /// <summary>
        /// Result is never set here, so upload errors reach the output only through the Invoke
        /// below. Success closes the progress dialog by setting its DialogResult on the dialog's
        /// own thread.
        /// </summary>
        private void fFileUploadBgWorker_DoWork(object sender, DoWorkEventArgs e) {
            string error = null;

            var query = (JsonSendChatAttachmentQuery)(e.Argument);
            string filePath = query.FilePath;
            fUploadStartTime = DateTime.UtcNow;
            fUploadLastUpdateTime = fUploadStartTime;
            // Passing the file path as the attachment lets this copied client report upload
            // progress to fFileUploadProgressChanged.
            var result = fUploadWebCl.QueryServer<JsonReply>(ParentForm, query, this.Tech, "sendmessage.pl", Token, Secret, filePath, true, ref error);

            if(result != null)
                fProgressDlg.Invoke((MethodInvoker)( () => fProgressDlg.DialogResult = DialogResult.OK ));

            if(error != null)
                this.Invoke((MethodInvoker)( () => AppendError(error) ));
        }

        /// <summary>
        /// Runs on the UI thread; each send creates a new worker, so each worker is disposed here.
        /// </summary>
        private void fChatMsgBgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            string error = (string)e.Result;
            if(error != null)
                AppendError(error);
            ((BackgroundWorker)sender).Dispose();
        }

        /// <summary>
        /// Disposing the upload client and setting the field to null keeps the dialog's close
        /// handler from calling Abort on it afterwards.
        /// </summary>
        private void fFileUploadBgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            string error = (string)e.Result;
            if(error != null)
                AppendError(error);
            fUploadWebCl.Dispose();
            fUploadWebCl = null;
            ((BackgroundWorker)sender).Dispose();
        }

        /// <summary>
        /// Shows the average speed since the start, which stays 0 during the first second. Example:
        /// 3,000,000 bytes after 2 s is 1,500,000 B/s, which is at least 1024×1024, so it shows
        /// about 1.4 MB/s. Any exception, such as from a closed dialog, is swallowed.
        /// </summary>
        private void fFileUploadProgressChanged(object sender, UploadProgressChangedEventArgs e) {
            if(fProgressDlg == null)
                return;

            try {
                var currentTime = DateTime.UtcNow;
                var elapsedTime = currentTime - fUploadStartTime;
                double bytesPerSecond = 0;

                if(elapsedTime.TotalSeconds > 1)
                    bytesPerSecond = e.BytesSent / elapsedTime.TotalSeconds;

                if((currentTime - fUploadLastUpdateTime).TotalSeconds > 1) {
                    string fileName = (string)fProgressDlg.Tag;
                    if(bytesPerSecond < 1024)
                        fProgressDlg.Message = String.Format("{0}: {1:0} B/s", fileName, bytesPerSecond);
                    else if(bytesPerSecond < 1024 * 1024)
                        fProgressDlg.Message = String.Format("{0}: {1:0} KB/s", fileName, bytesPerSecond / 1024);
                    else
                        fProgressDlg.Message = String.Format("{0}: {1:0.0} MB/s", fileName, bytesPerSecond / 1024 / 1024);
                    fUploadLastUpdateTime = currentTime;
                }

                if(e.TotalBytesToSend > 0) {
                    // Example: 250 of 1000 bytes sent is 25 %, which becomes position 250; the
                    // position is capped at 1000 in case more bytes are reported than expected.
                    double percentage = ((double)e.BytesSent / e.TotalBytesToSend) * 100;
                    int progressPos = (int)(percentage * 10);
                    fProgressDlg.ProgressValue = ( progressPos > 1000 ? 1000 : progressPos );
                    fProgressDlg.Invoke( (MethodInvoker)( () => {
                                                              string newText = String.Format(ASLang.Translate("~Sending_file_0_0_"), percentage);
                                                              if(newText != fProgressDlg.Text)
                                                                  fProgressDlg.Text = newText;
                                                          } ) );
                }
            } catch { }
        }

        private void chatEditor_KeyDown(object sender, KeyEventArgs e) {
            // KeyData includes modifier keys, so only a bare Enter sends; Shift+Enter does not
            // match and reaches the editor.
            if(e.KeyData == Keys.Return || e.KeyData == Keys.Enter) {
                // Suppress the annoying PING.
                e.SuppressKeyPress = true;
                e.Handled = true;
                Send(null, 0);
            }
        }

        private void ChatControl_Load(object sender, EventArgs e) {
            chatEditor.Select();
        }

        private void chatOutput_MouseUp(object sender, MouseEventArgs e) {
            // The caret is hidden again on mouse-up, because a click can bring it back after
            // mouse-down.
            NativeMethods.HideCaret(chatOutput.Handle);

            // The output field does not have a context menu, so show the chat control's menu.
            if(e.Button == MouseButtons.Right)
                this.ContextMenuStrip.Show(this, PointToClient(MousePosition));
        }

        private void chatOutput_MouseDown(object sender, MouseEventArgs e) {
            // Hide the caret in the output rich text box. For whatever reason the annoying caret reappears there constantly.
            NativeMethods.HideCaret(chatOutput.Handle);
        }

        private void fOnLinkClick(object sender, LinkClickedEventArgs e) {
            if(e.LinkText.TrimStart().StartsWith("file:#")) {
                // This is a link to a file attachment, not some actual web link.
                fChatWindow.DownloadFileAttachment(e.LinkText);
                return;
            }

            string url = null;
            try {
                var uri = new Uri(e.LinkText);
                // Only open web links; don't open local file paths or other protocol handlers.
                if(uri.IsFile || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                    return;
                url = uri.AbsoluteUri;
            } catch(UriFormatException) {
                url = "http://" + e.LinkText;
            }

            try {
                Process.Start(url);
            } catch(Exception ex) {
                if(ex is System.ComponentModel.Win32Exception || ex is ObjectDisposedException || ex is System.IO.FileNotFoundException)
                    return;
                throw;
            }
        }

        private void sendButton_Click(object sender, EventArgs e) {
            Send(null, 0);
            chatEditor.Select(); // In case the focus was changed by clicking on the send button.
        }

        /// <summary>
        /// The editor gets the focus first. The file dialog is disposed before the upload starts,
        /// and cancelling it ends the click without sending.
        /// </summary>
        private void sendFileButton_Click(object sender, EventArgs e)
        {
            chatEditor.Select();

            string filePath;
            using(var openFileDlg = new OpenFileDialog() {
                RestoreDirectory = true,
            })
            {
                if(openFileDlg.ShowDialog(this) != DialogResult.OK)
                    return;
                
                filePath = openFileDlg.FileName;
            }

            UploadFile(filePath);
        }

        private void chatOutput_SelectionChanged(object sender, EventArgs e) {
            // Deselect whatever is selected in the editor to ensure that CTRL-C copies whatever is selected in the output.
            chatEditor.SelectionLength = 0;
        }

        private void chatEditor_SelectionChanged(object sender, EventArgs e) {
            // Deselect whatever is selected in the output to ensure that CTRL-C copies whatever is selected in the editor.
            chatOutput.SelectionLength = 0;
        }

        private void chatEditor_MouseUp(object sender, MouseEventArgs e) {
            // Show the chat control's context menu if the user right-clicked on the chat editor (there's no context menu there).
            if(e.Button == MouseButtons.Right)
                this.ContextMenuStrip.Show(this, PointToClient(MousePosition));
        }

        private void cutContextMenuItem_Click(object sender, EventArgs e) {
            Cut();
        }

        private void copyContextMenuItem_Click(object sender, EventArgs e) {
            Copy();
        }

        private void pasteContextMenuItem_Click(object sender, EventArgs e) {
            Paste();
        }

        private void selectAllMenuItem_Click(object sender, EventArgs e) {
            SelectAll();
        }

        /// <summary>
        /// Cut needs a selection in the editor, because the output is read-only. Copy needs a
        /// selection in either box, and Paste needs text on the clipboard. Select All is always
        /// enabled.
        /// </summary>
        private void contextMenu_Opening(object sender, CancelEventArgs e) {
            cutContextMenuItem.Enabled = ( chatEditor.SelectionLength > 0 );
            copyContextMenuItem.Enabled = ( chatOutput.SelectionLength > 0 || chatEditor.SelectionLength > 0 );
            pasteContextMenuItem.Enabled = Clipboard.GetDataObject().GetDataPresent(DataFormats.Text);
        }

        /// <summary>
        /// Builds the layout: output on top, and the editor with the button column in a
        /// fixed-height lower panel. Both boxes use zoom 1.4, and the editor is limited to 1000
        /// characters. Texts starting with "~" are keys that the constructor's ASLang.Translate
        /// call replaces.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.splitContainer1 = new SplitContainer();
            this.chatOutput = new ChatRichTextBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.chatEditor = new ChatRichTextBox();
            this.buttonPanel = new FlowLayoutPanel();
            this.sendButton = new Button();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.cutContextMenuItem = new ToolStripMenuItem();
            this.copyContextMenuItem = new ToolStripMenuItem();
            this.pasteContextMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.selectAllMenuItem = new ToolStripMenuItem();
            this.sendFileButton = new Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            //
            // splitContainer1
            //
            this.splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel2;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Margin = new Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.chatOutput);
            this.splitContainer1.Panel1.Padding = new Padding(0, 0, 0, 3);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Size = new Size(360, 230);
            this.splitContainer1.SplitterDistance = 102;
            this.splitContainer1.TabIndex = 999;
            this.splitContainer1.TabStop = false;
            //
            // chatOutput
            //
            this.chatOutput.BackColor = SystemColors.Window;
            this.chatOutput.BorderStyle = BorderStyle.None;
            this.chatOutput.Dock = DockStyle.Fill;
            this.chatOutput.HideSelection = false;
            this.chatOutput.Location = new Point(0, 0);
            this.chatOutput.Margin = new Padding(0);
            this.chatOutput.Name = "chatOutput";
            this.chatOutput.ReadOnly = true;
            this.chatOutput.ShortcutsEnabled = false;
            this.chatOutput.Size = new Size(358, 97);
            this.chatOutput.TabIndex = 1;
            this.chatOutput.TabStop = false;
            this.chatOutput.Text = "";
            this.chatOutput.ZoomFactor = 1.4f;
            this.chatOutput.LinkClicked += new LinkClickedEventHandler(this.fOnLinkClick);
            this.chatOutput.SelectionChanged += new EventHandler(this.chatOutput_SelectionChanged);
            this.chatOutput.MouseDown += new MouseEventHandler(this.chatOutput_MouseDown);
            this.chatOutput.MouseUp += new MouseEventHandler(this.chatOutput_MouseUp);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.chatEditor, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonPanel, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new Size(358, 122);
            this.tableLayoutPanel1.TabIndex = 1003;
            //
            // chatEditor
            //
            this.chatEditor.AcceptsTab = true;
            this.chatEditor.BorderStyle = BorderStyle.None;
            this.chatEditor.Dock = DockStyle.Fill;
            this.chatEditor.HideSelection = false;
            this.chatEditor.Location = new Point(0, 0);
            this.chatEditor.Margin = new Padding(0);
            this.chatEditor.MaxLength = 1000;
            this.chatEditor.Name = "chatEditor";
            this.chatEditor.Size = new Size(264, 122);
            this.chatEditor.TabIndex = 0;
            this.chatEditor.Text = "";
            this.chatEditor.ZoomFactor = 1.4f;
            this.chatEditor.LinkClicked += new LinkClickedEventHandler(this.fOnLinkClick);
            this.chatEditor.SelectionChanged += new EventHandler(this.chatEditor_SelectionChanged);
            this.chatEditor.KeyDown += new KeyEventHandler(this.chatEditor_KeyDown);
            this.chatEditor.MouseUp += new MouseEventHandler(this.chatEditor_MouseUp);
            //
            // buttonPanel
            //
            this.buttonPanel.AutoSize = true;
            this.buttonPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonPanel.Controls.Add(this.sendFileButton);
            this.buttonPanel.Controls.Add(this.sendButton);
            this.buttonPanel.FlowDirection = FlowDirection.TopDown;
            this.buttonPanel.Location = new Point(264, 0);
            this.buttonPanel.Margin = new Padding(0);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new Size(94, 60);
            this.buttonPanel.TabIndex = 1002;
            //
            // sendButton
            //
            this.sendButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.sendButton.Location = new Point(0, 34);
            this.sendButton.Margin = new Padding(0);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new Size(94, 26);
            this.sendButton.TabIndex = 1000;
            this.sendButton.Text = "~ButtonSend";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new EventHandler(this.sendButton_Click);
            //
            // contextMenu
            //
            this.contextMenu.Items.AddRange(new ToolStripItem[] {
                this.cutContextMenuItem,
                this.copyContextMenuItem,
                this.pasteContextMenuItem,
                this.toolStripSeparator1,
                this.selectAllMenuItem});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new Size(225, 98);
            this.contextMenu.Opening += new CancelEventHandler(this.contextMenu_Opening);
            //
            // cutContextMenuItem
            //
            this.cutContextMenuItem.Image = GaldaRa.Properties.Resources.cutMenuItem;
            this.cutContextMenuItem.Name = "cutContextMenuItem";
            this.cutContextMenuItem.ShortcutKeys = Keys.Control | Keys.X;
            this.cutContextMenuItem.Size = new Size(224, 22);
            this.cutContextMenuItem.Text = "~MenuItemCut";
            this.cutContextMenuItem.Click += new EventHandler(this.cutContextMenuItem_Click);
            //
            // copyContextMenuItem
            //
            this.copyContextMenuItem.Image = GaldaRa.Properties.Resources.copyMenuItem;
            this.copyContextMenuItem.Name = "copyContextMenuItem";
            this.copyContextMenuItem.ShortcutKeys = Keys.Control | Keys.C;
            this.copyContextMenuItem.Size = new Size(224, 22);
            this.copyContextMenuItem.Text = "~MenuItemCopy";
            this.copyContextMenuItem.Click += new EventHandler(this.copyContextMenuItem_Click);
            //
            // pasteContextMenuItem
            //
            this.pasteContextMenuItem.Image = GaldaRa.Properties.Resources.pasteMenuItem;
            this.pasteContextMenuItem.Name = "pasteContextMenuItem";
            this.pasteContextMenuItem.ShortcutKeys = Keys.Control | Keys.V;
            this.pasteContextMenuItem.Size = new Size(224, 22);
            this.pasteContextMenuItem.Text = "~MenuItemPaste";
            this.pasteContextMenuItem.Click += new EventHandler(this.pasteContextMenuItem_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(221, 6);
            //
            // selectAllMenuItem
            //
            this.selectAllMenuItem.Name = "selectAllMenuItem";
            this.selectAllMenuItem.ShortcutKeys = Keys.Control | Keys.A;
            this.selectAllMenuItem.Size = new Size(224, 22);
            this.selectAllMenuItem.Text = "~MenuItemSelectAll";
            this.selectAllMenuItem.Click += new EventHandler(this.selectAllMenuItem_Click);
            //
            // sendFileButton
            //
            this.sendFileButton.Anchor = AnchorStyles.Right;
            this.sendFileButton.AutoSize = true;
            this.sendFileButton.Image = GaldaRa.Properties.Resources.attachment;
            this.sendFileButton.Location = new Point(35, 0);
            this.sendFileButton.Margin = new Padding(0, 0, 0, 2);
            this.sendFileButton.Name = "sendFileButton";
            this.sendFileButton.Size = new Size(59, 32);
            this.sendFileButton.TabIndex = 1001;
            this.sendFileButton.Text = "...";
            this.sendFileButton.TextAlign = ContentAlignment.BottomRight;
            this.sendFileButton.UseVisualStyleBackColor = true;
            this.sendFileButton.Click += new EventHandler(this.sendFileButton_Click);
            //
            // ChatControl
            //
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenu;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new Padding(0);
            this.Name = "ChatControl";
            this.Size = new Size(360, 230);
            this.Load += new EventHandler(this.ChatControl_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
