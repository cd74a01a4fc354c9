using System;
using System.Drawing;
using System.Windows.Forms;
using BelteNia;

namespace GaldaRa
{
    /// <summary>
    /// A window of its own for one conversation: it holds the ChatControl taken out of its tab
    /// and gives it the zoom menu of the chat window. The control goes back to the chat window
    /// when this window closes.
    /// </summary>
    internal sealed class SplitChatWindow : Form
    {
        ChatWindow fMainWindow;
        ChatControl fChat;
        ToolStripMenuItem fZoomInMenuItem = new ToolStripMenuItem("~MenuItemTextZoomIn");
        ToolStripMenuItem fZoomOutMenuItem = new ToolStripMenuItem("~MenuItemTextZoomOut");

        public SplitChatWindow(ChatWindow mainWindow, ChatControl chat)
        {
            fMainWindow = mainWindow;
            fChat = chat;
            ClientSize = new Size(584, 362);
            MinimumSize = new Size(400, 300);

            var menu = new MenuStrip();
            var viewMenuItem = new ToolStripMenuItem("~MenuItemView");
            fZoomInMenuItem.ShortcutKeys = Keys.Control | Keys.Add;
            fZoomInMenuItem.Click += delegate { fMainWindow.ZoomIn(); };
            fZoomOutMenuItem.ShortcutKeys = Keys.Control | Keys.Subtract;
            fZoomOutMenuItem.Click += delegate { fMainWindow.ZoomOut(); };
            viewMenuItem.DropDownItems.AddRange(new ToolStripItem[] { fZoomInMenuItem, fZoomOutMenuItem });
            menu.Items.Add(viewMenuItem);
            ASLang.Translate(menu);

            Controls.Add(chat);
            Controls.Add(menu);
            MainMenuStrip = menu;
            UpdateZoomMenuItems();
            // The chat control is not disposed with this window.
            FormClosing += delegate { Controls.Remove(fChat); };
        }

        public void EnsureVisible()
        {
            if (!Visible) { Show(); }
            if (WindowState == FormWindowState.Minimized) { WindowState = FormWindowState.Normal; }
            BringToFront();
            NativeMethods.SetForegroundWindow(Handle);
        }

        public void UpdateZoomMenuItems()
        {
            fZoomInMenuItem.Enabled = fMainWindow.ZoomLevel < fMainWindow.MaxZoomLevel;
            fZoomOutMenuItem.Enabled = fMainWindow.ZoomLevel > fMainWindow.MinZoomLevel;
        }
    }
}
