/*
 * Shows a cash register transaction report for one batch and one payment type in a report viewer
 * form. The argument constructor stores the batch, the external flag and then the payment type,
 * whose setter builds the window title and picks one of several report layouts. When the form
 * loads, FillReport passes the report parameters, binds the payment-type and batch-info tables,
 * and sends a stored-procedure request whose reply goes to onSubmitResponse. A click on a report
 * hyperlink is intercepted and its trailing number is opened as a sales receipt.
 */
using System;
using System.Windows.Forms;
using MelreVex.Wireless.Documents.Sales;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using WirelessClient;
using wscommon;
using WW.Common.Data;
using wsdata = WW.Common.Data.WirelessDataSet;

namespace ValnoLia.Documents.UI.Components.Document.PO
{
	public class CashRegisterTransactionByPayTypeReport : BaseReportViewer
	{

		private int batchID;

		private MelreVex.Wireless.Documents.Sales.RegisterSaleSlip.PAYMENT_TYPES paymentType;
		private bool isExternal;

		#region UI methods

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Turns on report hyperlinks so repViwer_Hyperlink can receive clicks, then hides the
		/// filter and parameter panels and starts with the Narrow layout until PaymentType picks
		/// another.
		/// </summary>
		public CashRegisterTransactionByPayTypeReport(ApplicationClient appClient): base(appClient, "M010A035")
		{
			repViwer.LocalReport.EnableHyperlinks = true;

			InitializeComponent();

			this.FilterVisible = false;
			this.ParametersVisible = false;

			// The same name is requested as a return table in FillReport, so the reply fills this
			// table.
			MainTable = "spOLRCashRegisterTransactionByPaymentType";

			ReportName = "CashRegisterTransactionByPayTypeNarrow.rdlc";
			ReportID = "CashRegisterTransactionByPayTypeNarrow";
		}

		public CashRegisterTransactionByPayTypeReport (ApplicationClient appClient, int batchID, MelreVex.Wireless.Documents.Sales.RegisterSaleSlip.PAYMENT_TYPES paymentType, bool isExternal) : this(appClient)
		{
			this.BatchID = batchID;
		    // IsExternal must be set before PaymentType, because the PaymentType setter reads it
		    // to add " Ext" to the title.
		    this.IsExternal = isExternal;
			this.PaymentType = paymentType;
		}

		protected override void FillReport()
		{
			base.FillReport();

			this.SetMainParam("BatchID", this.BatchID);
			// The enum's GetHashCode serves as its numeric payment type ID, the same key the
			// setter uses for FindByPaymentTypeID.
			this.SetMainParam("PaymentType", this.PaymentType.GetHashCode());
			this.SetMainParam("IsExternal", this.IsExternal);
			SetMainDataSource("PaymentType", ApplicationClient.dataset.PaymentType);
			SetMainDataSource("spOLRCashRegister_BatchInfo", dataset.spOLRCashRegister_BatchInfo);

			RequestMessage request = new RequestMessage("sp_execute", "spOLRCashRegisterTransactionByPaymentType_Report");
				request.addParameter("BatchID", (long)BatchID);
				request.addParameter("PaymentTypeID", (long)PaymentType.GetHashCode());
				// The flag is sent as a number, 1 for external and 0 otherwise.
				request.addParameter("IsExternal", (long) (IsExternal ? 1 : 0));
				request.addParameter("TZDiff", this.TZDiff);
				request.addParameter("DaylightChanges", this.DaylightChanges);
				request.addReturnTable(MainTable);
				request.addReturnTable("spOLRCashRegister_BatchInfo");
				// The batch info table is emptied before the new request, so rows from an earlier
				// fill through RefillReport are not mixed with the new reply.
				dataset.spOLRCashRegister_BatchInfo.Clear();

			// The wait cursor is shown only when SendRequest reports that the request went out,
			// and the reply is handled by onSubmitResponse.
			if (SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(this.onSubmitResponse), request.ToString()))
			{
				this.Cursor = Cursors.WaitCursor;
			}
		}

