using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using NDde;
using NDde.Client;


namespace DDEManager
{
///<summary>
///Class which wraps a DDE client to provide and retrieve data through a DDE conversation.
///</summary>
public sealed class DDEConnection : IDisposable
{
   /// <summary>
   /// Static state shared by all connections; set once by Initialize and never reset.
   /// </summary>
   private static bool                          fInitialized   = false;
   private static ISynchronizeInvoke            fSyncObj       = null;

   /// <summary>
   /// Reference count for each shared DdeClient; one client serves every connection with the same
   /// upper-cased server and topic.
   /// </summary>
   private static Dictionary<DdeClient, Int32>  fActiveClients = new Dictionary<DdeClient,Int32>();


   #region Fields

   private EventHandler                fEvDC;

   private DdeClient                   fDdeClient;
   private bool                        fDisposed = false;

   /// <summary>
   /// Unread results per upper-cased item name, each capped at fDataBufCapacity; guarded by locking
   /// the dictionary itself.
   /// </summary>
   private Dictionary<string, CappedQueue<string>>  fDataBuf  = new Dictionary<string,CappedQueue<string>>();
   private readonly Int32              fDataBufCapacity;

   /// <summary>
   /// Outstanding async reads and writes, kept so fDispose can abandon them; guarded by locking the
   /// list.
   /// </summary>
   private List<DDEAsyncRequest>       fAsyncRWReqs  = new List<DDEAsyncRequest>();
   /// <summary>
   /// Items whose advise loop has started; a non-empty list means fOnAdvise is attached to the
   /// client.
   /// </summary>
   private List<string>                fSubbedItems  = new List<string>();

   private readonly Int32              fTextFormat;
   private readonly System.Text.Encoding fEncoding;

   #endregion



   #region Properties

   ///<summary>
   ///String representing the last DDE error encountered.
   ///</summary>
   public String ErrorMsg
   { get; private set; }

   ///<summary>
   ///The server ID of this DDE conversation.
   ///</summary>
   public String Server
   { get; private set; }

   ///<summary>
   ///The server topic of this DDE conversation.
   ///</summary>
   public String Topic
   { get; private set; }

   ///<summary>
   ///True if this DDE conversation is still open.
   ///</summary>
   public Boolean IsConnected
   {
      get { return fDdeClient.IsConnected; }
   }

   #endregion


   #region Events

   ///<summary>
   ///Raised when this DDE client I/O object disconnects from its server.
   ///</summary>
   public event EventHandler Disconnected
   {
      add
      {
         // Lock-free add: retried until no other thread replaced fEvDC between the read and the
         // CompareExchange.
         EventHandler  initialVal, newVal, tmpEv = fEvDC;
         do
         {
            initialVal  = tmpEv;
            newVal      = (EventHandler)Delegate.Combine(initialVal, value);
            tmpEv       = System.Threading.Interlocked.CompareExchange<EventHandler>(ref fEvDC, newVal, initialVal);
         }
         while(tmpEv != initialVal);
      }

      remove
      {
         EventHandler  initialVal, newVal, tmpEv = fEvDC;
         do
         {
            initialVal  = tmpEv;
            newVal      = (EventHandler)Delegate.Remove(initialVal, value);
            tmpEv       = System.Threading.Interlocked.CompareExchange<EventHandler>(ref fEvDC, newVal, initialVal);
         }
         while(tmpEv != initialVal);
      }
   }

   #endregion



   #region Static Methods

   ///<summary>
   ///Initialize this class with a synchronizing object. Required before any instances can be created.
   ///</summary>
   ///<param name="synchronizingObject">Object on which to invoke asynchronous event callbacks. Can be any control in the GUI thread, or null.</param>
   ///<returns>True if initialized by this call, false if it was already initialized by a previous one.</returns>
   public static bool Initialize(ISynchronizeInvoke synchronizingObject)
   {
      // Only the first call takes effect; later synchronizing objects are ignored.
      if(fInitialized)
         return false;

      fSyncObj     = synchronizingObject;
      fInitialized = true;

      return true;
   }

   #endregion



   #region Instance Methods

