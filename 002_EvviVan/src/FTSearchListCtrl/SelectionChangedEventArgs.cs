/*
 * Event data holding the indexes and values of selected rows, with two helpers that read the first
 * entry of each array.
 */
namespace FTSearchListCtrl
{
	public class SelectionChangedEventArgs : System.EventArgs
	{
		public int[] SelectedRowIndexes;
		public string[] SelectedRowValues;
		/// <summary>
		/// Returns -1 when the index array is null or empty, so callers can test for no selection
		/// without a null check.
		/// </summary>
		public int FirstSelectedRowIndex
		{
			get
			{
				int result = -1;
				if (SelectedRowIndexes != null && SelectedRowIndexes.Length > 0)
				{
					result = SelectedRowIndexes[0];
				}

				return result;
			}
		}

		/// <summary>
		/// Gives null, not an empty string, when the value array is null or empty.
		/// </summary>
		public string FirstSelectedRowValue
		{
			get
			{
				string result = null;
				if (SelectedRowValues != null && SelectedRowValues.Length > 0)
				{
					result = SelectedRowValues[0];
				}

				return result;
			}
		}

		public SelectionChangedEventArgs(int[] selectedRowIndexes, string[] selectedRowValues)
		{
			SelectedRowIndexes = selectedRowIndexes;
			SelectedRowValues = selectedRowValues;
		}
	}
}
