/*
 * Custom-draws the row selectors of an UltraGrid. It filters only the phase after the row selector
 * element has been drawn, and paints a right-pointing arrow for the active row.
 */
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Documents.UI.Core
{
    public class RemovePencilDrawFilter : IUIElementDrawFilter
    {
        /// <summary>
        /// Only row selector elements are filtered, and only after their default drawing, so every
        /// other element draws normally.
        /// </summary>
        DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            // filter row selectors in AfterDrawElement
            if (drawParams.Element is RowSelectorUIElement)
            {
                return DrawPhase.AfterDrawElement;
            }
            return DrawPhase.None;
        }

        bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            if (drawPhase == DrawPhase.AfterDrawElement && drawParams.Element is RowSelectorUIElement)
            {
                UltraGridRow row = drawParams.Element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                if (row.IsActiveRow)
                {
                Rectangle rect = drawParams.Element.Rect;
                // Enlarges the selector rectangle by 10 pixels on every side before drawing the
                // arrow, so a 20×18 selector becomes 40×38.
                rect.Inflate(new Size(10, 10));
                // Draw arrow indicator
                drawParams.DrawArrowIndicator(ScrollButton.Right, rect, UIElementButtonState.Hot);
                // skip default drawing
                return true;
        }
                else return true;
                
            }
            // default drawing
            return false;
        }
    }
}
