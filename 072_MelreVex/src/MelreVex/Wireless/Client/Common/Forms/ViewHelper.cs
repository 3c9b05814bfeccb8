using Infragistics.Win.UltraWinGrid;

namespace MelreVex.Wireless.Client.Common.Forms
{
	/// <summary>
	/// Helpers the client's screens share for their grids.
	/// </summary>
	public static class ViewHelper
	{
		/// <summary>
		/// Activates and selects the grid's row at this index; an index outside the rows changes
		/// nothing.
		/// </summary>
		public static void SetActiveRow(UltraGrid grid, int rowIndex)
		{
			if (grid == null || rowIndex < 0 || rowIndex >= grid.Rows.Count)
				return;
			UltraGridRow row = grid.Rows[rowIndex];
			grid.ActiveRow = row;
			row.Selected = true;
		}
	}
}
