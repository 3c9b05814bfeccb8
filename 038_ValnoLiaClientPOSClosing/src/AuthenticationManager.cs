/*
 * Runs the cash-register user confirmation wizard and keeps the resulting confirmation manager, so
 * callers can check the confirmed user and their permissions. If the wizard was never run, CRUCM
 * lazily supplies an empty manager instead.
 */
using System.Windows.Forms;
using WirelessClient.Manage.Sales;

namespace ValnoLia.Client.POSClosing
{
    internal class AuthenticationManager
    {
        CashRegisterUserConfirmationManager _crucm;

        public bool DoAuthenticate()
        {
            bool isWizardWasCanceled = false;
            _crucm = CashRegisterUserConfirmationManager.Create(out isWizardWasCanceled, false);

            if (isWizardWasCanceled)
                return false;

            return true;
        }

        public CashRegisterUserConfirmationManager CRUCM
        {
            get
            {
                // Double-checked locking on this instance: the null test is repeated inside the
                // lock, so two threads cannot both create an empty manager.
                if (_crucm == null)
                {
                    lock (this)
                    {
                        if (_crucm == null)
                        {
                            _crucm = CashRegisterUserConfirmationManager.CreateEmpty();
                        }
                    }
                }

                return _crucm;
            }
        }
    }
}