   ///<summary>
   ///Reads the "oldest" data which was received by an asynchronous read request, subscription, or advise loop (i.e. first in was first out).
   ///<para></para>Since the buffer for each item has a capped capacity, new data may overwrite older unread data, which will be discarded.
   ///Overwritten values will not be recoverable.
   ///<para></para>Having requested multiple values from an item but failed to read and store each result, only the "oldest" read value will be returned.
   ///All newer data will remain buffered in memory waiting to be read.
   ///</summary>
   public string GetNextData(string item)
   {
      if(item == null)
         return null;

      // Item names are upper-cased on the way in, so lookups match buffers keyed by the async
      // calls.
      item  = item.ToUpperInvariant();

      lock(fDataBuf)
      {
         if(!fDataBuf.ContainsKey(item))
            return null;

         CappedQueue<String>  buf;
         // Empty buffers are removed so ContainsKey reflects only items with unread data.
         if((buf = fDataBuf[item]).Count == 0)
         {
            fDataBuf.Remove(item);
            return null;
         }

         String  data = buf.Dequeue();
         if(buf.Count == 0)
            fDataBuf.Remove(item);

         return data;
      }
   }


   ///<summary>
   ///Reads all values which have been received by asynchronous to a given item since the last time they were read.
   ///Values are returned in the order that they were received ("oldest" first).
   ///<para></para>Since the buffer for each item has a capped capacity, new data may overwrite older unread data, which will be discarded.
   ///Overwritten values will not be recoverable.
   ///<para></para>Since only results currently buffered in memory can be returned, only "new" values will be returned.
   ///</summary>
   public string[] GetAllData(string item)
   {
      if(item == null)
         return null;

      item  = item.ToUpperInvariant();

      lock(fDataBuf)
      {
         if(!fDataBuf.ContainsKey(item))
            return null;

         CappedQueue<string> buf = fDataBuf[item];
         // The whole buffer is taken at once; later data starts a new buffer.
         fDataBuf.Remove(item);
         if(buf.Count > 0)
            return buf.ToArray();
         else
            return null;
      }
   }


   ///<summary>
   ///Synchronously requests data from the current DDE conversation.
   ///</summary>
   ///<param name="item">DDE server item for which a value is requested.</param>
   ///<param name="timeout">A Timeout. Default is -1, or no timeout.</param>
   ///<returns>The requested data, or null if there was a DDE conversation error.</returns>
   public string Read(string item, int timeout)
   {
      if(item == null)
      {
         ErrorMsg = "Cannot read null item";
         return null;
      }

      ErrorMsg = null;
      try
      {
         byte[]  response  = fDdeClient.Request(item, this.fTextFormat, timeout);

         // Trailing NULs are trimmed, so a sender that appends more than one terminator still
         // yields clean text.
         return fEncoding.GetString(response).TrimEnd(new char[] { (char)0x00 });  // allow sender to double-terminate
      }
      catch(DdeException e)
      {
         ErrorMsg = e.Message;
         return null;
      }
   }


   ///<summary>
   ///Asynchronously requests data from an item in the  current DDE conversation. Read results should be retrieved
   ///using either the GetNextData or GetAllData methods.
   ///</summary>
   ///<param name="item">DDE server item for which a value is requested.</param>
   ///<returns>True if the read request was successfully issued, otherwsie false.</returns>
   public bool ReadAsync(string item)
   {
      if(item == null)
      {
         ErrorMsg = "Cannot read null item";
         return false;
      }

      ErrorMsg = null;
      item  = item.ToUpperInvariant();

      try
      {
         DDEAsyncRequest  req  = new DDEAsyncRequest(item, this);
         // The request object travels as AsyncState so the completion callback knows which item it
         // belonged to.
         req.AsyncRes = fDdeClient.BeginRequest(item, this.fTextFormat, fOnReadComplete, req);
         lock(fAsyncRWReqs)
            fAsyncRWReqs.Add(req);

         return true;
      }
      catch(DdeException e)
      {
         ErrorMsg = e.Message;
         return false;
      }
   }


   ///<summary>
   ///Synchronously writes data to the specified item of the current DDE conversation.
   ///</summary>
   ///<param name="item">The DDE server item to write to.</param>
   ///<param name="data">The value to be written.</param>
   ///<param name="timeout">A Timeout. Default is -1, or no timeout.</param>
   ///<returns>True if the write operation completed successfully, else false.</returns>
   public bool Write(string item, string data, int timeout)
   {
      if(item == null)
      {
         ErrorMsg = "Cannot write null item";
         return false;
      }

      ErrorMsg = null;
      try
      {
         // A NUL terminator is appended, as CF_TEXT and CF_UNICODETEXT expect null-terminated
         // text.
         fDdeClient.Poke(item, fEncoding.GetBytes(data + (char)0x00), this.fTextFormat, timeout);
         return true;
      }
      catch(DdeException e)
      {
         ErrorMsg = e.Message;
         return false;
      }
   }


