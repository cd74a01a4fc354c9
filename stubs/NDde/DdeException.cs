// Stand-in for NDde's DdeException: a failed DDE operation.
using System;

namespace NDde
{
[Serializable]
public class DdeException : Exception
{
	public DdeException(string message) : base(message) {}

	public DdeException(string message, Exception inner) : base(message, inner) {}
}
}
