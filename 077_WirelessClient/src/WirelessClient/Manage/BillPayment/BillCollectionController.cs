using System;
using MelreVex.Wireless.Business.Entities.BillPayment;

namespace WirelessClient.Manage.BillPayment
{
	/// <summary>
	/// Collection controller for bills.
	/// </summary>
	public class BillCollectionController : CollectionController
	{
		public BillCollectionController(System.ComponentModel.IContainer container)
		{
			container.Add(this);
		}

		public BillCollectionController()
		{
		}

		protected override Type GetEntityType()
		{
			return typeof(BillEntity);
		}
	}
}
