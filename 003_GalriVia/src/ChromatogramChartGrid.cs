using System;
using System.Text.RegularExpressions;

namespace GalriVia {
	/// <summary>
	/// Contains all of the parameters that the user can set related to the scan chart grid display.
	/// </summary>
	public class ChromatogramChartGrid {
        /// <summary>
        /// When true the grid is not drawn; the position and label arrays are kept as they are.
        /// </summary>
        public bool hide_grid;   // do not show grid

		#region Copy Constructor
		/// <summary>
		/// Clone a ChromatogramChartGrid
		/// </summary>
		/// <returns></returns>
		public ChromatogramChartGrid Clone()   {
			ChromatogramChartGrid	    other;

			// MemberwiseClone copies only the array references, so the four arrays are cloned
			// below to keep the copy's edits from reaching this instance. A null array here
			// throws.
			other = (ChromatogramChartGrid)MemberwiseClone();

			other.vertical_grid_values                  = (double[])vertical_grid_values.Clone();
			other.vertical_grid_descriptions			= (string[])vertical_grid_descriptions.Clone();

			other.horizontal_grid_values				= (double[])horizontal_grid_values.Clone();
			other.horizontal_grid_descriptions			= (string[])horizontal_grid_descriptions.Clone();

			return other;
		}
		#endregion

		public void Resize(double wpx, double hpx, bool force_resize) {
		}

		#region Array Of Viewpoints
		/// <summary>
		/// Determine if the given array of descriptions is numbered and if so if the numbers are ordered such that they 
		/// will goto the right of top of chart.
		/// </summary>
		/// <param name="descriptions"></param>
		/// <returns></returns>
		static bool IsDescendingOrder(string[] descriptions) {
			try {
				if (descriptions != null && descriptions.Length > 1) {
					if (descriptions[0].Length > descriptions[1].Length || string.Compare(descriptions[0], descriptions[1]) > 0) {
						return true;
					}
				}
			} catch {}
			return false;
		}

		/// <summary>
		/// Determine if the horizontal array of descriptions is numbered and if so if the numbers are ordered 
		/// such that they will goto the right of top of chart.
		/// </summary>
		public bool HorizontalDescending {
			get { return IsDescendingOrder(horizontal_grid_descriptions); }
		}

		/// <summary>
		/// Determine if the vertical array of descriptions is numbered and if so if the numbers are ordered 
		/// such that they will goto the right of top of chart.
		/// </summary>
		public bool VerticalDescending {
			get { return IsDescendingOrder(vertical_grid_descriptions); }
		}

		public enum IncrementMode {
			Number,    // e.g. 1, 2, 3, ...
			UpperCase,  // A, B, C, ...
			LowerCase   //  a, b, c, ...
		}

		/// <summary>
		/// Create a string array starting with the prefix given.  Any trailing digits in the prefix will be 
		/// incremented.   If none exist then Mode will be used to increment the string.
		/// This does not check to see if the array exists or not - callers are responsible for checking this.
		/// </summary>
		/// <param name="count"></param>
		/// <param name="prefix"></param>
		/// <param name="mode"></param>
		/// <param name="descending_order"></param>
		/// <returns></returns>
		static public string[] CreateDescriptions(int count, string prefix, IncrementMode mode, bool descending_order) {
			string[] array = new string[count];
			int i;
	
			if (mode == IncrementMode.Number) {
				for (i = 0; i < array.Length; i++) {
					Match match = Regex.Match(prefix, "(\\D*)(\\d+)(\\D*.*)");
					if (match.Success && 2 < match.Groups.Count) {
						int integer;
						if (int.TryParse(match.Groups[2].ToString(), out integer)) {
							array[i] = prefix;
							// The next label is built from the old match, and the current label
							// stays as given.
							prefix = match.Groups[1].ToString() + (integer + 1).ToString() + match.Groups[3].ToString();
						}
					}
					if (string.IsNullOrEmpty(array[i])) {
						array[i] = prefix + (i + 1).ToString();
					}
				}
			} else if (mode == IncrementMode.UpperCase) {
				for (i = 0; i < array.Length; i++) {
					Match match = Regex.Match(prefix, "(.*[^A-Z]*)([A-Z]+)([^A-Z]*.*)");
					if (match.Success && 2 < match.Groups.Count) {
						string token = match.Groups[2].ToString();

						char last_char = token.Substring(token.Length - 1, 1).ToCharArray()[0];
						if (0 < System.Convert.ToUInt16(last_char) && 0 <= last_char.CompareTo('A') && last_char.CompareTo('Z') <= 0) {
							array[i] = prefix;
							int next_char = System.Convert.ToUInt16(last_char) + 1;
							if (next_char > System.Convert.ToUInt16('Z')) {
								next_char = System.Convert.ToUInt16('A');
							}
							prefix = match.Groups[1].ToString() + token.Substring(0, token.Length - 1) + System.Convert.ToChar(next_char).ToString() + match.Groups[3].ToString();
						}
					}
					if (string.IsNullOrEmpty(array[i])) {
						array[i] = prefix + System.Convert.ToChar(System.Convert.ToUInt16('A') + i).ToString();
					}
				}
			} else {
				for (i = 0; i < array.Length; i++) {
					Match match = Regex.Match(prefix, "(.*[^a-z]*)([a-z]+)([^a-z]*.*)");
					if (match.Success && 2 < match.Groups.Count) {
						string token = match.Groups[2].ToString();

						char last_char = token.Substring(token.Length - 1, 1).ToCharArray()[0];
						if (0 < System.Convert.ToUInt16(last_char) && 0 <= last_char.CompareTo('a') && last_char.CompareTo('z') <= 0) {
							array[i] = prefix;
							int next_char = System.Convert.ToUInt16(last_char) + 1;
							if (next_char > System.Convert.ToUInt16('z')) {
								next_char = System.Convert.ToUInt16('a');
							}
							prefix = match.Groups[1].ToString() + token.Substring(0, token.Length - 1) + System.Convert.ToChar(next_char).ToString() + match.Groups[3].ToString();
						}
					}
					if (string.IsNullOrEmpty(array[i])) {
						array[i] = prefix + System.Convert.ToChar(System.Convert.ToUInt16('a') + i).ToString();
					}
				}
			}
			if (descending_order) {
				Array.Reverse(array);
			}
			return array;
		}
		/// <summary>
		/// Spreads count positions evenly from 0 to length inclusive: count 9 and length 200 give
		/// 0, 25, ..., 200. A count of 1 divides by zero and gives NaN. A count of 0 gives an empty
		/// array.
		/// </summary>
		static public double[] CreateValues(int count, double length) {
			double[] array = new double[count];
			int		i = 0;
			double	delta = length / (array.Length - 1);

			for (; i < array.Length; i++) {
				array[i] = delta * i;
			}
			return array;
		}

		#endregion

		/// <summary>
		/// There are nine line positions but eight labels, one for each gap between adjacent lines.
		/// </summary>
		public double[]	vertical_grid_values		= new double[] { 0, 25.0, 50.0, 75.0, 100.0, 125.0, 150.0, 175.0, 200.0 };
		public String[] vertical_grid_descriptions	= new string[] {	"A", "B", "C", "D", "E", "F", "G", "H"};

		public double[] horizontal_grid_values		 = new double[] { 0, 25.0, 50.0, 75.0, 100.0, 125.0, 150.0, 175.0, 200.0 };
		public String[] horizontal_grid_descriptions = new string[] {	"1", "2", "3", "4", "5", "6", "7", "8"};
	}
}
