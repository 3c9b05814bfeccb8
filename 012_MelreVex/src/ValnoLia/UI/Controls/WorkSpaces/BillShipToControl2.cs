using MelreVex.Wireless.Client.Sales;

namespace ValnoLia.UI.Controls.WorkSpaces
{
	/// <summary>
	/// The billing/shipping address panel of the register's customer slips. It is the register's
	/// <see cref="BillShipToControl"/> (street, city, state, zip and primary phone) under the name
	/// the workspace panels use.
	/// </summary>
	public class BillShipToControl2 : BillShipToControl
	{
	}
}
