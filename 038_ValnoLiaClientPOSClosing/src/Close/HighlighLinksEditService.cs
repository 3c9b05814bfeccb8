/*
 * Installs a cursor filter on the reconciliation grid. Its BeforeSetCursor leaves the cursor
 * argument untouched, so the grid's own choice of cursor stands.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.POSClosing.Close
{
    class HighlighLinksEditService : EditRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.gridReconcilation.CursorFilter = new UIElementCursorFilter();
        }

        class UIElementCursorFilter : IUIElementCursorFilter
        {
            public void BeforeSetCursor(UIElement element, bool adjustableCursor, ref Cursor cursor)
            {
            }
        }
    }
}