   ///<summary>
   ///Asynchronously writes a value to an item in the current DDE conversation.
   ///</summary>
   ///<param name="item">DDE server item to be written to.</param>
   ///<param name="data">Value to write to the item.</param>
   ///<returns>True if the write was successfully issued, else false.</returns>
   public bool WriteAsync(string item, string data)
   {
      if(item == null)
      {
         ErrorMsg = "Cannot write null item";
         return false;
      }

      ErrorMsg = null;
      item     = item.ToUpperInvariant();

      try
      {
         byte[]           dataBytes  = fEncoding.GetBytes(data + (char)0x00);
         DDEAsyncRequest  req        = new DDEAsyncRequest(item, this);
         req.AsyncRes = fDdeClient.BeginPoke(item, dataBytes, this.fTextFormat, fOnWriteComplete, req);
         lock(fAsyncRWReqs)
            fAsyncRWReqs.Add(req);

         return true;
      }
      catch(Exception e)
      {
         // Only DDE and encoding errors become a false return; anything else is rethrown.
         if(e is DdeException || e is System.Text.EncoderFallbackException)
         {
            ErrorMsg = e.Message;
            return false;
         }
         throw;
      }
   }


   ///<summary>
   ///Subscribes to an item in the currently connected DDE conversation.
   ///</summary>
   ///<param name="item">The item to subscribe to.</param>
   ///<returns>True if no errors have occured since instances of this object have been shared between threads, else false.</returns>
   public bool Subscribe(string item)
   {
      if(item == null)
      {
         ErrorMsg = "Cannot subscribe to null item";
         return false;
      }

      ErrorMsg = null;
      item     = item.ToUpperInvariant();

      try
      {
         DDEAsyncRequest  req  = new DDEAsyncRequest(item, this);
         // Success here only means the advise request was issued; the item is recorded in
         // fOnStartAdviseComplete once the server accepts it.
         req.AsyncRes = this.fDdeClient.BeginStartAdvise(item, this.fTextFormat, true, true, fOnStartAdviseComplete, req, this);
      }
      catch(DdeException e)
      {
         ErrorMsg = e.Message;
         return false;
      }

      return true;
   }


   ///<summary>
   ///Unsubscribes from an item in the currently connected DDE conversation.
   ///</summary>
   ///<param name="item">The item to unsubscribe from.</param>
   ///<returns>True if no errors have occured since instances of this object have been shared between threads, else false.</returns>
   public bool Unsubscribe(string item)
   {
      if(item == null)
      {
         ErrorMsg = "Cannot unsubscribe from null item";
         return false;
      }

      ErrorMsg = null;
      item     = item.ToUpperInvariant();

      // Only items confirmed by fOnStartAdviseComplete can be unsubscribed.
      lock(fSubbedItems)
      {
         if(!fSubbedItems.Contains(item))
         {
            ErrorMsg = "Not subscribed to item \"" + item + "\"";
            return false;
         }
      }

      try
      {
         DDEAsyncRequest  req  = new DDEAsyncRequest(item, this);
         req.AsyncRes = this.fDdeClient.BeginStopAdvise(item, fOnStopAdviseComplete, req);
      }
      catch(DdeException e)
      {
         ErrorMsg = e.Message;
         return false;
      }

      return true;
   }

   #endregion



   #region Object Lifetime

