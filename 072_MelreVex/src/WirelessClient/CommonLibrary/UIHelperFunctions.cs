/*
 * Finds the grid row under the pointer: it starts at the UI element the mouse last entered and
 * walks up its parents until it reaches a RowUIElement. The result follows the pointer's position,
 * not the grid's selection or active row.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace WirelessClient.CommonLibrary
{
    public class UIHelperFunctions
    {
        public static Boolean isUltraGridRowClicked(Infragistics.Win.UltraWinGrid.UltraGrid grid)
        {

            Infragistics.Win.UltraWinGrid.UltraGridRow uRow = GetClickedRow(grid);

            // True only when the pointer is over some part of a row, such as one of its cells.
            if (uRow == null)
            {
                return false;
            }
            else
            {
                return true;
            }

        }
        private static Infragistics.Win.UltraWinGrid.UltraGridRow GetClickedRowRecursive(Infragistics.Win.UIElement element)
        {
            if (element == null)
            {
                return null;
            }

            // This is an exact type match; reaching the top of the element tree without finding
            // one returns null.
            if (element.GetType() == typeof(Infragistics.Win.UltraWinGrid.RowUIElement))
            {
                return ((RowUIElement)element).Row;
            }
            else
            {
                return GetClickedRowRecursive(element.Parent);
            }
        }

        public static Infragistics.Win.UltraWinGrid.UltraGridRow GetClickedRow(Infragistics.Win.UltraWinGrid.UltraGrid grid)
        {
            try
            {

                if (grid != null && grid.DisplayLayout != null)
                {
                    Infragistics.Win.UIElement pElement = grid.DisplayLayout.UIElement.LastElementEntered;
                    if (pElement == null)
                    {
                        return null;
                    }
                    else if (pElement.GetType() == typeof(Infragistics.Win.UltraWinGrid.RowUIElement))
                    {
                        return ((RowUIElement)pElement).Row;
                    }
                    else
                    {
                        return GetClickedRowRecursive(pElement);
                    }
                }

                return null;

            }
            catch
            {
                // Any exception while reading the layout yields null, so callers see it as no row.
                return null;
            }
        }
    }
}
