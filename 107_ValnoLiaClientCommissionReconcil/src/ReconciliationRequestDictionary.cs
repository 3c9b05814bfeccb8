using System;
using System.Collections.Generic;
using System.ComponentModel;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using ValnoLia.Contract.CommissionReconciliationManager;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	/// <summary>
	/// The lists the reconciliation filter chooses from: dealer codes, commission items, payment
	/// statuses and payment states. Init loads them from the server; the lists are kept as the
	/// same objects afterwards, so controls bound to them see RebuildDealerCodes' refill.
	/// </summary>
	internal class ReconciliationRequestDictionary
	{
		/// <summary>
		/// Payment status id meaning "any status" (the request's default).
		/// </summary>
		public const int PaymentStatusAll = -1;
		/// <summary>
		/// Payment status ids as the template's payment rules store them: Close is true, Open false.
		/// </summary>
		public const int PaymentStatusOpen = 0;
		public const int PaymentStatusClose = 1;

		private readonly BindingList<string> _dealerCodesAll = new BindingList<string>();
		private readonly ItemsCollection _commissionItems = new ItemsCollection();
		private readonly ItemsCollection _paymentStatuses = new ItemsCollection();
		private ItemsCollection _paymentStates = new ItemsCollection();

		/// <summary>
		/// Dealer codes of every carrier, or of the template's carrier after RebuildDealerCodes.
		/// </summary>
		public BindingList<string> DealerCodesAll
		{
			get { return _dealerCodesAll; }
		}

		public ItemsCollection CommissionItems
		{
			get { return _commissionItems; }
		}

		public ItemsCollection PaymentStatuses
		{
			get { return _paymentStatuses; }
		}

		public ItemsCollection PaymentStates
		{
			get { return _paymentStates; }
		}

		/// <summary>
		/// Loads every list from the server.
		/// </summary>
		public void Init()
		{
			FillDealerCodes(ServicePlanManager.Instance.GetAllDealerCodes());

			_commissionItems.Clear();
			CommissionItem[] items = ServicePlanManager.Instance.GetCommissionItemsAll();
			if (items != null)
			{
				foreach (CommissionItem item in items)
				{
					_commissionItems.Add(new Item(item.ID, item.Name));
				}
			}

			_paymentStatuses.Clear();
			_paymentStatuses.Add(new Item(PaymentStatusAll, Properties.Resources.PaymentStatuses_All));
			_paymentStatuses.Add(new Item(PaymentStatusOpen, Properties.Resources.PaymentStatuses_Open));
			_paymentStatuses.Add(new Item(PaymentStatusClose, Properties.Resources.PaymentStatuses_Close));

			ItemsCollection states = ReconcileManager.GetPaymentStates();
			if (states != null)
				_paymentStates = states;
		}

		/// <summary>
		/// Keeps only the dealer codes of the given carrier.
		/// </summary>
		public void RebuildDealerCodes(int carrierId)
		{
			FillDealerCodes(ServicePlanManager.Instance.GetCarrierDealerCodes(carrierId));
		}

		private void FillDealerCodes(CarrierDealerCode[] codes)
		{
			_dealerCodesAll.Clear();
			if (codes == null)
				return;
			List<string> added = new List<string>();
			foreach (CarrierDealerCode code in codes)
			{
				if (code == null || string.IsNullOrEmpty(code.Code) || added.Contains(code.Code))
					continue;
				added.Add(code.Code);
				_dealerCodesAll.Add(code.Code);
			}
		}
	}
}
