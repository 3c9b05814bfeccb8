/*
 * Selects the whole value when the manual-count or float editor gains focus, so typing replaces
 * it.
 */
using System;
using Infragistics.Win.UltraWinEditors;

namespace ValnoLia.Client.POSClosing.Open
{
    class EditHighlighterService : OpenRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.currencyManualCount.Enter += Editor_Enter;
            Screen.currencyFloatAdj.Enter += Editor_Enter;
        }

        private void Editor_Enter(object sender, EventArgs e)
        {
            UltraCurrencyEditor editor = sender as UltraCurrencyEditor;
            // Senders of other control types are ignored.
            if (editor == null)
            {
                return;
            }

            editor.SelectAll();
        }
    }
}
