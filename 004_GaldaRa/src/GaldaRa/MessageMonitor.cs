using BelteNia;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System;
using Timer = System.Threading.Timer;

namespace GaldaRa
{
    /// <summary>
    /// This class regularly checks the RENVEVIA web server for new messages
    /// and chat messages that other users have sent to this user.
    /// </summary>
    public sealed class MessageMonitor : IDisposable
    {
        /// <summary>
        /// Server script that is polled for new messages.
        /// </summary>
        private const string SRV_MESSAGE_FUNC = "getmessage.pl";

        // RENVEVIA web client.
        private RENVEVIAWebClient fWebCl;

        // object used for syncing with UI thread.
        private Control fSyncObj;

        // is monitoring started
        private bool fIsStarted;

        // has the monitor been disposed.
        private bool fDisposed;

        // timer for each technology to monitor.
        private List<TechnologyData> fTechDataList = new List<TechnologyData>();

        /// <summary>
        /// Event that is raised when messages arrive from an administrator.
        /// </summary>
        public event EventHandler<MessagesArrivedEventArgs> AdminMessagesArrived;

        /// <summary>
        /// Event that is raised when chat messages arrive from 
        /// another user.
        /// </summary> 
        public event EventHandler<MessagesArrivedEventArgs> ChatMessagesArrived;

        /// <summary>
        /// Event that is raised when the online status of an administrator
        /// changes.
        /// </summary>
        public event EventHandler<AdminStatusEventArgs> AdminStatusChanged;


        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="webClient">RENVEVIAWebClient to use for monitoring.</param>
        /// <param name="syncObj">Form object that is used for synchronizing.</param>
        internal MessageMonitor(RENVEVIAWebClient webClient, Control syncObj)
        {
            // fSyncObj may be null; events are then raised on the timer thread instead of the UI
            // thread.
            if (webClient == null)
            {
                throw new ArgumentNullException("webClient");
            }

            fWebCl = webClient;
            fSyncObj = syncObj;
        }


        /// <summary>
        /// Returns whether the administrator for a specific technology is online.
        /// </summary>
        /// <param name="tech">Technology to get online status of.</param>
        /// <returns>True if online, false otherwise.</returns>
        public bool AdminOnline(Technology tech)
        {
            // Every access to the list and to fIsStarted and fDisposed locks on fTechDataList,
            // since timer callbacks run on pool threads.
            lock (fTechDataList)
            {
                TechnologyData tInfo = fTechDataList.Find((i) => i.Tech == tech);
                // A technology that is not monitored counts as offline.
                if (tInfo != null) return tInfo.AdminOnline;
                else return false;
            }
        }


        /// <summary>
        /// Releases any resources held by this instance.
        /// </summary>
        public void Dispose()
        {
            lock (fTechDataList)
            {
                if (fDisposed) return;
                // Stop runs before fDisposed is set, because Stop returns at once on a disposed
                // monitor.
                Stop();
                foreach (TechnologyData item in fTechDataList)
                {
                    item.Dispose();
                }
                fDisposed = true;
            }
        }


        /// <summary>
        /// Adds an additional technology to be monitored.
        /// </summary>
        /// <param name="tech">Technology to add.</param>
        /// <param name="token">Token for this technology.</param>
        /// <param name="secret">Secret for this technology</param> 
        /// <param name="interval">Polling interval of this technology, in milliseconds</param>
        internal void AddTechnology(Technology tech, string token, string secret, int interval)
        {
            // A technology already in the list is left as it is; its token, secret and interval
            // are not updated.
            lock (fTechDataList)
            {
                if (fDisposed) return;
                TechnologyData techInfo = fTechDataList.Find((i) => i.Tech == tech);
                if (techInfo == null)
                {
                    // create new entry.
                    TechnologyData info = new TechnologyData(this, tech, token, secret, null, interval);
                    // The timer is created stopped (due time -1) and only armed when the monitor
                    // has been started.
                    Timer t = new Timer(fTimerCallback, info, -1, -1);
                    info.Timer = t;
                    if (fIsStarted) fStartTechTimer(info);
                    fTechDataList.Add(info);
                }
            }
        }


        /// <summary>
        /// Changes the communication interval.
        /// </summary>
        /// <param name="tech">Technology to change interval of.</param>
        /// <param name="newInterval">New interval in milliseconds.</param>
        internal void ChangeInterval(Technology tech, int newInterval)
        {
            lock (fTechDataList)
            {
                if (fDisposed) return;

                TechnologyData techInfo = fTechDataList.Find((i) => i.Tech == tech);
                // An unchanged interval does not restart the timer, so the next poll is not pushed
                // back.
                if ((techInfo != null) && (techInfo.Interval != newInterval))
                {
                    techInfo.Interval = newInterval;
                    if (fIsStarted)
                    {
                        // Rearming starts the full new interval from now.
                        fStopTechTimer(techInfo);
                        fStartTechTimer(techInfo);
                    }
                }
            }
        }


