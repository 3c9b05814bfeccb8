namespace WirelessClient.Manage.Commissions
{
	/// <summary>
	/// Chooser of the commission reconciliation data to export: the bill payment history's
	/// chooser with the reconciliation's two choices; it reports the chosen data type through
	/// MyEventExcel and then closes itself.
	/// </summary>
	public class CommissionExcelExport : BillPayment.BillPaymentHistoryExcelExport
	{
		/// <summary>Data type of the expected (matched) commissions grid (the first choice).</summary>
		public const string MatchedDataType = "1";
		/// <summary>Data type of the unmatched statement lines grid (the second choice).</summary>
		public const string UnmatchedDataType = "2";

		public CommissionExcelExport(ApplicationClient applicationClient) : base(applicationClient)
		{
			this.Name = "CommissionExcelExport";
			this._rbtnBillList.Text = "&Commissions";
			this._rbtnPaymentHistory.Text = "&Unmatched Records";
			// Room for the longer captions.
			this._rbtnBillList.Width = this._rbtnPaymentHistory.Width = 160;
			this.MinimumSize = new System.Drawing.Size(206, 144);
			this.ClientSize = new System.Drawing.Size(200, 119);
		}
	}
}
