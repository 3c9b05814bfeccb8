using System;
using System.Windows.Forms;

namespace ValnoLia.Client.TradeIn.UI.FRU
{
    /// <summary>
    /// Puts the FRU screen in its first state once every service is added: OK follows the
    /// validation, the account date follows the account-active box, and the returned phone's
    /// serial field takes the focus.
    /// </summary>
    internal class InitializerService : FRUProcessServiceBase
    {
        public override void Invoke()
        {
            FRUProcessServiceBase validator;
            if (Services.TryGetValue("Validator", out validator))
            {
                validator.Invoke();
            }

            Screen.dateTimeAccountStartDate.Enabled = (Screen.checkEditorAccountActive.CheckState == CheckState.Checked);
            Screen.labelAccountStartDate.Enabled = (Screen.checkEditorAccountActive.CheckState == CheckState.Checked);

            Screen.textEditorReturnedESNIMEI.Focus();
        }
    }
}
