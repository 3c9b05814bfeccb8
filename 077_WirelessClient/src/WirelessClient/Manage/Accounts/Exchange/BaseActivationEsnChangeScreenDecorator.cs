/*
 * Base for wrappers that take over an ActivationESNChangeScreen's Load and change-button handling.
 * The constructor hooks a Load handler and swaps the button's Click handler for its own. Both
 * default handlers forward to the screen's methods, so subclasses override them to add behaviour
 * around the originals.
 */
using System;

namespace WirelessClient.Manage.Accounts.Exchange
{
    public abstract class BaseActivationEsnChangeScreenDecorator
    {
        /// <summary>
        /// Needs to run before the screen's Load event fires, or the Load hook is never called.
        /// </summary>
        protected BaseActivationEsnChangeScreenDecorator(ActivationESNChangeScreen activationEsnChangeScreen)
        {
            ActivationEsnChangeScreen = activationEsnChangeScreen;
            DecorateEventHandlers();
            ReplaceEventHandlers();
        }

        public ActivationESNChangeScreen ActivationEsnChangeScreen { get; }

        protected virtual void BtnChange_Click(object sender, EventArgs e)
        {
            ActivationEsnChangeScreen.btnChange_Click(sender, e);
        }

        protected virtual void ActivationEsnChangeScreen_Load(object sender, EventArgs e)
        {
            ActivationEsnChangeScreen.ActivationCellPhoneChangeScreen_Load(sender, e);
        }

        private void DecorateEventHandlers()
        {
            ActivationEsnChangeScreen.Load += ActivationEsnChangeScreen_Load;
        }

        private void ReplaceEventHandlers()
        {
            // Removing the screen's own handler first means a click runs only the overridable
            // BtnChange_Click, not both.
            ActivationEsnChangeScreen.BtnChange.Click -= ActivationEsnChangeScreen.btnChange_Click;
            ActivationEsnChangeScreen.BtnChange.Click += BtnChange_Click;
        }
    }
}
