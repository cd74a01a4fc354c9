/*
 * Field holder passed with an event: row table, row values, indexes, count, grid rows, visible row
 * indexes and search text.
 */
namespace FTSearchListCtrl
{
	public class ListFilledEventArgs : System.EventArgs
	{
		public System.Collections.Hashtable RowTable;
		public string[][] RowValues;
		public int[] RowIndexes;
		public int RowCount;
		public System.Windows.Forms.DataGridViewRow[] Rows;
		public int[] VisibleRowIndexes;
		public string SearchText = "";
	}
}
