/*
 * Shows a hand cursor over SystemCount cells in the reconciliation grid, the cells whose click
 * opens the payment report.
 */
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;


namespace ValnoLia.Client.POSClosing.Close
{
    class HighlighLinksService : CloseRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.gridReconcilation.CursorFilter = new UIElementCursorFilter();
        }

        private class UIElementCursorFilter : IUIElementCursorFilter
        {
            public void BeforeSetCursor(UIElement element, bool adjustableCursor, ref Cursor cursor)
            {
                // Elements that are not cells, and cells in other columns, leave the incoming
                // cursor unchanged.
                UltraGridCell cell = element.SelectableItem as UltraGridCell;

                if (cell != null && cell.Column.Key == "SystemCount")
                {
                    cursor = Cursors.Hand;
                }
            }
        }
    }
}
