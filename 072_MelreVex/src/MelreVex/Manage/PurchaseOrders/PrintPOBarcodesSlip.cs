namespace MelreVex.Manage.PurchaseOrders
{
	/// <summary>
	/// The label options the purchase order's barcode form sets by name (PrintBarcodesForm):
	/// the sheet layout and what the barcode carries.
	/// </summary>
	public class PrintPOBarcodesSlip
	{
		public PrintPOBarcodes.Format PrintFormat;

		public PrintPOBarcodes.WhatPrint What;
	}
}
