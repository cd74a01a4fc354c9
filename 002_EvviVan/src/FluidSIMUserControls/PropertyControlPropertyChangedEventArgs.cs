/*
 * Event data holding an identifier and a new value, both fixed at construction and exposed
 * read-only.
 */
using System;
namespace FluidSIMUserControls
{
	/// <summary>
	/// Summary description for PropertyControlPropertyChangedEventArgs.
	/// </summary>
	public class _c43_:EventArgs
	{
		private string ident;
		private string newValue;
		public string NewValue
		{
			get{ return newValue;}
		}//End NewValue

		public string Ident
		{
			get{ return ident;}
		}
		/// <summary>
		/// Stores both arguments unchecked, so either property can return null.
		/// </summary>
		public _c43_(string ident, string newValue)
		{
			this.ident=ident;
			this.newValue=newValue;
			
		}
	}
}
