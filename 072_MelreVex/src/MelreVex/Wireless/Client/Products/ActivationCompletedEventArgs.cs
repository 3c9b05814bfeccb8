/*
 * Event data for a finished activation: the raw activation string, the activation, phone, SIM and
 * deposit rows, and two minimum prices kept as untyped objects. The constructor copies each
 * argument into a public field unchanged, with no null checks.
 */
using System;

namespace MelreVex.Wireless.Client.Products
{
    public class ActivationCompletedEventArgs : EventArgs
    {
        public string ActivationStringData;
        public System.Data.DataRow ActivationRow;
        /// <summary>
        /// Typed as object, so readers must cast the prices to whatever type the source put in.
        /// </summary>
        public object MinPrice;
        public object ESNSIM_MinPrice;
        public System.Data.DataRow PhoneRow;
        public System.Data.DataRow SimRow;
        public System.Data.DataRow DepositRow;

        public ActivationCompletedEventArgs(string activationStringData, System.Data.DataRow oActivation, object minPrice, object esnSimMinPrice, System.Data.DataRow oPhone, System.Data.DataRow oSim, System.Data.DataRow oDeposit)
        {
            this.ActivationStringData = activationStringData;
            this.ActivationRow = oActivation;
            this.DepositRow = oDeposit;
            this.PhoneRow = oPhone;
            this.SimRow = oSim;
            this.MinPrice = minPrice;
            this.ESNSIM_MinPrice = esnSimMinPrice;
        }
    }
}
