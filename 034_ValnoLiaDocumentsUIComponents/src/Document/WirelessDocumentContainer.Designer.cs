using System;
using System.Collections.Generic;
using ValnoLia.Documents.Processes.InvAdjustment;
using ValnoLia.Documents.Processes.Invoicing;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.Processes.ReturnToVendor;
using ValnoLia.Documents.Processes.StoreTransfer;
using ValnoLia.Documents.UI.Components.Document.InvAdjustment;
using ValnoLia.Documents.UI.Components.Document.Invoicing;
using ValnoLia.Documents.UI.Components.Document.PO;
using ValnoLia.Documents.UI.Components.Document.ReturnToVendor;
using ValnoLia.Documents.UI.Components.Document.Sale;
using ValnoLia.Documents.UI.Components.Document.StoreTransfer;
using ValnoLia.Documents.UI.Core;
using wscommon;

namespace ValnoLia.Documents.UI.Components.Document
{
	/// <summary>
	/// Editable wireless document container which can hold editable a wireless document viewer.
	/// </summary>
	public class WirelessDocumentContainer : ContainerBase
	{
		#region Fields

		private System.ComponentModel.IContainer components = null;
		private Dictionary<Type, Type> allowedTypes = new Dictionary<Type, Type>();

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a container with the document to load.
		/// </summary>
		public WirelessDocumentContainer()
		{
		    this.InitializeComponent();
			var poViewer = typeof (POViewer);
		    //Hashtable mapping process type to viewer type
            this.allowedTypes.Add(typeof(PurchaseOrderOrdering), poViewer);
            this.allowedTypes.Add(typeof(PurchaseOrderReceiving), poViewer);
            this.allowedTypes.Add(typeof(PurchaseOrderApproving), poViewer);
            this.allowedTypes.Add(typeof(PurchaseOrderBilling), poViewer);
			var rtvViewer = typeof (RTV_Viewer);
			this.allowedTypes.Add(typeof(ReturnRequest), rtvViewer);
			this.allowedTypes.Add(typeof(ReturnApproving), rtvViewer);
			this.allowedTypes.Add(typeof(ReturnShipping), rtvViewer);
			var invCountViewer = typeof (InvCountViewer);
			this.allowedTypes.Add(typeof(InvCount), invCountViewer);
			var invReconViewer = typeof (InvReconViewer);
			this.allowedTypes.Add(typeof(InvReconciliation), invReconViewer);
			var invAdjAddViewer = typeof (InvAdjustmentAddViewer);
			this.allowedTypes.Add(typeof(InvAdjustmentAdd), invAdjAddViewer);
			var invAdjSubViewer = typeof (InvAdjustmentSubViewer);
			this.allowedTypes.Add(typeof(InvAdjustmentSub), invAdjSubViewer);
			var stViewer = typeof(STViewer);
			this.allowedTypes.Add(typeof (STRequest), stViewer);
            this.allowedTypes.Add(typeof(STApproval), stViewer);
            this.allowedTypes.Add(typeof(STShipping), stViewer);
            this.allowedTypes.Add(typeof(STReceiving), stViewer);
			var invoicingViewer = typeof (InvoicingViewer);
			this.allowedTypes.Add(typeof (InvoicingCustomerRequest), invoicingViewer);
			this.allowedTypes.Add(typeof (InvoicingCustomerInvoice), invoicingViewer);
			var customerReceiptChooserViwer = typeof (CustomerReceiptChooserViewer);
			this.allowedTypes.Add(typeof(CustomerReceiptChooserDocument), customerReceiptChooserViwer);
			var customerReturnActivationAttributesScreenViewer = typeof(CustomerReturnActivationAttributesScreenViewer);
			this.allowedTypes.Add(typeof(CustomerReturnActivationAttributesScreenDocument), customerReturnActivationAttributesScreenViewer);
        }

		#endregion

		#region Methods

        public  void AddViewer(Type documentType, Type viewerType)
        {
            this.allowedTypes.Add(documentType, viewerType);
        }

        /// <summary>
		/// Creates an editable document viewer which is applicable for the associated document.
		/// </summary>
		/// <returns>An editable document viewer.</returns>
		public override ViewerBase CreateViewer(string lckStores)
		{
			try
			{
                var ctor = this.allowedTypes[this.Document.GetType()].GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new Type[0], new System.Reflection.ParameterModifier[0]);
			    if(ctor == null)
			    {
			        return null;
			    }
			    var eDocViewer = ctor.Invoke(new object[0]) as ViewerBase;
			    this.lockedStores = lckStores;
			    return eDocViewer;
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
			return null;
		}


		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null)) 
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    this.components = new System.ComponentModel.Container();
		}

		#endregion

		#endregion
	}
}
