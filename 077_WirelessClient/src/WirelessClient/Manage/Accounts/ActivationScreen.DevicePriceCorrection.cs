using System;

namespace WirelessClient.Manage.Accounts
{
	/// <summary>
	/// The device price correction of a new activation's OK.
	/// </summary>
	public partial class ActivationScreen
	{
		/// <summary>
		/// Takes back the plan-option commission adjustment that OK has just made to the device
		/// price (minimum and sale price of a non-manual device priced by plan options), so that
		/// the adjustment a new activation makes right after this is applied to the device price
		/// once: 100 with 10 and 3 stays 93, not 86. Any other device keeps its price.
		/// </summary>
		private void CorrectingESNPrice()
		{
			if (Convert.ToBoolean(oESN.IsManual) || !Convert.ToBoolean(oESN.IsPlanOption))
			{
				return;
			}
			var commission = GetCommissionPlanOptions();
			m_EsnMinPrice = Convert.ToDecimal(m_EsnMinPrice) + commission.TotalNotDefaultSelectedCommission - commission.TotalDefaultUnselectedCommission;
			oESN.SalePrice = Convert.ToDecimal(oESN.SalePrice) + commission.TotalNotDefaultSelectedCommission - commission.TotalDefaultUnselectedCommission;
		}
	}
}
