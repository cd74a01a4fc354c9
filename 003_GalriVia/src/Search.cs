/*
 * Holds an enabled flag and a file name, which file_name reads and writes unchecked.
 */
namespace GalriVia
{
	public class Search {
		private string				file_name_value;
		public bool			enabled;

		public string file_name {
			get { return file_name_value; }
			set { file_name_value = value; }
		}

	}
}