        /// <summary>
        /// Removes a technology from polling.
        /// </summary>
        /// <param name="tech"></param>
        internal void RemoveTechnology(Technology tech)
        {
            lock (fTechDataList)
            {
                if (fDisposed) return;

                // Each removed entry's timer is disposed, so a callback already waiting on it
                // finds the entry gone from the list.
                fTechDataList.RemoveAll((i) =>
                {
                    if (i.Tech == tech)
                    {
                        i.Dispose();
                        return true;
                    }
                    else return false;
                });
            }
        }


        /// <summary>
        /// Removes all technologies from polling.
        /// </summary>
        internal void ClearTechnologies()
        {
            lock (fTechDataList)
            {
                if (fDisposed) return;

                // Timers are disposed before the list is cleared, so none keeps firing for a
                // removed entry.
                fTechDataList.ForEach((i) => i.Dispose());
                fTechDataList.Clear();
            }
        }


        /// <summary>
        /// Starts the message check.
        /// </summary>
        internal void Start()
        {
            lock (fTechDataList)
            {
                // if nothing's to do.
                if (fDisposed) return;

                // The flag is set before arming, so a callback firing at once sees that the
                // monitor is started.
                fIsStarted = true;
                fTechDataList.ForEach((i) => fStartTechTimer(i));
            }
        }


        /// <summary>
        /// Stops the message check.
        /// </summary>
        internal void Stop()
        {
            lock (fTechDataList)
            {
                // if nothing's to do.
                if (fDisposed) return;

                // Callbacks already running check fIsStarted before rearming, so clearing it keeps
                // them from starting the timer again.
                fIsStarted = false;
                fTechDataList.ForEach((i) => fStopTechTimer(i));
            }
        }


        /// <summary>
        /// Triggered when a timer comes up, to check the server.
        /// </summary>
        /// <param name="state"></param>
        private static void fTimerCallback(Object state)
        {
            // The timer state is always a TechnologyData; anything else is ignored.
            if (!(state is TechnologyData)) return;
            TechnologyData tInfo = (TechnologyData)state;
            MessageMonitor m = tInfo.Monitor;

            // Only the flags are checked under the lock; the server query below runs outside it so
            // other calls are not blocked while it waits.
            lock (m.fTechDataList)
            {
                // if nothing's to do.
                if ((m.fDisposed) || (!m.fIsStarted)) return;
            }

            // don't start timer before message is received. Otherwise 
            // messages will seemingly be served faster than in their
            // interval. 
            JsonGetMessagesQuery jq = new JsonGetMessagesQuery();
            // The query is sent synchronously on this timer thread; the timer is one-shot and is
            // only rearmed after the reply is handled.
            string error = null;
            List<TextMessage> msgs = new List<TextMessage>();
            List<TextMessage> chatMsgs = new List<TextMessage>();

            JsonGetMessagesReply jr = m.fWebCl.QueryServer<JsonGetMessagesReply>(
                (m.fSyncObj != null) ? m.fSyncObj.FindForm() : null,
                jq, tInfo.Tech, SRV_MESSAGE_FUNC, tInfo.Token, tInfo.Secret, null, true, ref error);

            // AdminOnline counts administrators; any count above zero means online. The status is
            // updated even when there are no messages.
            if ((jr != null) && (jr.Status == 0))
            {
                // notify about status even when there are no messages.
                bool adminOnline = tInfo.AdminOnline;
                tInfo.AdminOnline = (jr.AdminOnline > 0);
                // The event is raised only on a change, so the first poll with no administrator
                // online raises nothing.
                if (adminOnline != (jr.AdminOnline > 0))
                {
                    fRaiseAdminStatusEvent(m, m.AdminStatusChanged, tInfo.Tech, tInfo.AdminOnline);
                }
            }

            // A failed or missing reply leaves both lists empty, so no message events are raised.
            if ((jr != null) && (jr.Status == 0) && 
                (jr.Messages != null) && (jr.Messages.Count > 0))
            {
                foreach (var item in jr.Messages)
                {
                    if (item != null)
                    {
                        // One server message may carry both a message box text and a chat text;
                        // each becomes a separate TextMessage.
                        if (!string.IsNullOrEmpty(item.MessageBox))
                        {
                            // no attachments for the message box.
                            msgs.Add(new TextMessage(item.Sender, item.SenderName, item.MessageBox,
                                tInfo.Token, tInfo.Secret, tInfo.Tech, null));
                        }

                        // A file is sent with empty text, so a message with attachments is kept too.
                        if (!string.IsNullOrEmpty(item.ChatMessage) || (item.FileAttachments != null && item.FileAttachments.Count > 0))
                        {
                            List<FileAttachment> files = null;

                            // A chat message without attachments gets null, not an empty list.
                            if (item.FileAttachments != null)
                            {
                                files = new List<FileAttachment>(item.FileAttachments.Count);
                                foreach (var f in item.FileAttachments)
                                {
                                    files.Add(new FileAttachment(f.ID, f.Server, f.Name, f.Size));
                                }
                            }
                            chatMsgs.Add(new TextMessage(item.Sender, item.SenderName, item.ChatMessage,
                                tInfo.Token, tInfo.Secret, tInfo.Tech, files));
                        }
                    }
                }
            }

            // now raise event if needed.
            fRaiseMsgEvent(m, m.AdminMessagesArrived, msgs);
            // Administrator notices are raised before chat messages; empty lists are skipped in
            // fRaiseMsgEvent.
            fRaiseMsgEvent(m, m.ChatMessagesArrived, chatMsgs);

            // restart timer.
            lock (m.fTechDataList)
            {
                // The timer is rearmed only if monitoring is still on; after Stop or Dispose the
                // entry stays stopped.
                if (m.fIsStarted && m.fTechDataList.Contains(tInfo)) m.fStartTechTimer(tInfo);
            }
        }


