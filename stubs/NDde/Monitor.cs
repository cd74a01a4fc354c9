// Stand-in for the enums of NDde's DDEML monitor that the monitor event args name.
namespace NDde.Foundation.Advanced.Monitor
{
/// <summary>What happened to a DDEML string handle (MH_CREATE, MH_KEEP, MH_DELETE, MH_CLEANUP).</summary>
public enum DdemlStringActivityType
{
	Create = 1,
	Keep = 2,
	Delete = 3,
	CleanUp = 4
}

/// <summary>Whether a monitored DDE window message was posted or sent.</summary>
public enum DdemlMessageActivityKind
{
	Post,
	Send
}
}
