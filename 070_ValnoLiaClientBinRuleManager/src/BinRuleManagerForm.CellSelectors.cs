using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.BinRuleManager
{
    public partial class BinRuleManagerForm
    {
        /// <summary>
        /// A rule cell is edited through the combo selector laid over it: the bin column through
        /// the bin selector, the grade code column through the grade code selector and a store
        /// column through the Default/No/Yes selector. The first rules grid uses the unsuffixed
        /// selectors, the second the ones ending in 2; uce_SelectionChanged writes the choice back
        /// to the active cell.
        /// </summary>
        private void grdBinRulesManager_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            bool second = sender == grdBinRulesManager2;
            UltraComboEditor selector = null;
            string key = e.Cell.Column.Key;

            if (key == "BinID")
            {
                selector = second ? BinSelector2 : BinSelector;
            }
            else if (key == "GradeCodeID")
            {
                selector = second ? GradeCodeSelector2 : GradeCodeSelector;
            }
            else
            {
                foreach (Col col in ColumnCapt)
                {
                    if (col.ColName == key)
                    {
                        selector = second ? YNDSelector2 : YNDSelector;
                        break;
                    }
                }
            }

            if (selector == null)
            {
                return;
            }

            UIElement element = e.Cell.GetUIElement();
            if (element == null)
            {
                return;
            }

            Rectangle rect = element.Rect;
            selector.Bounds = rect;
            // The cell is not active yet, so presetting the current value must not reach
            // uce_SelectionChanged, which writes the choice into the grid's active cell.
            selector.SelectionChanged -= uce_SelectionChanged;
            try
            {
                selector.Value = e.Cell.Value;
            }
            finally
            {
                selector.SelectionChanged += uce_SelectionChanged;
            }
            selector.Show();
            selector.BringToFront();
            selector.Focus();
        }
    }
}
