/*
 * Holds one account's user name, group name and password as settable properties filled in by the
 * constructor.
 */
namespace BelteNia
{
	public class UserAccount
	{
		public string Username { get; set; }
		public string Groupname { get; set; }
		public string Password { get; set; }

		public UserAccount(string username, string groupname, string password)
		{
			Username = username;
			Groupname = groupname;
			Password = password;
		}
	}
}
