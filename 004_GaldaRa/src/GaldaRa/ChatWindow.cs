/*
 * Hosts chat conversations, one tab per target and technology, each tab holding a ChatControl, and
 * can also show each conversation in its own SplitChatWindow. A MessageMonitor gets each
 * technology with its token, secret and an interval. Its ChatMessagesArrived handler sends each
 * message to the matching tab, or opens one when none exists. It also numbers file attachments as
 * links, plays a sound and brings windows forward as the settings say. A single zoom level is
 * shared by all tabs and saved in Globals.Settings. The monitor's intervals switch between active
 * and inactive values as windows are shown or hidden, and attachments download through a WebClient
 * behind a modal ProgressDialog.
 */
using BelteNia;
using BelteNia.Native;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Media;
using System.Net;
using System.Windows.Forms;

namespace GaldaRa
{
  public sealed class ChatWindow : Form
  {
    /// <summary>
    /// Pairs a received FileAttachment with the "file:#N" link text placed in the chat;
    /// DownloadFileAttachment looks entries up by Link.
    /// </summary>
    internal class AttachmentLink
    {
      public FileAttachment File { get; set; }
      public string Link { get; set; }
      public uint LinkNumber { get; set; }
    }
    /// <summary>
    /// Resolves a display name from a guid when a target or sender name is empty; the field may be
    /// null, in which case names are left as they are.
    /// </summary>
    public delegate string GetUsernameForGuid_Type(string guid);
    public GetUsernameForGuid_Type GetUsernameForGuid;

    /// <summary>
    /// Zoom factor is DEFAULT_ZOOM_FACTOR + TEXT_ZOOM_STEP * level, so level -4 gives 0.8, level 0
    /// gives 1.4 and level 12 gives 3.2.
    /// </summary>
    private const float TEXT_ZOOM_STEP = 0.15f;
    private const int MIN_ZOOM_LEVEL = -4;
    private const int MAX_ZOOM_LEVEL = 12;
    private const float DEFAULT_ZOOM_FACTOR = 1.4f;

    /// <summary>
    /// Kept within MIN_ZOOM_LEVEL..MAX_ZOOM_LEVEL by the constructor's clamp and the bound checks
    /// in ZoomIn and ZoomOut.
    /// </summary>
    private int fZoomLevel;
    private IWin32Window fOwner;
    private RENVEVIAWebClient fWebCl;
    private MessageMonitor fMsgMonitor;
    private SoundPlayer fSoundNewChatMsg = new SoundPlayer(GaldaRa.Properties.Resources.new_chat_message);
    private SoundPlayer fSoundNewChatConv = new SoundPlayer(GaldaRa.Properties.Resources.new_chat_conversation);
    private string fSenderGuid;
    private string fSenderName;
    private bool fIsAdmin;
    /// <summary>
    /// Shared by all conversations, so link numbers keep rising across tabs rather than restarting
    /// per chat.
    /// </summary>
    private List<AttachmentLink> fAttachments = new List<AttachmentLink>();
    /// <summary>
    /// Maps a conversation's ChatControl to its separate window; the window's FormClosed handler
    /// and TabifySplitWindows remove entries.
    /// </summary>
    private Dictionary<ChatControl, SplitChatWindow> fChatWindows = new Dictionary<ChatControl, SplitChatWindow>();

    /// <summary>
    /// Download state used by the progress handler; fDownloadLastUpdateTime starts at
    /// DateTime.MinValue, so the first progress event always refreshes the rate text.
    /// </summary>
    private WebClient fDownloadWebCl;
    private DateTime fDownloadStartTime;
    private DateTime fDownloadLastUpdateTime;

    private IContainer components;
    private TabControl tabControl;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem editToolStripMenuItem;
    private ToolStripMenuItem cutMenuItem;
    private ToolStripMenuItem copyMenuItem;
    private ToolStripMenuItem pasteMenuItem;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem selectAllMenuItem;
    private ToolStripMenuItem helpToolStripMenuItem;
    private ToolStripMenuItem contentsMenuItem;
    private ToolStripMenuItem menuItemViewToolStripMenuItem;
    private ToolStripMenuItem zoomInMenuItem;
    private ToolStripMenuItem zoomOutMenuItem;
    private ToolStripMenuItem defaultZoomMenuItem;

    public MessageMonitor MessageMonitor { get { return fMsgMonitor; } }
    /// <summary>
    /// Setting the name also pushes it to every open ChatControl; the constructor sets it before
    /// any tab exists.
    /// </summary>
    public string SenderName
    {
      get { return fSenderName; }
      set
      {
        fSenderName = value;
        foreach (TabPage tabPage in tabControl.TabPages)
        {
          ((ChatControl)tabPage.Tag).SenderName = value;
        }
      }
    }

    /// <summary>
    /// Each change is written to the settings and saved at once, so the level survives a restart.
    /// </summary>
    public int ZoomLevel
    {
      get { return fZoomLevel; }
      private set
      {
        fZoomLevel = value;
        Globals.Settings.TextZoomLevel = value;
        Globals.Settings.Save();
      }
    }

    public int MaxZoomLevel
    {
      get { return MAX_ZOOM_LEVEL; }
    }