		/// <summary>
		/// Public entry point that reruns the whole fill, so a caller can rebuild the report after
		/// changing BatchID, PaymentType or IsExternal.
		/// </summary>
		public void RefillReport()
		{
			this.FillReport();
		}
		#endregion

		#region properties

		public int BatchID
		{
			get => this.batchID;
		    set => this.batchID = value;
		}

		public MelreVex.Wireless.Documents.Sales.RegisterSaleSlip.PAYMENT_TYPES PaymentType
		{
			get => this.paymentType;
		    set
		    {
		        this.paymentType = value;
		        // The title starts from the default text and is replaced by the localized text
		        // when one is found.
		        string title = "Cash Register Transactions";
		        string s = GetLocalizedString("Text/");
		        if (s != null)
		        {
		            title = s;
		        }

		        // If the payment type has no row, the Cash row is used, so the title still gets a
		        // media name.
		        WW.Common.Data.WirelessDataSet.PaymentTypeRow paymentRow = ApplicationClient.dataset.PaymentType.FindByPaymentTypeID(value.GetHashCode());
		        if (paymentRow == null)
		        {
		            paymentRow = ApplicationClient.dataset.PaymentType.FindByPaymentTypeID(RegisterSaleSlip.PAYMENT_TYPES.Cash.GetHashCode());
		        }
		        // For example, a media name "X" on an external batch gives "Cash Register
		        // Transactions (X Ext)", and a null media name shows "n/a".
		        title = title + " (" + (paymentRow.PaymentMedia == null ? "n/a" : paymentRow.PaymentMedia) + (this.IsExternal ? " Ext" : "") + ")";
		        this.Text = title;

		        // Chooses the report layout width by payment type: cash-like and Gift2Credit types
		        // use Narrowest, cards and MoneyGram use Narrow, PayPal uses Wide, and any other
		        // type uses Medium.
		        switch (value)
		        {
		            case RegisterSaleSlip.PAYMENT_TYPES.Cash:
		            case RegisterSaleSlip.PAYMENT_TYPES.MoneyOrder:
		                this.ReportName = "CashRegisterTransactionByPayTypeNarrowest.rdlc";
		                this.ReportID = "CashRegisterTransactionByPayTypeNarrowest";
		                break;
		            case RegisterSaleSlip.PAYMENT_TYPES.C2CCheck:
		                this.ReportName = "CashRegisterTransactionByPayTypeNarrowest.rdlc";
		                this.ReportID = "CashRegisterTransactionByPayTypeNarrowest";
		                break;
		            case RegisterSaleSlip.PAYMENT_TYPES.VisaMC:
		            case RegisterSaleSlip.PAYMENT_TYPES.DebitCard:
		                this.ReportName = "CashRegisterTransactionByPayTypeNarrow.rdlc";
		                this.ReportID = "CashRegisterTransactionByPayTypeNarrow";
		                break;
		            case RegisterSaleSlip.PAYMENT_TYPES.PayPalIn:
		            case RegisterSaleSlip.PAYMENT_TYPES.PayPalOut:
		                this.ReportName = "CashRegisterTransactionByPayTypeWide.rdlc";
		                this.ReportID = "CashRegisterTransactionByPayTypeWide";
		                break;
		            case RegisterSaleSlip.PAYMENT_TYPES.MoneyGramIn:
		            case RegisterSaleSlip.PAYMENT_TYPES.MoneyGramOut:
		                this.ReportName = "CashRegisterTransactionByPayTypeNarrow.rdlc";
		                this.ReportID = "CashRegisterTransactionByPayTypeNarrow";
		                break;
		            case RegisterSaleSlip.PAYMENT_TYPES.Gift2CreditOut:
		            case RegisterSaleSlip.PAYMENT_TYPES.Gift2CreditCancel:
		                this.ReportName = "CashRegisterTransactionByPayTypeNarrowest.rdlc";
		                this.ReportID = "CashRegisterTransactionByPayTypeNarrowest";
		                break;
		            default:
		                this.ReportName = "CashRegisterTransactionByPayTypeMedium.rdlc";
		                this.ReportID = "CashRegisterTransactionByPayTypeMedium";
		                break;
		        }
		    }
		}

