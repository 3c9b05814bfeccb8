/*
 * Names the display formats that a carrier grid column can use.
 */
namespace MelreVex.Wireless.UIP.ServicePlanManagements.Carriers
{
	public enum ColumnFormat
	{
		String,
		Integer,
		Money,
		Percent,
		Bool,
		Date,
		IntegerSpin,
		Integer3Dig
	}
}
