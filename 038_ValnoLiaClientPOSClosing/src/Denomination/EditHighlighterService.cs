/*
 * Selects the whole value of a denomination count editor whenever it gains focus, so typing
 * replaces the old count instead of inserting into it.
 */
namespace ValnoLia.Client.POSClosing.Denomination
{
    using System;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinEditors;

    class EditHighlighterService : DenominationCountServiceBase
    {
        /// <summary>
        /// Host is initialized, wire up the events.
        /// </summary>
        protected override void OnInitialized()
        {
            // One shared handler is attached to each of the twelve count editors; an editor added
            // to the screen gets no highlighting unless it is attached here too.
            Screen.numericHundred.Enter += Editor_Enter;
            Screen.numericFifty.Enter += Editor_Enter;
            Screen.numericTwenty.Enter += Editor_Enter;
            Screen.numericTen.Enter += Editor_Enter;
            Screen.numericFive.Enter += Editor_Enter;
            Screen.numericTwo.Enter += Editor_Enter;
            Screen.numericOne.Enter += Editor_Enter;
            Screen.numericFiftyCents.Enter += Editor_Enter;
            Screen.numericTwentyFiveCent.Enter += Editor_Enter;
            Screen.numericTenCent.Enter += Editor_Enter;
            Screen.numericFiveCent.Enter += Editor_Enter;
            Screen.numericOneCent.Enter += Editor_Enter;
        }

        /// <summary>
        /// An editor received focus, select its value.
        /// </summary>
        private void Editor_Enter(object sender, EventArgs e)
        {
            // A sender of any other type yields null and is ignored.
            var editor = sender as UltraNumericEditor;
            if(editor == null)
                return;

            editor.SelectAll();
        }
    }
}
