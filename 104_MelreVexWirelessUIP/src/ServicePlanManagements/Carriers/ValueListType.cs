/*
 * Names the two kinds of value list: combo box or edit.
 */
namespace MelreVex.Wireless.UIP.ServicePlanManagements.Carriers
{
	public enum ValueListType
	{
		Combobox,
		Edit
	}
}