    public int MinZoomLevel
    {
      get { return MIN_ZOOM_LEVEL; }
    }

    /// <summary>
    /// Settings are loaded before TextZoomLevel is read, and the monitor is created last and
    /// subscribed to incoming messages.
    /// </summary>
    public ChatWindow(IWin32Window owner, Icon icon, RENVEVIAWebClient renveviaWebCl, string senderGuid, string senderName, bool isAdmin)
    {
      InitializeComponent();
      ASLang.Translate(this);

      Globals.Settings.Load();

      fOwner = owner;
      fWebCl = renveviaWebCl;
      fSenderGuid = senderGuid;
      SenderName = senderName;
      fIsAdmin = isAdmin;

      Icon = icon;

      // A stored level outside the range is clamped, e.g. 20 becomes 12 and -7 becomes -4.
      if (Globals.Settings.TextZoomLevel > MAX_ZOOM_LEVEL)
      {
        fZoomLevel = MAX_ZOOM_LEVEL;
      }
      else if (Globals.Settings.TextZoomLevel < MIN_ZOOM_LEVEL)
      {
        fZoomLevel = MIN_ZOOM_LEVEL;
      }
      else
      {
        fZoomLevel = Globals.Settings.TextZoomLevel;
      }

      // No tabs exist yet, so this touches no control; each tab gets the level later in OpenChat.
      fUpdateZoomLevel();
      fUpdateZoomMenuItems();

      fMsgMonitor = new MessageMonitor(renveviaWebCl, this);
      fMsgMonitor.ChatMessagesArrived += new EventHandler<MessagesArrivedEventArgs>(fMsgMonitor_ChatMessagesArrived);
      Handle.ToInt32(); // create window handle
    }

    /// <summary>
    /// Registers a technology with its inactive-chat interval and then starts the monitor.
    /// </summary>
    public void AddTechnology(Technology tech, string token, string secret)
    {
      RENVEVIAWebClient.TimeValues timeValues = fWebCl.GetTimeValues(tech);
      fMsgMonitor.AddTechnology(tech, token, secret, timeValues.InactiveChat);
      fMsgMonitor.Start();
    }

    public void RemoveTechnology(Technology tech)
    {
      fMsgMonitor.RemoveTechnology(tech);
    }

    /// <summary>
    /// Opens a conversation or reuses an existing one; tabs are named by target guid plus
    /// technology name, e.g. "abc" and Hydraulics give the key "abcHydraulics".
    /// </summary>
    public void OpenChat(string targetGuid, string targetName, string token, string secret, Technology tech, bool showWindow, string fileToUpload)
    {
      string key = targetGuid + tech.ToString();
      if (tabControl.TabPages.ContainsKey(key))
      {
        tabControl.SelectTab(tabControl.TabPages[key]);
        var chatControl = (ChatControl)tabControl.SelectedTab.Tag;

        if (showWindow)
        {
          if (Globals.Settings.WindowedConversations)
          {
            // A split window is created here on demand when windowed mode is on but this
            // conversation has none yet.
            if (!fChatWindows.ContainsKey(chatControl))
              fCreateSplitChatWindow(tabControl.SelectedTab.Text, chatControl);
            fChatWindows[chatControl].EnsureVisible();
          }
          else
          {
            fEnsureVisible();
          }
        }

        if (!string.IsNullOrEmpty(fileToUpload))
          chatControl.UploadFile(fileToUpload);
        return;
      }

      // The name comes from the lookup delegate first; admins get a translated placeholder if it
      // is still empty.
      if (string.IsNullOrEmpty(targetName) && GetUsernameForGuid != null)
        targetName = GetUsernameForGuid(targetGuid);
      if (string.IsNullOrEmpty(targetName) && fIsAdmin)
        targetName = ASLang.Translate("~_Unknown_user_");

      // A newly opened chat registers its technology with the active interval and also switches
      // that technology to the active interval explicitly.
      RENVEVIAWebClient.TimeValues timeValues = fWebCl.GetTimeValues(tech);
      fMsgMonitor.AddTechnology(tech, token, secret, timeValues.ActiveChat);
      fMsgMonitor.ChangeInterval(tech, timeValues.ActiveChat);
      fMsgMonitor.Start();

      string tabText;
      // Non-admins see a fixed label per technology, with any other technology falling to the
      // default label; admins see the target's name.
      if (!fIsAdmin)
      {
        switch (tech)
        {
          case Technology.Pneumatics: tabText = ASLang.Translate("~Admin_FluidSIM_P_"); break;
          case Technology.Hydraulics: tabText = ASLang.Translate("~Admin_FluidSIM_H_"); break;
          case Technology.MecLab: tabText = ASLang.Translate("~Admin_FluidSIM_M_"); break;
          default: tabText = ASLang.Translate("~Admin_FluidSIM_E_"); break;
        }
      }
      else
      {
        tabText = targetName;
      }
      // Add(key, text) sets the page Name to key, which ContainsKey and TabPages[key] match on
      // later.
      tabControl.TabPages.Add(key, tabText);
      TabPage newTabPage = tabControl.TabPages[key];
      newTabPage.UseVisualStyleBackColor = true;
      // Padding is a struct, so it is copied, changed and assigned back.
      Padding newTabPageMargin = newTabPage.Margin; newTabPageMargin.All = 0; newTabPage.Margin = newTabPageMargin;
      var newTabPagePadding = newTabPage.Padding; newTabPagePadding.All = 0; newTabPage.Padding = newTabPagePadding;

      ChatControl chat = new ChatControl(fWebCl, this, targetGuid, targetName, fSenderGuid, SenderName, fIsAdmin, tech);
      chat.Token = token;
      chat.Secret = secret;
      chat.Dock = DockStyle.Fill;
      // Zoom gestures from both text boxes go to the window-wide zoom, so every tab stays at the
      // same level.
      chat.chatOutput.ZoomInEvent += chat_ZoomInEvent;
      chat.chatOutput.ZoomOutEvent += chat_ZoomOutEvent;
      chat.chatEditor.ZoomInEvent += chat_ZoomInEvent;
      chat.chatEditor.ZoomOutEvent += chat_ZoomOutEvent;
      fUpdateZoomLevel(chat);

      newTabPage.Controls.Add(chat);
      // Every cast of a tab's Tag to ChatControl in this class relies on this assignment.
      newTabPage.Tag = chat;

      tabControl.SelectTab(newTabPage);

      // In windowed mode the split window is created even when showWindow is false, so later
      // messages find it in fChatWindows.
      if (Globals.Settings.WindowedConversations)
        fCreateSplitChatWindow(tabControl.SelectedTab.Text, chat);

      if (showWindow)
      {
        if (Globals.Settings.WindowedConversations)
          fChatWindows[chat].EnsureVisible();
        else
          fEnsureVisible();
      }

      // Upload runs on the tab just selected, which is the new conversation.
      if (!string.IsNullOrEmpty(fileToUpload))
        ((ChatControl)tabControl.SelectedTab.Tag).UploadFile(fileToUpload);
    }

