/*
 * Holds a grid's sort column and order, a displayed row, search text and integer arrays keyed by
 * column, and can flatten them into one semicolon-separated string. SelectedRow and ScrollPosition
 * are kept, but the constructor does not set them and ToString does not write them.
 */
namespace FTSearchListCtrl

{
	public class SortSettings
	{
		public int SortColumnIndex;
		public System.Windows.Forms.SortOrder SortOrder;
		public int DisplayedRow;
		public int SelectedRow;
		public int ScrollPosition;
		public string SearchText = "";
		public System.Collections.Generic.Dictionary<int, int[]> ColInfo = new System.Collections.Generic.Dictionary<int, int[]>();
		public SortSettings(int indexOfSorterColumn, System.Windows.Forms.SortOrder dgvSortOrder, int displayedRow, string searchText)
		{
			SortColumnIndex = indexOfSorterColumn;
			SortOrder = dgvSortOrder;
			DisplayedRow = displayedRow;
			SearchText = searchText;
		}

		/// <summary>
		/// Writes the column, the numeric sort order, the displayed row and the search text, then
		/// each ColInfo key followed by its numbers, every item ending in ';'. Example: column 2,
		/// Ascending (1), row 5, text "abc" and ColInfo {0:[100,1]} give "2;1;5;abc;0;100;1;". A
		/// null array in ColInfo throws inside the loop, and the catch returns the text built so
		/// far.
		/// </summary>
		public override string ToString()
		{
			string result = "";
			try
			{
				result += SortColumnIndex.ToString() + ";" + ((int)SortOrder).ToString() + ";" + DisplayedRow.ToString() + ";" + SearchText + ";";
				if (ColInfo != null)
				{
					foreach (int key in ColInfo.Keys)
					{
						result = result + key.ToString() + ";";
						int[] value = ColInfo[key];
						foreach (int num in value)
						{
							result = result + num.ToString() + ";";
						}
					}
				}
			}
			catch
			{
			}

			return result;
		}
	}
}
