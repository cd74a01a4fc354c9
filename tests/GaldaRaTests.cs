/*
 * Drives the tray client in-process on its own STA UI thread, and the client executable as
 * separate Mono processes, against a local RenveviaServer on a free loopback port whose URL and
 * chat settings go into the registry. Tests that start the tray reach its windows only through Ui,
 * Ui<T> and UiBegin, which marshal onto that thread through the shared Sync control. They poll
 * with WaitFor or WaitUntil for up to about 30 seconds. Private fields and methods of TrayApp are
 * read and invoked by reflection, and BehindLogin seeds them to skip the licence sign-in. Each
 * such test ends with CloseTray, so the next StartTray replaces Sync and TrayThread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelteNia;
using ClientTool;
using GaldaRa;
using Microsoft.Win32;
using RENVEVIAServer;
using Xunit;

// The RENVEVIA client (004_GaldaRa): RENVEVIAClient.exe and its tray program, run against the
// stand-in server on 127.0.0.1.
public class GaldaRaTests
{
    /// <summary>
    /// Registry key shared with the client: tests write its Servers, chat and COMMAND values and
    /// read back what the client saves there, such as Language.
    /// </summary>
    const string RenveviaKey = @"HKEY_CURRENT_USER\Software\Zallevia Didactic\RENVEVIA";
    /// <summary>
    /// Registry key of the main program: the tray writes the main program's process ID into CANCEL,
    /// and tests set Run and clear CANCEL before they wait on it.
    /// </summary>
    const string FsimPKey = @"HKEY_CURRENT_USER\Software\Zallevia Didactic\FLUIDSIM_P5";

    // The tray program of the running test: like Main, each runs its own message loop, the only
    // one in the process (two loops reading one X display at once crash Mono in XFilterEvent).
    static Control Sync;
    /// <summary>
    /// Thread running the current tray's message loop; CloseTray joins it, so StartTray must have
    /// set it first.
    /// </summary>
    static Thread TrayThread;

    /// <summary>
    /// Builds the sync control and the TrayApp on a new background STA thread, so both belong to
    /// the thread that runs Application.Run. The event is set before Run starts, so a Ui call made
    /// at once waits in the queue until the loop pumps. IsBackground keeps a hung loop from holding
    /// the test process open.
    /// </summary>
    static TrayApp StartTray()
    {
        TrayApp tray = null;
        var created = new ManualResetEvent(false);
        var thread = new Thread(() =>
        {
            var sync = new Control();
            // The handle must exist before other threads call Invoke or BeginInvoke on the
            // control.
            sync.CreateControl();
            Sync = sync;
            // Mono posts every WindowsFormsSynchronizationContext (BackgroundWorker and WebClient
            // events) to one control, made on the thread that first used the class, which may be
            // gone: this thread's control takes its place, as Main's thread is the program's. It
            // is not disposed: a post after the loop ends then lies unread, where a disposed
            // control would make its window anew on the posting thread.
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, sync);
            // The tray is assigned before the event is set, so the waiting caller never reads
            // null.
            tray = new TrayApp();
            created.Set();
            Application.Run(tray);
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        // Blocks until the thread has created the sync control and the tray.
        created.WaitOne();
        TrayThread = thread;
        return tray;
    }

    /// <summary>
    /// Invoke runs f on the tray thread and returns its result as object, hence the cast; an
    /// exception thrown by f is rethrown on the calling test thread.
    /// </summary>
    static T Ui<T>(Func<T> f) => (T)Sync.Invoke(f);
    static void Ui(Action a) => Sync.Invoke(a);
    /// <summary>
    /// BeginInvoke does not wait: it is used where the action may not return while a dialog it
    /// opens is shown.
    /// </summary>
    static void UiBegin(Action a) => Sync.BeginInvoke(a);

    /// <summary>
    /// Probes up to 300 times, sleeping 100 ms after each miss in the loop's iterator, so about 30
    /// seconds in all. It returns the first non-null result or throws TimeoutException.
    /// </summary>
    static T WaitFor<T>(Func<T> probe) where T : class
    {
        for (int i = 0; i < 300; i++, Thread.Sleep(100))
        {
            T found = probe();
            if (found != null) return found;
        }
        throw new TimeoutException();
    }

    /// <summary>
    /// Any non-null string serves as the success marker, since WaitFor needs a reference type and
    /// treats only null as not yet.
    /// </summary>
    static void WaitUntil(Func<bool> cond) => WaitFor(() => cond() ? "" : null);
    /// <summary>
    /// Each probe reads Application.OpenForms on the tray thread, where the forms live, and returns
    /// the first match once one opens.
    /// </summary>
    static Form OpenForm(Func<Form, bool> match) => WaitFor(() => Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(match)));
    // A button takes a click only once its window is shown and it is enabled.
    static void Click(Button button)
    {
        // Polls until the button is shown and enabled, since PerformClick on it does nothing
        // before then.
        WaitUntil(() => Ui(() => button.CanSelect));
        Ui(() => button.PerformClick());
    }

    /// <summary>
    /// Searches all descendants; [0] throws IndexOutOfRangeException when no control has that name,
    /// and with duplicates the first one found is taken.
    /// </summary>
    static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];
    static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
    /// <summary>
    /// GetMethod by name alone throws AmbiguousMatchException if the method is overloaded.
    /// </summary>
    static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

    static RenveviaServer StartServer()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        // Binding to port 0 lets the OS pick a free port, which is read before Stop releases it
        // for the server.
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        var server = new RenveviaServer(port);
        // These tokens and secrets are the ones BehindLogin, Admin and the admin queries send.
        server.AddSession("p5", "user-token", "user-secret", false);
        server.AddSession("p5", "admin-token", "admin-secret", true);
        server.Start();
        // Points the client's central server list at this server, so UpdateServerLists in
        // BehindLogin and Admin reaches it.
        Registry.SetValue(RenveviaKey, "Servers", server.Url);
        // No sound card here: Mono's SoundPlayer crashes in ALSA, so the chat plays no sound.
        Registry.SetValue(RenveviaKey + @"\Chat", "SoundOnChatMsg", "False");
        Registry.SetValue(RenveviaKey + @"\Chat", "SoundOnConversation", "False");
        return server;
    }

    // The controls left to the finalizer go while X is still there, not when the test domain ends.
    static void CloseTray(TrayApp tray)
    {
        // Closing the form passed to Application.Run ends that loop and lets the thread exit; Join
        // waits at most 5 seconds.
        Ui(() => tray.Close());
        TrayThread.Join(5000);
        GC.Collect();
        GC.WaitForPendingFinalizers();
    }

    // The state after the licence server has signed the user in and reserved a licence for
    // FluidSIM-P: the stand-in never gets there, so the test begins there.
    static ChatWindow BehindLogin(TrayApp tray)
    {
        // Runs on the tray thread because it builds a ChatWindow and changes fields the tray's UI
        // reads. It fills the server lists from the local server, seeds the Pneumatics token,
        // secret and started licence, wires the admin-message handler, then stores the window in
        // fChatWindow and enables its menu item.
        return Ui(() =>
        {
            var webCl = (RENVEVIAWebClient)Field(tray, "fWebCl");
            string error = null; ServerResponse response = null;
            // The error text becomes the assertion message, showing why the server list update
            // failed.
            Assert.True(webCl.UpdateServerLists(ref error, ref response), error);
            ((Dictionary<Technology, string>)Field(tray, "fServerTokens"))[Technology.Pneumatics] = "user-token";
            ((Dictionary<Technology, string>)Field(tray, "fServerSecrets"))[Technology.Pneumatics] = "user-secret";
            ((List<Technology>)Field(tray, "fStartedLicenses")).Add(Technology.Pneumatics);
            var chat = new ChatWindow(tray, tray.Icon, webCl, "user-guid", "user", false);
            // The handler is private, so it is bound to tray by name through
            // Delegate.CreateDelegate; without it admin messages would not reach the tray.
            chat.MessageMonitor.AdminMessagesArrived += (EventHandler<MessagesArrivedEventArgs>)Delegate.CreateDelegate(
                typeof(EventHandler<MessagesArrivedEventArgs>), tray, "MessageMonitor_AdminMessagesArrived");
            chat.AddTechnology(Technology.Pneumatics, "user-token", "user-secret");
            tray.GetType().GetField("fChatWindow", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(tray, chat);
            ((MenuItem)Field(tray, "fChatTrayMenuItem")).Enabled = true;
            return chat;
        });
    }

    // The administrator's side, through the client's own web client.
    static RENVEVIAWebClient Admin()
    {
        // Its server lists come, as in BehindLogin, from the Servers value that StartServer wrote.
        var admin = new RENVEVIAWebClient();
        string error = null; ServerResponse response = null;
        admin.UpdateServerLists(ref error, ref response);
        return admin;
    }

    static JsonGetMessagesReply.Message AdminReceives(RENVEVIAWebClient admin, Func<JsonGetMessagesReply.Message, bool> match)
    {
        // Keeps messages from earlier polls, so the match searches everything seen so far and not
        // only the latest reply.
        var seen = new List<JsonGetMessagesReply.Message>();
        return WaitFor(() =>
        {
            string error = null;
            // Queries as the admin: admin-token and admin-secret select the admin session that
            // StartServer registered.
            var reply = admin.QueryServer<JsonGetMessagesReply>(null, new JsonGetMessagesQuery(), Technology.Pneumatics, "getmessage.pl", "admin-token", "admin-secret", null, true, ref error);
            seen.AddRange(reply.Messages);
            return seen.FirstOrDefault(match);
        });
    }

    /// <summary>
    /// Copies /bin/sleep under the name FluidSIM5 into a new temp directory and runs it for 120
    /// seconds, so a process of that name exists for the tray to notice.
    /// </summary>
    static Process StartFakeMainProgram()
    {
        // A process named like the main program, which the tray program watches for.
        string fake = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName, "FluidSIM5");
        File.Copy("/bin/sleep", fake, true);
        return Process.Start(fake, "120");
    }

    /// <summary>
    /// Accepts null, so finally blocks can call it before a process was started; WaitForExit makes
    /// sure the process is gone before the next step.
    /// </summary>
    static void Stop(Process p)
    {
        if (p == null) return;
        if (!p.HasExited) p.Kill();
        p.WaitForExit();
    }

    /// <summary>
    /// Overwrites any file of that name in the temp directory, so each run starts from the given
    /// text.
    /// </summary>
    static string TempFile(string name, string text)
    {
        string path = Path.Combine(Path.GetTempPath(), name);
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void StartRunsOneTrayProgramThatWatchesForTheMainProgram()
    {
        // Runs the executable under Mono twice: the second instance must exit within 15 seconds
        // while the first keeps running, and the first's log must then report the FluidSIM5
        // process.
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RENVEVIAClient.exe");
        string logDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Contoso Software", "RENVEVIA Client", "log");
        Directory.CreateDirectory(logDir);
        // Logs already present are excluded, so the first new file is this run's log; its
        // appearance also shows the first instance is up before the second starts.
        string[] oldLogs = Directory.GetFiles(logDir);
        Process first = Process.Start("mono", "\"" + exe + "\""), main = null;
        try
        {
            string log = WaitFor(() => Directory.GetFiles(logDir).Except(oldLogs).FirstOrDefault());
            Process second = Process.Start("mono", "\"" + exe + "\"");
            Assert.True(second.WaitForExit(15000));
            Assert.False(first.HasExited);

            main = StartFakeMainProgram();
            // The log is reread on each probe until the detection line appears.
            WaitUntil(() => fReadShared(log).Contains("FluidSIM5 process detected."));
        }
        finally
        {
            Stop(first);
            Stop(main);
        }
    }

    static string fReadShared(string path)
    {
        // FileShare.ReadWrite lets the file open while the client still writes it; ReadToEnd
        // returns only what is there at that moment, so callers poll.
        using (var r = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            return r.ReadToEnd();
    }

    [Fact]
    public void MainProgramCheckingTheLicenceIsCancelledWhenTheServerRefuses()
    {
        // With Run set to Check and the main program running, a failed login followed by Cancel
        // must write the main program's process ID into CANCEL and leave Run at Check.
        using (var server = StartServer())
        {
            Registry.SetValue(FsimPKey, "Run", "Check");
            // CANCEL is cleared first, so the wait below sees only this run's write.
            Registry.SetValue(FsimPKey, "CANCEL", "");
            Process main = StartFakeMainProgram();
            TrayApp tray = null;
            try
            {
                tray = StartTray();
                Form login = OpenForm(f => f is LoginWindow);
                Ui(() =>
                {
                    Find<ComboBox>(login, "c1ComboBox").Text = "group1";
                    Find<TextBox>(login, "c2TextBox").Text = "user1";
                    Find<TextBox>(login, "c3TextBox").Text = "secret1";
                });
                Click(Ui(() => Find<Button>(login, "loginButton")));
                // Waiting for the re-enabled button as well as the message ensures the login round
                // trip has finished before Cancel is clicked.
                WaitUntil(() => Ui(() => Find<Label>(login, "messageLabel").Text == "Login failed." && Find<Button>(login, "loginButton").Enabled));
                Click(Ui(() => Find<Button>(login, "cancelButton")));

                WaitUntil(() => (string)Registry.GetValue(FsimPKey, "CANCEL", null) == main.Id.ToString());
                Assert.Equal("Check", Registry.GetValue(FsimPKey, "Run", null));
            }
            finally
            {
                Stop(main);
                if (tray != null) CloseTray(tray);
            }
        }
    }

    // The usual order: the main program already runs when the tray program starts.
    [Fact]
    public void TrayStartedAfterTheMainProgramFollowsItsEndNewStartAndCommands()
    {
        using (var server = StartServer())
        {
            // COMMAND is cleared before the tray starts, so a value left by an earlier test is not
            // taken as a command.
            Registry.SetValue(RenveviaKey, "COMMAND", "");
            Process main = StartFakeMainProgram();
            TrayApp tray = null;
            try
            {
                tray = StartTray();
                Form login = OpenForm(f => f is LoginWindow);
                // Stopping the main program must close the open login window.
                Stop(main);
                WaitUntil(() => Ui(() => login.IsDisposed));
                main = StartFakeMainProgram();
                // The IsDisposed filter skips the old, closed form, so only the login opened for
                // the new start matches.
                login = OpenForm(f => f is LoginWindow && !f.IsDisposed);
                Click(Ui(() => Find<Button>(login, "cancelButton")));
                WaitUntil(() => (string)Registry.GetValue(FsimPKey, "CANCEL", null) == main.Id.ToString());
                // After Cancel the tray stays hidden.
                Assert.False(Ui(() => tray.Visible));

                ChatWindow chatWindow = BehindLogin(tray);
                // Commands reach the tray through the COMMAND registry value; each is awaited
                // through the window it opens.
                Registry.SetValue(RenveviaKey, "COMMAND", "Messages");
                WaitUntil(() => Ui(() => ((Form)Field(tray, "fMsgDisplay")).Visible));
                Registry.SetValue(RenveviaKey, "COMMAND", "{P}Chat");
                WaitUntil(() => Ui(() => chatWindow.Visible));
            }
            finally
            {
                Stop(main);
                if (tray != null) CloseTray(tray);
            }
        }
    }

    [Fact]
    public void PreferencesAreSavedToTheRegistry()
    {
        // Set to True first, so the False read below shows the unchecked box was saved.
        Registry.SetValue(RenveviaKey + @"\Chat", "SoundOnChatMsg", "True");
        TrayApp tray = StartTray();
        try
        {
            // BeginInvoke, so the test does not wait on the menu click while the dialog it opens
            // is shown.
            UiBegin(() => ((MenuItem)Field(tray, "fPreferencesTrayMenuItem")).PerformClick());
            Form dlg = OpenForm(f => f is ConfigDialog);
            Ui(() =>
            {
                var lang = Find<ComboBox>(dlg, "langComboBox");
                // The language item is picked by its ISO_lang value; saving it must store DE under
                // Language.
                lang.SelectedItem = lang.Items.Cast<ASLang.LanguageItem>().First(i => i.ISO_lang == "~LANGUAGE_ISO_DE");
                Find<CheckBox>(dlg, "chatMsgSoundCheckBox").Checked = false;
                Find<CheckBox>(dlg, "bringToFgCheckBox").Checked = true;
            });
            // OK and Cancel lie inside the dialog, under no other control, where a user clicks them.
            foreach (var b in Ui(() => new[] { Find<Button>(dlg, "okButton"), Find<Button>(dlg, "cancelButton") }))
            {
                WaitUntil(() => Ui(() => b.CanSelect));
                Assert.True(Ui(() => dlg.ClientRectangle.Contains(b.Bounds) && dlg.GetChildAtPoint(new System.Drawing.Point(b.Left + 5, b.Top + 5)) == b));
            }
            Click(Ui(() => Find<Button>(dlg, "okButton")));
            // Read right after the click returns, so the dialog must have written the registry
            // within its OK handling.
            Assert.Equal("DE", Registry.GetValue(RenveviaKey, "Language", null));
            Assert.Equal("False", Registry.GetValue(RenveviaKey + @"\Chat", "SoundOnChatMsg", null));
            Assert.Equal("True", Registry.GetValue(RenveviaKey + @"\Chat", "BringToForeground", null));
        }
        finally
        {
            // Language goes back to ENUS so later tests see English texts, such as the login and
            // dialog titles they compare.
            Registry.SetValue(RenveviaKey, "Language", "ENUS");
            CloseTray(tray);
        }
    }

    [Fact]
    public void AdminMessagePopsUpAndStaysInTheHistoryUntilDismissed()
    {
        using (var server = StartServer())
        {
            TrayApp tray = StartTray();
            try
            {
                BehindLogin(tray);
                string error = null;
                // Sent through sendmessage.pl to user-token, the session BehindLogin put in place.
                Admin().QueryServer<JsonReply>(null, new JsonSendMessageToUsersQuery(new List<string> { "user-token" }, "Admin", "Server restart at noon"),
                    Technology.Pneumatics, "sendmessage.pl", "admin-token", "admin-secret", null, true, ref error);

                Form box = OpenForm(f => f.Text == "Message from Admin.");
                Ui(() => box.Close());
                Ui(() => ((MenuItem)Field(tray, "fMessagesTrayMenuItem")).PerformClick());
                var history = (MessageHistoryDisplay)Field(tray, "fMsgDisplay");
                // Single fails unless exactly one message is in the history after the popup was
                // closed.
                Control message = Ui(() => Find<Panel>(history, "messagesPanel").Controls.Cast<Control>().Single());
                Assert.Equal("Server restart at noon", Ui(() => Find<RichTextBox>(message, "messageBox").Text));

                Ui(() => Find<Button>(message, "closeButton").PerformClick());
                // The message's close button removes it from the history panel.
                Assert.Equal(0, Ui(() => Find<Panel>(history, "messagesPanel").Controls.Count));
            }
            finally
            {
                CloseTray(tray);
            }
        }
    }

    // Two messages bring the vertical scroll bar: each still fits beside it (no horizontal bar),
    // so its X shows where a click reaches it.
    [Fact]
    public void HistoryMessagesFitBesideTheScrollBarAndOneClosesByItsButton()
    {
        // Needs no server: the messages are added straight to the history display.
        TrayApp tray = StartTray();
        try
        {
            var history = (MessageHistoryDisplay)Field(tray, "fMsgDisplay");
            var panel = Ui(() => Find<FlowLayoutPanel>(history, "messagesPanel"));
            Ui(() =>
            {
                history.AddMessage("Admin", "Server restart at noon");
                history.AddMessage("Admin", "Save your circuits");
                ((MenuItem)Field(tray, "fMessagesTrayMenuItem")).PerformClick();
            });
            WaitUntil(() => Ui(() => panel.VerticalScroll.Visible));
            Assert.False(Ui(() => panel.HorizontalScroll.Visible));

            // Controls[0] is the first message added, so after it closes only the second remains.
            Ui(() => Find<Button>(panel.Controls[0], "closeButton").PerformClick());
            Assert.Equal("Save your circuits", Ui(() => Find<RichTextBox>(panel.Controls.Cast<Control>().Single(), "messageBox").Text));
        }
        finally
        {
            CloseTray(tray);
        }
    }

    [Fact]
    public void ChatSendsTextAndFileAndDownloadsTheAdminsAttachment()
    {
        using (var server = StartServer())
        {
            TrayApp tray = StartTray();
            try
            {
                ChatWindow chatWindow = BehindLogin(tray);
                // OpenChat is private and is called by reflection with the technology and a null
                // second argument.
                Ui(() => Call(tray, "OpenChat", Technology.Pneumatics, null));
                var chat = Ui(() => chatWindow.Controls.Find("ChatControl", true).Cast<ChatControl>().Single());
                Ui(() => { chat.chatEditor.Text = "Hello admin"; Find<Button>(chat, "sendButton").PerformClick(); });
                RENVEVIAWebClient admin = Admin();
                // The sender the admin sees is kept to address the reply attachment.
                string user = AdminReceives(admin, m => m.ChatMessage == "Hello admin").Sender;

                // BeginInvoke, so the upload runs on the tray thread without the test waiting for
                // it.
                UiBegin(() => chat.UploadFile(TempFile("circuit.txt", "user file")));
                var upload = AdminReceives(admin, m => m.FileAttachments != null).FileAttachments[0];
                // The uploaded file is fetched back from its server by ID, to compare its content
                // with what was sent.
                Assert.Equal("user file", new WebClient().DownloadString(upload.Server + "/getfile.pl?fileid=" + upload.ID));

                string error = null, reply = TempFile("reply.txt", "admin file");
                admin.QueryServer<JsonReply>(null, new JsonSendChatAttachmentQuery(new List<string> { user }, "Admin", "Hello user", "reply.txt", reply, 10),
                    Technology.Pneumatics, "sendmessage.pl", "admin-token", "admin-secret", reply, true, ref error);
                // The first attachment shows in the chat output as file:#1, the link that
                // DownloadFileAttachment takes below.
                WaitUntil(() => Ui(() => chat.chatOutput.Text).Contains("file:#1"));
                Assert.Contains("Hello user", Ui(() => chat.chatOutput.Text));

                string saved = Path.Combine(Path.GetTempPath(), "saved-reply.txt");
                File.Delete(saved);
                // FileDownload is cleared so the wait below sees the path the client stores after
                // saving.
                Registry.SetValue(RenveviaKey + @"\Chat", "FileDownload", "");
                UiBegin(() => chatWindow.DownloadFileAttachment("file:#1"));
                // The Save As dialog is found by its title; its combo box starts with the
                // attachment's name and is given the target path.
                Form save = OpenForm(f => f.Text == "Save As");
                Ui(() => save.Controls.OfType<ComboBox>().First(c => c.Text == "reply.txt").Text = saved);
                Click(Ui(() => save.Controls.OfType<Button>().First(b => b.Text == "Save")));
                WaitUntil(() => (string)Registry.GetValue(RenveviaKey + @"\Chat", "FileDownload", null) == saved);
                Assert.Equal("admin file", File.ReadAllText(saved));
            }
            finally
            {
                CloseTray(tray);
            }
        }
    }

    // The client sends its files with empty text: such a message shows on the other side.
    [Fact]
    public void FileSentWithoutTextShowsInTheChat()
    {
        using (var server = StartServer())
        {
            TrayApp tray = StartTray();
            try
            {
                ChatWindow chatWindow = BehindLogin(tray);
                Ui(() => Call(tray, "OpenChat", Technology.Pneumatics, null));
                string error = null, file = TempFile("no-text.txt", "file only");
                Admin().QueryServer<JsonReply>(null, new JsonSendChatAttachmentQuery(new List<string> { "user-token" }, "Admin", "", "no-text.txt", file, 9),
                    Technology.Pneumatics, "sendmessage.pl", "admin-token", "admin-secret", file, true, ref error);
                // Any chat control in the window may carry the message, so all are searched.
                WaitUntil(() => Ui(() => chatWindow.Controls.Find("ChatControl", true).Cast<ChatControl>().Any(c => c.chatOutput.Text.Contains("file:#1"))));
            }
            finally
            {
                CloseTray(tray);
            }
        }
    }

    [Fact]
    public void CommandsFromTheMainProgramOpenTheirWindows()
    {
        using (var server = StartServer())
        {
            Registry.SetValue(RenveviaKey, "COMMAND", "");
            TrayApp tray = StartTray();
            try
            {
                ChatWindow chatWindow = BehindLogin(tray);
                Registry.SetValue(RenveviaKey, "COMMAND", "Messages");
                WaitUntil(() => Ui(() => ((Form)Field(tray, "fMsgDisplay")).Visible));

                Registry.SetValue(RenveviaKey, "COMMAND", "Properties");
                Form dlg = OpenForm(f => f is ConfigDialog);
                // The configuration dialog is closed before the next command is sent.
                Ui(() => dlg.Close());

                Registry.SetValue(RenveviaKey, "COMMAND", "{P}Chat");
                WaitUntil(() => Ui(() => chatWindow.Visible));

                // SendFile takes the file path after the command name; the admin must receive the
                // file under its own name.
                Registry.SetValue(RenveviaKey, "COMMAND", "{P}SendFile " + TempFile("sent.txt", "sent by command"));
                Assert.Equal("sent.txt", AdminReceives(Admin(), m => m.FileAttachments != null).FileAttachments[0].Name);
            }
            finally
            {
                CloseTray(tray);
            }
        }
    }

    [Fact]
    public void QueryWithoutServerListsFailsWithoutAsking()
    {
        string error = null;
        // A new client with no UpdateServerLists call has no server list, so the query returns
        // null with an error and no server running is needed.
        var reply = new RENVEVIAWebClient().QueryServer<JsonReply>(null, new JsonEventQuery("Init"), Technology.Pneumatics, "updatelicense.pl", null, null, null, false, ref error);
        Assert.Null(reply);
        Assert.Equal("No available license servers.", error);
    }

    [Fact]
    public void LicenseServerListsCompareWithoutCase()
    {
        using (var server = StartServer())
        {
            RENVEVIAWebClient webCl = Admin();
            // The same URL in upper case counts as the same list; the URL listed twice counts as a
            // different one.
            Assert.False(webCl.IsDifferentLicenseServerList(Technology.Hydraulics, new List<string> { server.Url.ToUpperInvariant() }));
            Assert.True(webCl.IsDifferentLicenseServerList(Technology.Hydraulics, new List<string> { server.Url, server.Url }));
        }
    }

    [Fact]
    public void UnreachableCentralServersLeaveTheListsEmpty()
    {
        // Port 1 on loopback is expected to refuse the connection, so the update fails with an
        // error.
        Registry.SetValue(RenveviaKey, "Servers", "http://127.0.0.1:1");
        string error = null; ServerResponse response = null;
        Assert.False(new RENVEVIAWebClient().UpdateServerLists(ref error, ref response));
        Assert.NotNull(error);
    }
}