    /// <summary>
    /// Closes every split window and returns each ChatControl to its tab page when it is no longer
    /// a child there; the main window is shown only if split windows existed.
    /// </summary>
    public void TabifySplitWindows()
    {
      bool hasSplitWindow = fChatWindows.Count > 0;
      foreach (TabPage tabPage in tabControl.TabPages)
      {
        ChatControl chat = (ChatControl)tabPage.Tag;

        if (fChatWindows.ContainsKey(chat))
        {
          // Remove after Close keeps the map correct whether or not the FormClosed handler has
          // already removed the entry; removing a missing key just returns false.
          fChatWindows[chat].Close();
          fChatWindows.Remove(chat);
        }

        if (!tabPage.Contains(chat))
          tabPage.Controls.Add(chat);
      }

      if (hasSplitWindow)
        fEnsureVisible();
    }

    /// <summary>
    /// Creates and shows a split window for each tab without one, but only while this window is
    /// visible; this window is hidden either way.
    /// </summary>
    public void SplitTabsIntoWindows()
    {
      foreach (TabPage tabPage in tabControl.TabPages)
      {
        ChatControl chat = (ChatControl)tabPage.Tag;

        if (!fChatWindows.ContainsKey(chat) && Visible)
          fCreateSplitChatWindow(tabPage.Text, chat).EnsureVisible();
      }

      Hide();
    }

    /// <summary>
    /// Returns true when the maximum is reached, e.g. level 11 steps to 12 and returns true; at 12
    /// nothing changes and it returns true.
    /// </summary>
    public bool ZoomIn()
    {
      if (ZoomLevel >= MAX_ZOOM_LEVEL)
        return true;

      ZoomLevel++;
      fUpdateZoomLevel();

      bool maxZoomReached = ZoomLevel >= MAX_ZOOM_LEVEL;
      fUpdateZoomMenuItems();

      // Split windows refresh their own zoom menu items, since the level is shared.
      foreach (SplitChatWindow chatWindow in fChatWindows.Values)
        chatWindow.UpdateZoomMenuItems();

      return maxZoomReached;
    }

    /// <summary>
    /// Mirror of ZoomIn: returns true once the level is at MIN_ZOOM_LEVEL, whether it was already
    /// there or stepped down to it.
    /// </summary>
    public bool ZoomOut()
    {
      if (ZoomLevel <= MIN_ZOOM_LEVEL)
        return true;

      ZoomLevel--;
      fUpdateZoomLevel();

      bool minZoomReached = ZoomLevel <= MIN_ZOOM_LEVEL;
      fUpdateZoomMenuItems();

      foreach (SplitChatWindow chatWindow in fChatWindows.Values)
        chatWindow.UpdateZoomMenuItems();

      return minZoomReached;
    }

    /// <summary>
    /// Resets to level 0, giving factor 1.4, and refreshes menus in this window and every split
    /// window.
    /// </summary>
    public void ZoomDefault()
    {
      ZoomLevel = 0;
      fUpdateZoomLevel();
      fUpdateZoomMenuItems();

      foreach (SplitChatWindow chatWindow in fChatWindows.Values)
        chatWindow.UpdateZoomMenuItems();
    }