		public bool IsExternal
		{
			get => this.isExternal;
		    set => this.isExternal = value;
		}

		#endregion

		private void CashRegisterTransactionByPayTypeReport_Load(object sender, System.EventArgs e)
		{
			this.FillReport();
		}


		private void repViwer_Hyperlink(object sender, Microsoft.Reporting.WinForms.HyperlinkEventArgs e)
		{
			// Cancelling the event stops the viewer's own link navigation, so the link is handled
			// only here.
			e.Cancel = true;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			int receiptID;

			try
			{
				// The fixed prefix is removed and the rest must parse as an integer, so a link
				// ending in 1234 opens receipt 1234; a link whose rest is not a number does
				// nothing.
				if (Int32.TryParse(e.Hyperlink.Replace("http://localhost/Reports/", ""), out receiptID))
				{
					this.ShowSalesReceipt(receiptID);
				}
			}
			catch (Exception ex)
			{
				// The default cursor is restored before the exception is passed to the shared
				// handler.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				WorkspaceCore.HandleException(ex);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is true, the designer components are released, and the base class
			// disposes in either case.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).BeginInit();
			this.tcToolBar.SuspendLayout();
			this.tpcsMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.egbParameters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.egbFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).BeginInit();
			this.tcAdvToolBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tcFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			this.SuspendLayout();
			//
			// tcToolBar
			//
			this.tcToolBar.Size = new System.Drawing.Size(798, 60);
			this.tcToolBar.TabPageMargins.ForceSerialization = true;
			//
			// tpcsMain
			//
			this.tpcsMain.Size = new System.Drawing.Size(798, 60);
			//
			// tpcMain
			//
			this.tpcMain.Size = new System.Drawing.Size(798, 60);
			//
			// repViwer
			//
			this.repViwer.LocalReport.EnableHyperlinks = true;
			this.repViwer.LocalReport.ReportEmbeddedResource = "ValnoLia.Documents.UI.Components.Document.PO.CashRegisterTransactionByPayType.rdlc";
			this.repViwer.Size = new System.Drawing.Size(802, 586);
			this.repViwer.Hyperlink += new Microsoft.Reporting.WinForms.HyperlinkEventHandler(this.repViwer_Hyperlink);
			//
			// egbParameters
			//
			this.egbParameters.Size = new System.Drawing.Size(802, 84);
			//
			// btnGetReport
			//
			this.btnGetReport.Location = new System.Drawing.Point(690, 21);
			//
			// egbFilter
			//
			this.egbFilter.Expanded = false;
			this.egbFilter.ExpandedSize = new System.Drawing.Size(289, 670);
			this.egbFilter.Size = new System.Drawing.Size(22, 670);
			//
			// tcAdvToolBar
			//
			this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
			//
			// tcFilter
			//
			this.tcFilter.TabPageMargins.ForceSerialization = true;
			//
			// CashRegisterTransactionByPayTypeReport
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(824, 670);
			this.MinimumSize = new System.Drawing.Size(630, 700);
			this.Name = "CashRegisterTransactionByPayTypeReport";
			this.Text = "Cash Register Reconciliation Report";
			this.Load += new System.EventHandler(this.CashRegisterTransactionByPayTypeReport_Load);
			((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).EndInit();
			this.tcToolBar.ResumeLayout(false);
			this.tpcsMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.egbParameters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.egbFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).EndInit();
			this.tcAdvToolBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tcFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
