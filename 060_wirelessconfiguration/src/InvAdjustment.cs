/*
 * Machine-scoped inventory adjustment settings for fill-in modes, data entry, reference numbers,
 * average cost, reconciliation and blind counts.
 */
using cfg.core;

namespace wireless.configuration
{
	/// <summary>
	/// <----Inventory------>
	/// </summary>
	[ConfigurationParameter(Scope = ScopeType.Machine)]
	public class InvAdjustment
	{
		public bool FillInMode_Scanning = true;
		public bool FillInMode_ScanHideSystemQuantity = true;
		public bool FillInMode_CheckList_HideSystemQuantity = true;
		public bool RefNum = false;
	    public bool FillInMode_CheckList_PrefillQuantity = false;
		public bool DataEntry_Scanning = true;
		public bool DataEntry_LookUpbyserial = true;
		/// <summary>
		/// AverageCost and ReconciliationMode are integer modes whose values are not defined here.
		/// </summary>
		public int AverageCost = 0;
		public int ReconciliationMode = 0;
		public bool BlindCount = false; //Hide system QTY	
	}
}
