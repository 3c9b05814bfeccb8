/*
 * Rebuilds the dealer-code choices whenever the template name text changes. The selected dealer
 * code is cleared, the dictionary is rebuilt for the current template's carrier, and the picker is
 * refreshed.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ValnoLia.Contract.CommissionReconciliationManager;

namespace ValnoLia.Client.CommissionReconciliationManager.ReconciliationManager
{
	internal class UpdateDealerCodesService : ReconciliationManagerServiceBase
	{
		protected override void OnInitialized()
		{
			Manager.textTemplateName.TextChanged += new EventHandler(TemplateName_TextChanged);
		}

		public override void Invoke()
		{
			Manager.Request.DealerCode = null;
			Manager.Dictionaries.RebuildDealerCodes(Manager.Request.Template.CarrierId);
			Manager.multiDealerCodes.Rebuild();
		}

		private void TemplateName_TextChanged(object sender, EventArgs e)
		{
			Invoke();
		}
	}
}