   ///<summary>
   ///Attempts to open a DDE conversation and submit a connection request.
   ///Instances opening conversations with the same application and topic share one DDE client.
   ///Each successful connection will increment a reference count of the application and topic used for the conversation.
   ///</summary>
   ///
   /// <exception cref="DDEConnectionNotInitializedException">
   /// <see cref="Initialize"/> must be called on a synchronizing object before a connection can be created.
   /// </exception>
   /// <exception cref="ArgumentNullException">
   /// Application and topic identifiers are required arguments.
   /// </exception>
   /// <exception cref="ArgumentOutOfRangeException">
   /// Cannot set data buffer capacity to less than 1
   /// </exception>
   /// <exception cref="DDEConnectionException">
   /// The attempt to initiate or request a DDE Conversation failed.
   /// </exception>
   ///
   ///<param name="server">The DDE server ID, i.e. the Application portion of "Application|Topic!Item".</param>
   ///<param name="topic">The DDE servertopic, i.e. the Topic portion of "Application|Topic!Item".</param>
   ///<param name="dataBufferSize">Sets the cap on the size of buffers used to hold unread data if none of the GetAllData, or GetNextData methods are called.
   ///This value is set for each buffer that is created, meaning each Item (by string value) created has its own capped buffer.</param>
   ///<param name="useUnicode">If true, all text exchanged through this connection will use Unicode [UTF-16LE] encoding instead of ASCII.</param>
   public DDEConnection(String server, String topic, Int32 dataBufferSize, bool useUnicode)
   {
      if(!fInitialized)
         throw new DDEConnectionNotInitializedException("DDEConnection has not been initialized with a synchronizing object yet");
      if(server == null)
         throw new System.ArgumentNullException("server", "Server ID cannot be null");
      if(topic == null)
         throw new ArgumentNullException("topic", "Topic ID cannot be null");
      if(dataBufferSize < 1)
         throw new ArgumentOutOfRangeException("dataBufferSize", dataBufferSize, "Buffer size cannot be less than 1");

      fDataBufCapacity  = dataBufferSize;

      if(useUnicode)
      {
         // Standard Windows clipboard format numbers, paired with the encoding used to convert the
         // bytes.
         fTextFormat = 13;   // CF_UNICODETEXT
         fEncoding   = System.Text.Encoding.Unicode;
      }
      else
      {
         fTextFormat = 1;    // CF_TEXT
         fEncoding   = System.Text.Encoding.Default;
      }

      // Upper-casing makes client sharing and item lookups case-insensitive.
      server      = server.ToUpperInvariant();
      topic       = topic.ToUpperInvariant();

      lock(fActiveClients)
      {
         foreach(KeyValuePair<DdeClient,Int32> pair in fActiveClients)
            if(pair.Key.Service == server && pair.Key.Topic == topic)
            {
               fDdeClient = pair.Key;
               break;
            }

         // Reusing an existing client only bumps its count; Connect is called only for a newly
         // created client.
         if(fDdeClient != null)
            fActiveClients[fDdeClient]++;

         if(fDdeClient == null)
            try
            {
               if(fSyncObj == null)
                  fDdeClient = new DdeClient(server, topic);
               else
                  fDdeClient = new DdeClient(server, topic, fSyncObj);

               // Registered before Connect so that a failed Connect can be undone through
               // Dispose's reference counting.
               fActiveClients[fDdeClient] = 1;

               fDdeClient.Connect();
            }
            catch(DdeException e)
            {
               Dispose();
               throw new DDEConnectionException(e.Message, e);
            }
      } // lock

      this.Server = server;
      this.Topic  = topic;

      // Each sharing instance attaches its own handler, so every owner gets its own Disconnected
      // event.
      fDdeClient.Disconnected += fOnDisconnected;
   }


   ~DDEConnection()
   {
      fDispose(false);
   }


   public void Dispose()
   {
      fDispose(true);
      GC.SuppressFinalize(this);
   }


   private void fDispose(bool dispose)
   {
      // should never happen, but just in case...
      if(fDdeClient == null)
         return;

      lock(fActiveClients)
      {
         if(fDisposed)
            return;
         fDisposed = true;

         // The last owner disposes the client; earlier owners only detach their subscriptions and
         // pending requests.
         fActiveClients[this.fDdeClient]--;

         // if the DDE client isn't being shared anywhere else, entirely dispose of it
         if(fActiveClients[fDdeClient] == 0)
         {
            fActiveClients.Remove(fDdeClient);

            // From the finalizer the client is only forgotten, not disposed, since it may already
            // have been finalized.
            if(dispose)
               fDdeClient.Dispose();

            fDdeClient  = null;

            return;
         }

         // otherwise, remove this object's participation without disposing of the actual client object

         fDdeClient.Advise     -= fOnAdvise;

         String[]  tmpSubbed;
         lock(fSubbedItems)
            tmpSubbed = fSubbedItems.ToArray();

         // Iterates a snapshot because completed unsubscribes remove items from fSubbedItems.
         foreach(String item in tmpSubbed)
            Unsubscribe(item);

         lock(fAsyncRWReqs)
         {
            foreach(DDEAsyncRequest req in fAsyncRWReqs.ToArray())
            {
               fDdeClient.Abandon(req.AsyncRes);
               fAsyncRWReqs.Remove(req);
            }
         }

      }  // lock
   }

