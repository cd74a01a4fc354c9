namespace GaldaRa {
    partial class ChatConfigControl {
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
            this.chatMsgSoundCheckBox = new System.Windows.Forms.CheckBox();
            this.newChatSoundCheckBox = new System.Windows.Forms.CheckBox();
            this.bringToFgCheckBox = new System.Windows.Forms.CheckBox();
            this.windowedConversationsCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chatMsgSoundCheckBox
            // 
            this.chatMsgSoundCheckBox.AutoSize = true;
            this.chatMsgSoundCheckBox.Location = new System.Drawing.Point(3, 3);
            this.chatMsgSoundCheckBox.Name = "chatMsgSoundCheckBox";
            this.chatMsgSoundCheckBox.Size = new System.Drawing.Size(234, 17);
            this.chatMsgSoundCheckBox.TabIndex = 0;
            this.chatMsgSoundCheckBox.Text = "~Play_sound_on_incoming_chat_messages";
            this.chatMsgSoundCheckBox.UseVisualStyleBackColor = true;
            // 
            // newChatSoundCheckBox
            // 
            this.newChatSoundCheckBox.AutoSize = true;
            this.newChatSoundCheckBox.Location = new System.Drawing.Point(3, 26);
            this.newChatSoundCheckBox.Name = "newChatSoundCheckBox";
            this.newChatSoundCheckBox.Size = new System.Drawing.Size(226, 17);
            this.newChatSoundCheckBox.TabIndex = 1;
            this.newChatSoundCheckBox.Text = "~Play_sound_on_incoming_conversations";
            this.newChatSoundCheckBox.UseVisualStyleBackColor = true;
            // 
            // bringToFgCheckBox
            // 
            this.bringToFgCheckBox.AutoSize = true;
            this.bringToFgCheckBox.Location = new System.Drawing.Point(3, 50);
            this.bringToFgCheckBox.Name = "bringToFgCheckBox";
            this.bringToFgCheckBox.Size = new System.Drawing.Size(317, 17);
            this.bringToFgCheckBox.TabIndex = 2;
            this.bringToFgCheckBox.Text = "~Bring_chat_window_to_foreground_on_incoming_messages";
            this.bringToFgCheckBox.UseVisualStyleBackColor = true;
            // 
            // windowedConversationsCheckBox
            // 
            this.windowedConversationsCheckBox.AutoSize = true;
            this.windowedConversationsCheckBox.Location = new System.Drawing.Point(3, 74);
            this.windowedConversationsCheckBox.Name = "windowedConversationsCheckBox";
            this.windowedConversationsCheckBox.Size = new System.Drawing.Size(295, 17);
            this.windowedConversationsCheckBox.TabIndex = 3;
            this.windowedConversationsCheckBox.Text = "~Use_windows_for_each_conversation_instead_of_tabs";
            this.windowedConversationsCheckBox.UseVisualStyleBackColor = true;
            // 
            // ChatConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.windowedConversationsCheckBox);
            this.Controls.Add(this.bringToFgCheckBox);
            this.Controls.Add(this.newChatSoundCheckBox);
            this.Controls.Add(this.chatMsgSoundCheckBox);
            this.Name = "ChatConfigControl";
            this.Size = new System.Drawing.Size(323, 94);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chatMsgSoundCheckBox;
        private System.Windows.Forms.CheckBox newChatSoundCheckBox;
        private System.Windows.Forms.CheckBox bringToFgCheckBox;
        private System.Windows.Forms.CheckBox windowedConversationsCheckBox;
    }
}