    /// <summary>
    /// Releases the monitor, sounds, any running download client and every split window along with
    /// the designer components.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (fMsgMonitor != null)
          fMsgMonitor.Dispose();
        if (fSoundNewChatMsg != null)
          fSoundNewChatMsg.Dispose();
        if (fSoundNewChatConv != null)
          fSoundNewChatConv.Dispose();
        if (fDownloadWebCl != null)
          fDownloadWebCl.Dispose();

        if (components != null)
          components.Dispose();

        foreach (var value in fChatWindows.Values)
          if (value != null)
            value.Dispose();
      }

      base.Dispose(disposing);
    }

    internal static void OpenHelp(Control control)
    {
      ASHtmlHelp.OpenHelp(control, "chat", true);
    }

    /// <summary>
    /// Downloads the attachment whose link text matches; an unknown link or a cancelled save dialog
    /// ends it without action.
    /// </summary>
    internal void DownloadFileAttachment(string linkText)
    {
      AttachmentLink attachmentLink = fAttachments.Find((i) => i.Link == linkText);
      if (attachmentLink == null)
        return;

      var fileAttachment = attachmentLink.File;
      // TrimEnd removes trailing slashes from the server value so exactly one slash precedes
      // getfile.pl.
      var uri = new Uri(fileAttachment.Server.TrimEnd('/') + "/getfile.pl?fileid=" + fileAttachment.ID + "&filename=\"" + fileAttachment.Name + "\"");

      string filePath = null;
      using (var dlg = new SaveFileDialog())
      {
        dlg.AddExtension = false;
        dlg.FileName = fileAttachment.Name;

        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
          filePath = dlg.FileName;
        }
      }

      if (filePath == null)
        return;

      // On success the path is written to the registry, first as an empty string, so the value
      // changes even when the same path is saved twice; on failure the partial file is deleted and
      // deletion errors are ignored.
      if (fDownloadFile(uri, filePath))
      {
        string unused = null;
        RegistryIO.Write<string>(@"HKEY_CURRENT_USER\Software\Zallevia Didactic\RENVEVIA\Chat", "FileDownload", "", ref unused);
        RegistryIO.Write<string>(@"HKEY_CURRENT_USER\Software\Zallevia Didactic\RENVEVIA\Chat", "FileDownload", filePath, ref unused);
      }
      else
      {
        try
        {
          File.Delete(filePath);
        }
        catch
        { }
      }
    }

    /// <summary>
    /// The same factor goes to output and editor, e.g. level 2 gives 1.4 + 0.3 = 1.7.
    /// </summary>
    private void fUpdateZoomLevel(ChatControl chatControl)
    {
      chatControl.chatOutput.ZoomFactor = chatControl.chatEditor.ZoomFactor = DEFAULT_ZOOM_FACTOR + TEXT_ZOOM_STEP * ZoomLevel;
    }

    private void fUpdateZoomLevel()
    {
      foreach (TabPage tabPage in tabControl.TabPages)
        fUpdateZoomLevel((ChatControl)tabPage.Tag);
    }

    /// <summary>
    /// Each zoom item is disabled once its bound is reached.
    /// </summary>
    private void fUpdateZoomMenuItems()
    {
      zoomInMenuItem.Enabled = ZoomLevel < MAX_ZOOM_LEVEL;
      zoomOutMenuItem.Enabled = ZoomLevel > MIN_ZOOM_LEVEL;
    }

    /// <summary>
    /// Window title is the target name followed by this window's title in parentheses.
    /// </summary>
    private void fSetSplitChatWindowTargetName(SplitChatWindow w, string targetName)
    {
      w.Text = string.Format("{0} ({1})", targetName, Text);
    }

    /// <summary>
    /// Registers the window before setting its title; when it closes, the entry is removed, and if
    /// it was the last split window or windowed mode is on, all intervals go back to inactive.
    /// </summary>
    private SplitChatWindow fCreateSplitChatWindow(string targetName, ChatControl chatControl)
    {
      SplitChatWindow chatWindow = new SplitChatWindow(this, chatControl);
      fChatWindows.Add(chatControl, chatWindow);
      fSetSplitChatWindowTargetName(chatWindow, targetName);

      chatWindow.Icon = Icon;
      chatWindow.FormClosed += delegate
      {
        fChatWindows.Remove(chatControl);
        if (fChatWindows.Count == 0 || Globals.Settings.WindowedConversations)
          fChangeMsgMonitorInterval(false);
      };

      return chatWindow;
    }

    /// <summary>
    /// Does nothing when there are no tabs or windowed mode is on; otherwise shows, restores and
    /// focuses this window and switches all intervals to active.
    /// </summary>
    private void fEnsureVisible()
    {
      if (tabControl.TabCount == 0 || Globals.Settings.WindowedConversations)
        return;

      if (!Visible)
      {
        if (fOwner != null)
          Show(fOwner);
        else
          Show();
      }

      if (WindowState == FormWindowState.Minimized)
        WindowState = FormWindowState.Normal;
      BringToFront();
      NativeMethods.SetForegroundWindow(Handle);
      fChangeMsgMonitorInterval(true);
    }

    /// <summary>
    /// The download starts in the dialog's Load handler, so the dialog exists before any event
    /// needs it; the completion handler sets DialogResult to end ShowDialog, and closing the dialog
    /// cancels the transfer. Returns true only for DialogResult.OK.
    /// </summary>
    private bool fDownloadFile(Uri uri, string filePath)
    {
      fDownloadWebCl = new WebClient();
      using (var webCl = fDownloadWebCl)
      {
        fDownloadWebCl.DownloadProgressChanged += webCl_DownloadProgressChanged;
        fDownloadWebCl.DownloadFileCompleted += fDownloadWebCl_DownloadFileCompleted;

        var fileName = Path.GetFileName(filePath);
        using (var dlg = new ProgressDialog(Icon, 0, 1000, fileName))
        {
          dlg.Text = ASLang.Translate("~TitleProgressDownloadingFile");
          dlg.Tag = fileName;
          dlg.Load += delegate
          {
            fDownloadWebCl.DownloadFileAsync(uri, filePath, dlg);
          };
          dlg.FormClosing += delegate
          {
            fDownloadWebCl.CancelAsync();
          };
          fDownloadStartTime = DateTime.UtcNow;
          dlg.ShowDialog(this);
          fDownloadWebCl = null;
          return dlg.DialogResult == DialogResult.OK;
        }
      }
    }

    /// <summary>
    /// Applies the active or inactive interval of each open tab's technology; several tabs with one
    /// technology set the same value repeatedly.
    /// </summary>
    private void fChangeMsgMonitorInterval(bool activeChat)
    {
      foreach (TabPage tabPage in tabControl.TabPages)
      {
        var chat = (ChatControl)tabPage.Tag;
        RENVEVIAWebClient.TimeValues timeValues = fWebCl.GetTimeValues(chat.Tech);
        int interval = activeChat ? timeValues.ActiveChat : timeValues.InactiveChat;
        fMsgMonitor.ChangeInterval(chat.Tech, interval);
      }
    }

    /// <summary>
    /// Skips a disposed dialog or one that already has a result, such as after the user closed it;
    /// otherwise sets OK or Cancel through Invoke, which closes the modal dialog.
    /// </summary>
    private void fDownloadWebCl_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
    {
      var dlg = (ProgressDialog)e.UserState;
      if (dlg.IsDisposed)
        return;
      if (dlg.DialogResult != DialogResult.None)
        return;

      dlg.Invoke(new MethodInvoker(() =>
      {
        if (e.Cancelled || e.Error != null)
          dlg.DialogResult = DialogResult.Cancel;
        else
          dlg.DialogResult = DialogResult.OK;
      }));
    }

    /// <summary>
    /// Rate is computed only after more than one second has passed, and the message is refreshed at
    /// most once per second, e.g. 2,000,000 bytes after 4 s is 500,000 B/s, shown as "488 KB/s".
    /// </summary>
    private void webCl_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
    {
      var dlg = (ProgressDialog)e.UserState;
      if (dlg.IsDisposed)
        return;

      var now = DateTime.UtcNow;
      var timePassed = now - fDownloadStartTime;
      double bytesPerSec = 0;
      if (timePassed.TotalSeconds > 1)
        bytesPerSec = e.BytesReceived / timePassed.TotalSeconds;

      if ((now - fDownloadLastUpdateTime).TotalSeconds > 1)
      {
        var fileName = (string)dlg.Tag;
        if (bytesPerSec < 1024)
          dlg.Message = string.Format("{0}: {1:0} B/s", fileName, bytesPerSec);
        else if (bytesPerSec < 1024 * 1024)
          dlg.Message = string.Format("{0}: {1:0} KB/s", fileName, bytesPerSec / 1024);
        else
          dlg.Message = string.Format("{0}: {1:0.0} MB/s", fileName, bytesPerSec / 1024 / 1024);
        fDownloadLastUpdateTime = now;
      }

      // Progress runs 0..1000 in tenths of a percent: 250 of 1000 bytes is 25%, giving 250;
      // rounding overshoot is capped at 1000. It stays unchanged when the server gives no total
      // size.
      if (e.TotalBytesToReceive > 0)
      {
        double percentage = (double)e.BytesReceived / (double)e.TotalBytesToReceive * 100;
        int val = (int)(percentage * 10);
        dlg.ProgressValue = val > 1000 ? 1000 : val;

        // The title is set through Invoke and only when the formatted text actually changed.
        dlg.Invoke(new MethodInvoker(() =>
        {
          var text = string.Format(ASLang.Translate("~Downloading_file_0_0_"), percentage);
          if (text != dlg.Text)
            dlg.Text = text;
        }));
      }
    }

    /// <summary>
    /// For each message the matching tab is found by sender guid and technology and selected, or a
    /// conversation is opened for it. The sender name and attachments are then recorded, and in
    /// windowed mode its split window is collected. Sound and bringing windows forward happen once
    /// after all messages.
    /// </summary>
    private void fMsgMonitor_ChatMessagesArrived(object sender, MessagesArrivedEventArgs e)
    {
      var createdChatWindows = new List<SplitChatWindow>();
      bool isNewChat = false;

      foreach (TextMessage msg in e.Messages)
      {
        ChatControl chatControl = null;
        TabPage tabPage = null;

        foreach (TabPage tp in tabControl.TabPages)
        {
          chatControl = (ChatControl)tp.Tag;
          if (chatControl.TargetGuid == msg.SenderGuid && chatControl.Tech == msg.Tech)
          {
            tabPage = tp;
            tabControl.SelectTab(tp);
            break;
          }
        }

        // A missing sender name is filled from the lookup delegate before any tab is opened, so
        // the new tab can use it.
        if (GetUsernameForGuid != null && string.IsNullOrEmpty(msg.SenderName))
          msg.SenderName = GetUsernameForGuid(msg.SenderGuid);

        if (tabPage == null)
        {
          // other user has initiated conversation
          OpenChat(msg.SenderGuid, msg.SenderName, msg.Token, msg.Secret, msg.Tech, false, null);
          // Looks the tab up by the same guid-plus-technology key that OpenChat uses.
          tabPage = tabControl.TabPages[msg.SenderGuid + msg.Tech.ToString()];
          chatControl = (ChatControl)tabPage.Tag;
          isNewChat = true;
        }

        // A status line is posted only when an earlier name existed; the tab and split-window
        // titles follow the name only for admins, matching how OpenChat labels tabs.
        if (!string.IsNullOrEmpty(msg.SenderName) && msg.SenderName != chatControl.TargetName)
        {
          // update sender name
          if (!string.IsNullOrEmpty(chatControl.TargetName))
          {
            string message = ASLang.Translate("~0_has_changed_his_her_name_to_1_");
            chatControl.AppendStatusMessage(string.Format(message, chatControl.TargetName, msg.SenderName));
          }
          chatControl.TargetName = msg.SenderName;
          if (fIsAdmin)
          {
            tabPage.Text = msg.SenderName;

            SplitChatWindow chatWindow;
            if (fChatWindows.TryGetValue(chatControl, out chatWindow))
              fSetSplitChatWindowTargetName(chatWindow, msg.SenderName);
          }
        }

        chatControl.AppendMessage(msg.Text, true);

        if (msg.FileAttachments != null && msg.FileAttachments.Count > 0)
        {
          foreach (var attachment in msg.FileAttachments)
          {
            // The new number is the last entry's number plus one, so the first attachment gets
            // "file:#1" and the next "file:#2".
            uint newNumber = 0;
            if (fAttachments.Count > 0)
              newNumber = fAttachments[fAttachments.Count - 1].LinkNumber;

            var attachmentLink = new AttachmentLink();
            attachmentLink.File = attachment;
            attachmentLink.LinkNumber = newNumber + 1;
            attachmentLink.Link = string.Format("file:#{0}", attachmentLink.LinkNumber);
            fAttachments.Add(attachmentLink);
            chatControl.AppendFileAttachment(attachmentLink);
          }
        }

        // Creating a split window here also counts as a new chat, which picks the conversation
        // sound.
        if (Globals.Settings.WindowedConversations)
        {
          SplitChatWindow chatWindow;
          if (fChatWindows.TryGetValue(chatControl, out chatWindow))
            createdChatWindows.Add(chatWindow);
          else
          {
            createdChatWindows.Add(fCreateSplitChatWindow(tabPage.Text, chatControl));
            isNewChat = true;
          }
        }
      }

      // The conversation sound wins for a new chat when enabled; otherwise the message sound plays
      // if enabled, even for a new chat.
      SoundPlayer soundPlayer = null;
      if (isNewChat && Globals.Settings.SoundOnConversation)
        soundPlayer = fSoundNewChatConv;
      else if (Globals.Settings.SoundOnChatMsg)
        soundPlayer = fSoundNewChatMsg;

      if (soundPlayer != null)
      {
        try
        {
          soundPlayer.Play();
        }
        catch (Exception ex)
        {
          // Timeout, missing-file and invalid-operation errors from playback are ignored; any
          // other exception is logged and rethrown.
          if (!(ex is System.ServiceProcess.TimeoutException) && !(ex is FileNotFoundException) && !(ex is InvalidOperationException))
          {
            Log.WriteLine("Unknown exception while trying to play sound: {0}", ex);
            throw;
          }
        }
      }

      // In windowed mode only windows that received messages in this batch are shown and flashed;
      // otherwise the main window is.
      if (Globals.Settings.BringToForeground)
      {
        if (Globals.Settings.WindowedConversations)
        {
          foreach (SplitChatWindow chatWindow in createdChatWindows)
          {
            chatWindow.EnsureVisible();
            NativeMethods.FlashWindow(chatWindow.Handle, true);
          }
        }
        else
        {
          fEnsureVisible();
          NativeMethods.FlashWindow(Handle, true);
        }
      }
    }

    /// <summary>
    /// Only a user close is turned into a hide; other close reasons proceed. If no split windows
    /// remain, intervals drop to inactive.
    /// </summary>
    private void ChatWindow_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (e.CloseReason != CloseReason.UserClosing)
      {
        e.Cancel = false;
        return;
      }
      if (fChatWindows.Count == 0)
        fChangeMsgMonitorInterval(false);

      e.Cancel = true;
      Hide();
    }

    /// <summary>
    /// Puts keyboard focus in the newly selected conversation's editor.
    /// </summary>
    private void tabControl_Selected(object sender, TabControlEventArgs e)
    {
      if (tabControl.TabPages.Count == 0)
        return;
      if (e.Action != TabControlAction.Selected)
        return;

      var chat = (ChatControl)e.TabPage.Tag;
      chat.chatEditor.Select();
    }

    private void chat_ZoomInEvent(object sender, EventArgs e)
    {
      ZoomIn();
    }

    private void chat_ZoomOutEvent(object sender, EventArgs e)
    {
      ZoomOut();
    }

    #region Menu Handler
    #region Menu: Help
    private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      OpenHelp(this);
    }
    #endregion

    #region Menu: Edit
    /// <summary>
    /// Edit commands act on the ChatControl of the selected tab.
    /// </summary>
    private void cutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ((ChatControl)tabControl.SelectedTab.Tag).Cut();
    }

    private void copyToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ((ChatControl)tabControl.SelectedTab.Tag).Copy();
    }

    private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ((ChatControl)tabControl.SelectedTab.Tag).Paste();
    }

    private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ((ChatControl)tabControl.SelectedTab.Tag).SelectAll();
    }

    private void menuItemTextZoomInToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ZoomIn();
    }

    private void menuItemTextZoomOutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ZoomOut();
    }

    private void menuItemTextDefaultZoomToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ZoomDefault();
    }

    /// <summary>
    /// Cut needs a selection in the editor, copy a selection in either box, and paste text on the
    /// clipboard.
    /// </summary>
    private void editToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
    {
      ChatControl chatControl = (ChatControl)tabControl.SelectedTab.Tag;
      var chatOutput = chatControl.chatOutput;
      var chatEditor = chatControl.chatEditor;

      cutMenuItem.Enabled = chatEditor.SelectionLength > 0;
      copyMenuItem.Enabled = chatOutput.SelectionLength > 0 || chatEditor.SelectionLength > 0;
      pasteMenuItem.Enabled = Clipboard.GetDataObject().GetDataPresent(DataFormats.Text);
    }
    #endregion
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// The texts starting with "~" are keys of the same kind passed to ASLang.Translate elsewhere;
    /// the constructor calls ASLang.Translate(this) right after this method.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ChatWindow));
      tabControl = new TabControl();
      menuStrip1 = new MenuStrip();
      editToolStripMenuItem = new ToolStripMenuItem();
      cutMenuItem = new ToolStripMenuItem();
      copyMenuItem = new ToolStripMenuItem();
      pasteMenuItem = new ToolStripMenuItem();
      toolStripSeparator4 = new ToolStripSeparator();
      selectAllMenuItem = new ToolStripMenuItem();
      menuItemViewToolStripMenuItem = new ToolStripMenuItem();
      zoomInMenuItem = new ToolStripMenuItem();
      zoomOutMenuItem = new ToolStripMenuItem();
      defaultZoomMenuItem = new ToolStripMenuItem();
      helpToolStripMenuItem = new ToolStripMenuItem();
      contentsMenuItem = new ToolStripMenuItem();
      menuStrip1.SuspendLayout();
      SuspendLayout();
      //
      // tabControl
      //
      tabControl.Dock = DockStyle.Fill;
      tabControl.Location = new Point(0, 24);
      tabControl.Margin = new Padding(0);
      tabControl.Name = "tabControl";
      tabControl.SelectedIndex = 0;
      tabControl.Size = new Size(584, 338);
      tabControl.TabIndex = 999;
      tabControl.Selected += new TabControlEventHandler(tabControl_Selected);
      //
      // menuStrip1
      //
      menuStrip1.Items.AddRange(new ToolStripItem[] { editToolStripMenuItem, menuItemViewToolStripMenuItem, helpToolStripMenuItem });
      menuStrip1.Location = new Point(0, 0);
      menuStrip1.Name = "menuStrip1";
      menuStrip1.Size = new Size(584, 24);
      menuStrip1.TabIndex = 1000;
      menuStrip1.Text = "menuStrip1";
      //
      // editToolStripMenuItem
      //
      editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { cutMenuItem, copyMenuItem, pasteMenuItem, toolStripSeparator4, selectAllMenuItem });
      editToolStripMenuItem.Name = "editToolStripMenuItem";
      editToolStripMenuItem.Size = new Size(102, 20);
      editToolStripMenuItem.Text = "~MenuItemEdit";
      editToolStripMenuItem.DropDownOpening += new EventHandler(editToolStripMenuItem_DropDownOpening);
      //
      // cutMenuItem
      //
      cutMenuItem.Image = GaldaRa.Properties.Resources.cutMenuItem;
      cutMenuItem.ImageTransparentColor = Color.Magenta;
      cutMenuItem.Name = "cutMenuItem";
      cutMenuItem.ShortcutKeys = Keys.Control | Keys.X;
      cutMenuItem.Size = new Size(224, 22);
      cutMenuItem.Text = "~MenuItemCut";
      cutMenuItem.Click += new EventHandler(cutToolStripMenuItem_Click);
      //
      // copyMenuItem
      //
      copyMenuItem.Image = GaldaRa.Properties.Resources.copyMenuItem;
      copyMenuItem.ImageTransparentColor = Color.Magenta;
      copyMenuItem.Name = "copyMenuItem";
      copyMenuItem.ShortcutKeys = Keys.Control | Keys.C;
      copyMenuItem.Size = new Size(224, 22);
      copyMenuItem.Text = "~MenuItemCopy";
      copyMenuItem.Click += new EventHandler(copyToolStripMenuItem_Click);
      //
      // pasteMenuItem
      //
      pasteMenuItem.Image = GaldaRa.Properties.Resources.pasteMenuItem;
      pasteMenuItem.ImageTransparentColor = Color.Magenta;
      pasteMenuItem.Name = "pasteMenuItem";
      pasteMenuItem.ShortcutKeys = Keys.Control | Keys.V;
      pasteMenuItem.Size = new Size(224, 22);
      pasteMenuItem.Text = "~MenuItemPaste";
      pasteMenuItem.Click += new EventHandler(pasteToolStripMenuItem_Click);
      //
      // toolStripSeparator4
      //
      toolStripSeparator4.Name = "toolStripSeparator4";
      toolStripSeparator4.Size = new Size(221, 6);
      //
      // selectAllMenuItem
      //
      selectAllMenuItem.Name = "selectAllMenuItem";
      selectAllMenuItem.ShortcutKeys = Keys.Control | Keys.A;
      selectAllMenuItem.Size = new Size(224, 22);
      selectAllMenuItem.Text = "~MenuItemSelectAll";
      selectAllMenuItem.Click += new EventHandler(selectAllToolStripMenuItem_Click);
      //
      // menuItemViewToolStripMenuItem
      //
      menuItemViewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { zoomInMenuItem, zoomOutMenuItem, defaultZoomMenuItem });
      menuItemViewToolStripMenuItem.Name = "menuItemViewToolStripMenuItem";
      menuItemViewToolStripMenuItem.Size = new Size(107, 20);
      menuItemViewToolStripMenuItem.Text = "~MenuItemView";
      //
      // zoomInMenuItem
      //
      zoomInMenuItem.Image = GaldaRa.Properties.Resources.ZoomIn_16x16;
      zoomInMenuItem.Name = "zoomInMenuItem";
      zoomInMenuItem.ShortcutKeyDisplayString = "Ctrl++";
      zoomInMenuItem.ShortcutKeys = Keys.Control | Keys.Add;
      zoomInMenuItem.Size = new Size(269, 22);
      zoomInMenuItem.Text = "~MenuItemTextZoomIn";
      zoomInMenuItem.Click += new EventHandler(menuItemTextZoomInToolStripMenuItem_Click);
      //
      // zoomOutMenuItem
      //
      zoomOutMenuItem.Image = GaldaRa.Properties.Resources.ZoomOut_16x16;
      zoomOutMenuItem.Name = "zoomOutMenuItem";
      zoomOutMenuItem.ShortcutKeyDisplayString = "Ctrl+-";
      zoomOutMenuItem.ShortcutKeys = Keys.Control | Keys.Subtract;
      zoomOutMenuItem.Size = new Size(269, 22);
      zoomOutMenuItem.Text = "~MenuItemTextZoomOut";
      zoomOutMenuItem.Click += new EventHandler(menuItemTextZoomOutToolStripMenuItem_Click);
      //
      // defaultZoomMenuItem
      //
      defaultZoomMenuItem.Name = "defaultZoomMenuItem";
      defaultZoomMenuItem.ShortcutKeys = Keys.Control | Keys.D0;
      defaultZoomMenuItem.Size = new Size(269, 22);
      defaultZoomMenuItem.Text = "~MenuItemTextDefaultZoom";
      defaultZoomMenuItem.Click += new EventHandler(menuItemTextDefaultZoomToolStripMenuItem_Click);
      //
      // helpToolStripMenuItem
      //
      helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { contentsMenuItem });
      helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      helpToolStripMenuItem.Size = new Size(107, 20);
      helpToolStripMenuItem.Text = "~MenuItemHelp";
      //
      // contentsMenuItem
      //
      contentsMenuItem.Name = "contentsMenuItem";
      contentsMenuItem.ShortcutKeys = Keys.F1;
      contentsMenuItem.Size = new Size(229, 22);
      contentsMenuItem.Text = "~MenuItemHelpContents";
      contentsMenuItem.Click += new EventHandler(contentsToolStripMenuItem_Click);
      //
      // ChatWindow
      //
      AutoScaleDimensions = new SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(584, 362);
      Controls.Add(tabControl);
      Controls.Add(menuStrip1);
      Icon = (Icon)resources.GetObject("$this.Icon");
      MainMenuStrip = menuStrip1;
      MinimumSize = new Size(400, 300);
      Name = "ChatWindow";
      Text = "~FluidSIM_Chat";
      FormClosing += new FormClosingEventHandler(ChatWindow_FormClosing);
      menuStrip1.ResumeLayout(false);
      menuStrip1.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
}
