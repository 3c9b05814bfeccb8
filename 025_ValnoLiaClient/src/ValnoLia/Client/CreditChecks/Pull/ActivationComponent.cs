using System;
using System.Windows.Forms;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Products;
using MelreVex.Wireless.Documents.Sales;

namespace ValnoLia.Client.CreditChecks.Pull
{
    /// <summary>
    /// Opens the activation screen of the cash register for an activation pulled from an outside
    /// service, and reports back when the activation is completed or the screen is closed.
    /// </summary>
    public class ActivationComponent
    {
        private readonly ICashRegister _cashRegister;
        private readonly object _state;

        /// <param name="cashRegister">The cash register the activation is added to.</param>
        /// <param name="state">Handed back in ActivationCompleted.</param>
        public ActivationComponent(ICashRegister cashRegister, object state)
        {
            _cashRegister = cashRegister;
            _state = state;
        }

        /// <summary>
        /// Raised with the cash register as sender and the state given to the constructor.
        /// </summary>
        public event EventHandler<EventArgsState> ActivationCompleted;

        /// <summary>Raised when the activation screen is closed, completed or not.</summary>
        public event EventHandler ActivationClosed;

        /// <summary>
        /// Creates the activation screen for the cash register, for the register's customer, and
        /// fills it from the activation.
        /// </summary>
        public void Open(Activation activation)
        {
            IActivation screen = TaskManager.Instance.CreateFormInstance("WirelessClient.Manage.Accounts.ActivationScreen", "ClientLibrary",
                new object[] { _cashRegister }) as IActivation;

            screen.LoadScreen(screen, EventArgs.Empty);
            Application.DoEvents();

            screen.Initialize(_cashRegister.Customer);

            screen.ActivationCompleted += Screen_ActivationCompleted;
            (screen as Form).FormClosed += Screen_FormClosed;

            screen.InitializeActivationData(activation);
        }

        private void Screen_ActivationCompleted(object sender, ActivationCompletedEventArgs e)
        {
            if (ActivationCompleted != null)
            {
                ActivationCompleted(_cashRegister, new EventArgsState(_state));
            }
        }

        private void Screen_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (ActivationClosed != null)
            {
                ActivationClosed(this, EventArgs.Empty);
            }
        }
    }
}
