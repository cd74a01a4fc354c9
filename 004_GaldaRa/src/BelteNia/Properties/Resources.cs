using System.Drawing;

namespace BelteNia.Properties
{
	/// <summary>
	/// The art of the project is not in the tree: blank images stand in for it.
	/// </summary>
	internal static class Resources
	{
		internal static Image progress_spin_32_tr { get { return new Bitmap(32, 32); } }

		internal static Icon password_mask { get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); } }
	}
}