   #endregion



   #region Private Methods

   private void fAppendToReadData(String item, String data)
   {
      lock(fDataBuf)
      {
         // if there's no buffer for this Item yet, create one
         if(!fDataBuf.ContainsKey(item))
            fDataBuf[item] = new CappedQueue<string>(fDataBufCapacity);

         fDataBuf[item].Enqueue(data.TrimEnd(new char[] { (char)0x00 }));   // allow sender to double-terminate
      }
   }

   #endregion



   #region Event Handlers

   private void fOnAdvise(object sender, DdeAdviseEventArgs args)
   {
      // The state object passed to BeginStartAdvise filters out advise data meant for other
      // instances sharing this client.
      if(args.State != (object)this)
         return;

      lock(fSubbedItems)
         if(!fSubbedItems.Contains(args.Item))
            return;

      fAppendToReadData(args.Item, args.Text);
   }


   private void fOnDisconnected(object sender, DdeDisconnectedEventArgs args)
   {
      EventHandler  handler = fEvDC;
      if(handler != null)
         handler(this, EventArgs.Empty);
      // Detaches after raising so the handler fires once per client disconnect for this instance.
      fDdeClient.Disconnected -= fOnDisconnected;
   }


   private void fOnReadComplete(IAsyncResult ar)
   {
      DDEAsyncRequest  req  = (DDEAsyncRequest)ar.AsyncState;
      lock(fAsyncRWReqs)
      {
         // An empty list means fDispose has abandoned every request, so late completions are
         // dropped.
         if(fAsyncRWReqs.Count == 0)
            return;
         fAsyncRWReqs.Remove(req);
      }

      // Unlike Read, the bytes keep their trailing NULs here; fAppendToReadData trims them.
      byte[]  response;
      try
      {
         response = fDdeClient.EndRequest(ar);
      }
      catch(Exception e)
      {
         if(e is ArgumentException || e is ArgumentNullException || e is DdeException)
            return;
         throw;
      }

      fAppendToReadData(req.Item, fEncoding.GetString(response));
   }


   private void fOnWriteComplete(IAsyncResult ar)
   {
      DDEAsyncRequest  req  = (DDEAsyncRequest)ar.AsyncState;
      lock(fAsyncRWReqs)
      {
         if(fAsyncRWReqs.Count == 0)
            return;
         fAsyncRWReqs.Remove(req);
      }

      try
      {
         fDdeClient.EndPoke(ar);
      }
      catch(Exception e)
      {
         // A failed asynchronous write is swallowed; callers cannot see that it did not complete.
         if(e is ArgumentException || e is ArgumentNullException || e is DdeException)
            return;
         throw;
      }
   }


   private void fOnStartAdviseComplete(IAsyncResult ar)
   {
      DDEAsyncRequest  req  = (DDEAsyncRequest)ar.AsyncState;

      try
      {
         fDdeClient.EndStartAdvise(ar);
      }
      catch(Exception e)
      {
         if(e is ArgumentException || e is ArgumentNullException || e is DdeException)
            return;
         throw;
      }

      lock(fSubbedItems)
      {
         fSubbedItems.Add(req.Item);
         // The Advise handler is attached only on the first subscription so it is never added
         // twice.
         if(fSubbedItems.Count == 1)
            fDdeClient.Advise += fOnAdvise;
      }
   }


   private void fOnStopAdviseComplete(IAsyncResult ar)
   {
      DDEAsyncRequest  req  = (DDEAsyncRequest)ar.AsyncState;
      try
      {
         fDdeClient.EndStopAdvise(ar);
      }
      catch(DdeException)
      {
         return;
      }

      lock(fSubbedItems)
      {
         fSubbedItems.Remove(req.Item);
         // The handler is detached when the last subscription ends, balancing the add in
         // fOnStartAdviseComplete.
         if(fSubbedItems.Count == 0)
            fDdeClient.Advise -= fOnAdvise;
      }
   }

   #endregion
}


/// <summary>
/// State carried through an asynchronous DDE call: the upper-cased item, its IAsyncResult and the
/// owning connection.
/// </summary>
sealed class DDEAsyncRequest
{
   public string            Item;
   public IAsyncResult      AsyncRes;
   public DDEConnection     Owner;

   public DDEAsyncRequest(string item, DDEConnection owner)
   {
      Item     = item;
      Owner    = owner;
   }
}
}