        /// <summary>
        /// Manually starts the technology's polling timer.
        /// </summary>
        /// <param name="techData">Technology to start polling timer for.</param>
        private void fStartTechTimer(TechnologyData techData)
        {
            // One-shot timer: due after Interval ms with no period, so polls never overlap.
            techData.Timer.Change(techData.Interval, Timeout.Infinite);
        }


        /// <summary>
        /// Manually stops the technology's polling timer.
        /// </summary> 
        /// <param name="techData">Technology to stop timer for.</param>
        private void fStopTechTimer(TechnologyData techData)
        {
            techData.Timer.Change(Timeout.Infinite, Timeout.Infinite);
        }


        /// <summary>
        /// Raises the admin status events, synced on the UI thread if appropriate.
        /// </summary>
        private static void fRaiseAdminStatusEvent(MessageMonitor m, 
            EventHandler<AdminStatusEventArgs> handler, 
            Technology tech, bool adminOnline)
        {
            // The handler is read once by the caller, so it does not change while this runs.
            if (handler == null) return;

            // Invoke blocks the timer thread until the UI thread has run the handler; any
            // exception, including one from a disposed sync control, is swallowed.
            try
            {
                if (m.fSyncObj != null)
                {
                    // Marshals onto the UI thread that owns fSyncObj.
                    m.fSyncObj.Invoke((MethodInvoker)(() =>
                    {
                        handler(m, new AdminStatusEventArgs(tech, adminOnline));
                    }));
                }
                else
                {
                    handler(m, new AdminStatusEventArgs(tech, adminOnline));
                }
            }
            catch { }
        }


        /// <summary>
        /// Raises the msg events, synced on the UI thread, if appropriate.
        /// </summary>
        private static void fRaiseMsgEvent(MessageMonitor m, EventHandler<MessagesArrivedEventArgs> handler, 
            List<TextMessage> messages)
        {
            // Nothing is raised for an empty list, so subscribers never see an empty batch.
            if ((handler == null) || (messages == null) || (messages.Count == 0))
            {
                return;
            }

            // Exceptions from the handler or from Invoke are swallowed so polling keeps going and
            // the timer is rearmed.
            try
            {
                if (m.fSyncObj != null)
                {
                    m.fSyncObj.Invoke((MethodInvoker)(() =>
                    {
                        handler(m, new MessagesArrivedEventArgs(messages));
                    }));
                }
                else
                {
                    handler(m, new MessagesArrivedEventArgs(messages));
                }
            }
            catch { }
        }

        /// <summary>
        /// This class contains the information for the particular
        /// technology the chat messages are monitored for.
        /// </summary>
        private class TechnologyData : IDisposable
        {
            // true if object has been disposed.
            private bool fDisposed;

            /// <summary>
            /// Gets or sets the message monitor object this is part of.
            /// </summary>
            public MessageMonitor Monitor { get; set; }

            /// <summary>
            /// Gets or sets the technology to be monitored.
            /// </summary>
            public Technology Tech { get; set; }

            /// <summary>
            /// Gets or sets whether the administrator is currently online.
            /// </summary>
            public bool AdminOnline { get; set; }

            /// <summary>
            /// Gets or sets the token to use for server access.
            /// </summary>
            public string Token { get; set; }

            /// <summary>
            /// Gets or sets the secret to use for server access.
            /// </summary>
            public string Secret { get; set; }

            /// <summary>
            /// Gets or sets the server check timer.
            /// </summary>
            public Timer Timer { get; set; }

            /// <summary>
            /// Gets or sets the communication interval in ms.
            /// </summary>
            public int Interval { get; set; }

            /// <summary>
            /// Creates an instance of this object.
            /// </summary>
            /// <param name="tech">Technology to be monitored.</param>
            public TechnologyData(MessageMonitor monitor, Technology tech, string token, 
                string secret, Timer timer, int interval)
            {
                Monitor = monitor;
                Tech = tech;
                AdminOnline = false;
                Token = token;
                Secret = secret;
                Timer = timer;
                Interval = interval;
            }

            /// <summary>
            /// Releases resources held.
            /// </summary>
            public void Dispose()
            {
                // Disposing a second time does nothing.
                if (fDisposed) return;
                fDisposed = true;

                // The timer may be null if it was never assigned.
                if (Timer != null) Timer.Dispose();
            }
        }
    }
}
