// Stand-in for NDde's asynchronous client calls: the operation runs on the thread pool, and its
// callback goes through the client's synchronizing object like the client's events.
using System;
using System.Threading;

namespace NDde.Client
{
internal sealed class DdeAsyncResult : IAsyncResult
{
	private readonly ManualResetEvent done = new ManualResetEvent(false);
	internal byte[] Result;
	internal DdeException Error;
	internal volatile bool Abandoned;

	internal DdeAsyncResult(DdeClient client, AsyncCallback callback, object state, Func<byte[]> operation)
	{
	AsyncState = state;
	ThreadPool.QueueUserWorkItem(delegate
	{
		try { Result = operation(); }
		catch (DdeException e) { Error = e; }
		IsCompleted = true;
		done.Set();
		if (callback != null && !Abandoned)
			client.Raise(() => callback(this));
	});
	}

	public object AsyncState { get; private set; }
	public WaitHandle AsyncWaitHandle { get { return done; } }
	public bool CompletedSynchronously { get { return false; } }
	public bool IsCompleted { get; private set; }

	/// <summary>Waits for the operation and rethrows its failure.</summary>
	internal static byte[] End(IAsyncResult asyncResult)
	{
	DdeAsyncResult ar = asyncResult as DdeAsyncResult;
	if (ar == null)
		throw new ArgumentException("The IAsyncResult did not come from this client.", "asyncResult");
	ar.done.WaitOne();
	if (ar.Error != null)
		throw ar.Error;
	return ar.Result;
	}
}
}
