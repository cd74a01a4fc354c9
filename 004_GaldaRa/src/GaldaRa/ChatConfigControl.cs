using System.Windows.Forms;
using BelteNia;

namespace GaldaRa {
    /// <summary>
    /// A configuration control for chat settings
    /// </summary>
    public partial class ChatConfigControl : UserControl {
        /// <summary>
        /// A chat window for deducing settings
        /// When the settings are applied, MainChatWindow.SplitTabsIntoWindows() or TabifySplitWindows() is called
        /// </summary>
        public ChatWindow MainChatWindow { get; set; }

        public ChatConfigControl()
            : base() {
            InitializeComponent();
            if(!this.DesignMode){
                // Runs after InitializeComponent so translation replaces the Text keys it has just
                // set; in the constructor the control is not yet sited, so DesignMode reads false
                // here.
                ASLang.Translate(this);
                // Load before copying values so the boxes show the stored choices.
                Globals.Settings.Load();
                chatMsgSoundCheckBox.Checked = Globals.Settings.SoundOnChatMsg;
                newChatSoundCheckBox.Checked = Globals.Settings.SoundOnConversation;
                bringToFgCheckBox.Checked = Globals.Settings.BringToForeground;
                windowedConversationsCheckBox.Checked = Globals.Settings.WindowedConversations;
            }
        }

        /// <summary>
        /// Applies all the settings, saves them, and applied setting-driven changes to the application
        /// </summary>
        public void ApplySettings(){
            Globals.Settings.SoundOnChatMsg = chatMsgSoundCheckBox.Checked;
            Globals.Settings.SoundOnConversation = newChatSoundCheckBox.Checked;
            Globals.Settings.BringToForeground = bringToFgCheckBox.Checked;
            Globals.Settings.WindowedConversations = windowedConversationsCheckBox.Checked;
            // All four values are assigned first so this one Save stores them together.
            Globals.Settings.Save();

            // Apply necessary changes
            if (MainChatWindow != null) {
                // This runs on every apply, whether or not the choice changed; without
                // MainChatWindow the choice is only saved.
                if (Globals.Settings.WindowedConversations) {
                    // Tabbed to Windowed transition
                    MainChatWindow.SplitTabsIntoWindows();
                } else {
                    // Windowed to Tabbed transition
                    MainChatWindow.TabifySplitWindows();
                }
            }
        }
    }
}
