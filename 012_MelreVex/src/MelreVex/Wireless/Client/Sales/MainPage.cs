/*
 * Page control for the main sales screen that turns calls into events for a page controller. Each
 * Fire method, ProcessCommand and ProcessCreditCheck raises its event only if something is
 * subscribed. The activation calls forward OnActivated and OnDeactivated on the main form's
 * thread. The controller subscribes in Activate and unsubscribes in Deactivate, so raising an
 * event while no controller is attached does nothing.
 */
using System;
using System.Windows.Forms;

using WirelessClient;

using ValnoLia.Documents.UI;
using ValnoLia.Service.Contract;

using MelreVex.Wireless.Client.Sales.Properties;
using static MelreVex.Wireless.Client.TransportFacade;
using MelreVex.Wireless.Service.Facade.Interfaces;

using wscommon;

using Newtonsoft.Json;
namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Keeps no sales state of its own. Every event raised here carries its payload in the sender
    /// argument, and the EventArgs argument is always null.
    /// </summary>
    internal class MainPage : PageControlBase, IMainPage
    {
        public event EventHandler SaleButtonPressed;
        public event EventHandler ReturnButtonPressed;
        public event EventHandler ProcessCommandEvent;
        public event EventHandler ProcessCreditCheckEvent;
        public event EventHandler StartOverButtonPressed;
        public event EventHandler SwitchToPOSEvent;
        public event EventHandler PressTender;

        internal MainPage()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ContainerControl, true);
        }

        public void OnActivatePage()
        {
            // The register's page loop runs on a pool thread; the register's handlers touch its
            // controls and timers, so they run on the main form's thread.
            if (ApplicationClient.ApplicationMainForm != null && ApplicationClient.ApplicationMainForm.InvokeRequired)
            {
                ApplicationClient.ApplicationMainForm.Invoke(new MethodInvoker(OnActivatePage));
                return;
            }
            if (OnActivated != null)
                OnActivated(null, null);
        }

        /// <summary>
        /// Mirrors OnActivatePage: off the UI thread it re-enters itself through a blocking Invoke,
        /// so the caller returns only after the OnDeactivated handlers have finished.
        /// </summary>
        public void OnDeactivatePage()
        {
            if (ApplicationClient.ApplicationMainForm != null && ApplicationClient.ApplicationMainForm.InvokeRequired)
            {
                ApplicationClient.ApplicationMainForm.Invoke(new MethodInvoker(OnDeactivatePage));
                return;
            }
            if (OnDeactivated != null)
                OnDeactivated(null, null);
        }

        void IPageControl.Cleanup()
        {
        }

        public event EventHandler OnActivated;
        public event EventHandler OnDeactivated;

        public void FireSaleButtonPressed()
        {
            if (SaleButtonPressed != null)
                SaleButtonPressed(null, null);
        }

        public void FireReturnButtonPressed()
        {
            if (ReturnButtonPressed != null)
                ReturnButtonPressed(null, null);
        }

        public void FireStartOverButtonPressed()
        {
            if (StartOverButtonPressed != null)
                StartOverButtonPressed(null, null);
        }

        /// <summary>
        /// The command travels as the boxed sender, so subscribers must cast sender back to
        /// Commands to read it.
        /// </summary>
        public void ProcessCommand(Commands command)
        {
            if (ProcessCommandEvent != null)
                ProcessCommandEvent(command, null);
        }

        /// <summary>
        /// The credit-check id is passed as a boxed int in sender. For example, 42 arrives as
        /// sender, and the subscriber reads it back with (int)sender.
        /// </summary>
        public void ProcessCreditCheck(int id)
        {
            if (ProcessCreditCheckEvent != null)
                ProcessCreditCheckEvent(id, null);
        }

        public void FireSwitchToPOSEvent()
        {
        }

        public void FirePressTenderEvent()
        {
            if (PressTender != null)
                PressTender(null, null);
        }
    }
}
