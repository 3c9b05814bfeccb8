/*
 * User-group settings for the POS devices: printer, signature pad, cash drawer and pin pad, each
 * with a port.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----POSEquip------>
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.UserGroup)]
    public class POSEquipmets
    {
		public bool ShowProdList = false;

		// Printer
		public string Printer = "None";
        /// <summary>
        /// Each port is stored as text ending in a colon, such as "COM1:".
        /// </summary>
        public string PrinterPort = "COM1:";
        public string Signature = "None";
        /// <summary>
        /// These are numbers stored as strings, so they must be parsed before use.
        /// </summary>
        public string tPOSPPSwipes = "5";
        public string tPOSPPCTimeOut = "30";
        /// <summary>
        /// Has no initializer, so it starts as null.
        /// </summary>
        public string ReceiptWarningPosition;
		public string CashDrawer = "None";
		public string CashDrawerPort = "COM1:";
		public string PinPad = "None";
        public string PinPadPort = "COM1:";
	}
}
