using System;
using MelreVex.Wireless.Business.Entities.BillPayment;

namespace WirelessClient.Manage.BillPayment
{
	/// <summary>
	/// Collection controller for billers.
	/// </summary>
	public class BillerCollectionController : CollectionController
	{
		public BillerCollectionController(System.ComponentModel.IContainer container)
		{
			container.Add(this);
		}

		public BillerCollectionController()
		{
		}

		protected override Type GetEntityType()
		{
			return typeof(BillerEntity);
		}
	}
}
