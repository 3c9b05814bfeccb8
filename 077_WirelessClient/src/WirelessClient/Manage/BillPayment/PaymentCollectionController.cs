using System;
using System.Windows.Forms;
using WW.Controls;
using MelreVex.Wireless.Business.Entities.BillPayment;

namespace WirelessClient.Manage.BillPayment
{
	/// <summary>
	/// Collection controller for payments. The base class learns the entity type through
	/// GetEntityType.
	/// </summary>
	public class PaymentCollectionController : CollectionController
	{
		private System.ComponentModel.Container components;

		public PaymentCollectionController(System.ComponentModel.IContainer container)
		{
			// Registering with the container lets the container dispose this controller along with
			// itself.
			container.Add(this);
			InitializeComponent();
		}

		public PaymentCollectionController()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && null != components) components.Dispose();
			base.Dispose(disposing);
		}

		protected override Type GetEntityType()
		{
			return typeof(PaymentEntity);
		}
	}
}
