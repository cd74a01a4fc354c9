using System;
using System.Runtime.Serialization;

namespace DDEManager
{
///<summary>
///Subclass of Exception that signifies a problem with a DDE exchange.
///</summary>
[Serializable]
public class DDEManagerException : Exception
{
   /// <summary>
   /// Base type for DDE exchange failures; catching it also catches the connection, initialization
   /// and service subtypes.
   /// </summary>
   public DDEManagerException()
   {}

   public DDEManagerException(String message)
   : base(message)
   {}

   public DDEManagerException(String message, Exception inner)
   : base(message, inner)
   {}

   /// <summary>
   /// Serialization constructor required by the [Serializable] exception pattern so the type can
   /// cross remoting or app-domain boundaries.
   /// </summary>
   protected DDEManagerException(SerializationInfo info, StreamingContext context)
   : base(info, context)
   {}
}


///<summary>
///Subclass of DDEManagerException that indicates a failure to open or maintain a DDE conversation.
///</summary>
[Serializable]
public class DDEConnectionException : DDEManagerException
{
   /// <summary>
   /// Thrown by the DDEConnection constructor when creating or connecting the client fails, with
   /// the DdeException as the inner exception.
   /// </summary>
   public DDEConnectionException()
   {}

   public DDEConnectionException(String message)
   : base(message)
   {}

   public DDEConnectionException(String message, Exception inner)
   : base(message, inner)
   {}

   protected DDEConnectionException(SerializationInfo info, StreamingContext context)
   : base(info, context)
   {}
}


///<summary>
///Subclass of DDEManagerException that indicates the DDE exchange system hasn't been initialized yet.
///</summary>
[Serializable]
public class DDEConnectionNotInitializedException : DDEManagerException
{
   /// <summary>
   /// Thrown by the DDEConnection constructor when Initialize has not been called first.
   /// </summary>
   public DDEConnectionNotInitializedException()
   {}

   public DDEConnectionNotInitializedException(String message)
   : base(message)
   {}

   public DDEConnectionNotInitializedException(String message, Exception inner)
   : base(message, inner)
   {}

   protected DDEConnectionNotInitializedException(SerializationInfo info, StreamingContext context)
   : base(info, context)
   {}
}


///<summary>
///Subclass of DDEManagerException that indicates a problem encountered while opening a DDE conversation.
///</summary>
[Serializable]
public class DDEServiceException : DDEManagerException
{
   public DDEServiceException()
   {}

   public DDEServiceException(String message)
   : base(message)
   {}

   public DDEServiceException(String message, Exception inner)
   : base(message, inner)
   {}

   protected DDEServiceException(SerializationInfo info, StreamingContext context)
   : base(info, context)
   {}
}
}
