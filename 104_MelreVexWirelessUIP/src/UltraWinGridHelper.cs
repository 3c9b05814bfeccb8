/*
 * Collects the data objects behind a grid's active row and its selected rows, with the active row
 * first and no duplicates.
 */
using System;

namespace MelreVex.Wireless.UIP
{
	using System.Collections;
	using Infragistics.Win.UltraWinGrid;

	public sealed class UltraWinGridHelper
	{
		private UltraWinGridHelper()
		{
		}

		public static object[] GetSelectedObjects(UltraGrid grid)
		{
            ArrayList result = new ArrayList();
			lock(grid) 
			{
				if(grid.ActiveRow != null)
					result.Add(grid.ActiveRow.ListObject);

			    // Contains uses Equals, so a selected row bound to the active row's object is
			    // skipped.
			    if (grid.Selected.Rows.Count > 0)
				{
					foreach(UltraGridRow currentRow in grid.Selected.Rows)
						if(!result.Contains(currentRow.ListObject))
							result.Add(currentRow.ListObject);
				}
			}

			return result.ToArray();
		}
	}
}
