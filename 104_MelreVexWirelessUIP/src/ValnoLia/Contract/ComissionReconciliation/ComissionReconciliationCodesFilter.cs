using System;

namespace ValnoLia.Contract.ComissionReconciliation
{
	/// <summary>
	/// The search for the reconciliation codes of one service plan; -1 is no plan.
	/// </summary>
	[Serializable]
	public class ComissionReconciliationCodesFilter
	{
		private readonly int _servicePlanId;

		public ComissionReconciliationCodesFilter(int servicePlanId)
		{
			_servicePlanId = servicePlanId;
		}

		public int ServicePlanId
		{
			get { return _servicePlanId; }
		}

		public string ConvertToXMLSchema()
		{
			return new System.Xml.Linq.XElement("ComissionReconciliationCodesFilter", new System.Xml.Linq.XElement("ServicePlanId", _servicePlanId)).ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
		}
	}
}
