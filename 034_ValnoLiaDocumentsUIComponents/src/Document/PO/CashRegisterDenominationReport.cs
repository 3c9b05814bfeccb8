using System;
using System.Windows.Forms;
using WirelessClient;
using wscommon;

namespace ValnoLia.Documents.UI.Components.Document.PO
{
	/// <summary>
	/// Drill-down of the reconciliation and X reports' "DenominationCount" links: the
	/// denomination count of one cash register batch (spOLRCashRegisterDenomination, the table
	/// the Z report prints its denominations from), under the signature of its sibling drill-down
	/// CashRegisterTransactionByPayTypeReport.
	/// </summary>
	public class CashRegisterDenominationReport : BaseReportViewer
	{
		private int batchID;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CashRegisterDenominationReport(ApplicationClient appClient) : base(appClient, "M010A035")
		{
			InitializeComponent();

			this.FilterVisible = false;
			this.ParametersVisible = false;

			MainTable = "spOLRCashRegisterDenomination";
			ReportName = "CashRegisterDenomination.rdlc";
			ReportID = "CashRegisterDenomination";
		}

		public CashRegisterDenominationReport(ApplicationClient appClient, int batchID) : this(appClient)
		{
			this.BatchID = batchID;
		}

		/// <summary>The cash register batch whose denominations are shown.</summary>
		public int BatchID
		{
			get => this.batchID;
			set => this.batchID = value;
		}

		protected override void FillReport()
		{
			base.FillReport();

			this.SetMainParam("BatchID", this.BatchID);
			SetMainDataSource("spOLRCashRegister_BatchInfo", dataset.spOLRCashRegister_BatchInfo);

			RequestMessage request = new RequestMessage("sp_execute", "spOLRCashRegisterDenomination");
			request.addParameter("BatchID", (long)BatchID);
			request.addParameter("TZDiff", this.TZDiff);
			request.addParameter("DaylightChanges", this.DaylightChanges);
			request.addReturnTable(MainTable);
			request.addReturnTable("spOLRCashRegister_BatchInfo");
			// Rows of an earlier batch are cleared so they are not shown while the reply is pending.
			dataset.spOLRCashRegister_BatchInfo.Clear();

			// The wait cursor is set only when the request was actually sent.
			if (SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(this.onSubmitResponse), request.ToString()))
			{
				this.Cursor = Cursors.WaitCursor;
			}
		}

		/// <summary>
		/// The batch is set by the constructor, so the data is loaded as soon as the form loads.
		/// </summary>
		private void CashRegisterDenominationReport_Load(object sender, EventArgs e)
		{
			this.FillReport();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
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
			this.repViwer.LocalReport.ReportEmbeddedResource = "";
			this.repViwer.Size = new System.Drawing.Size(802, 586);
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
			// CashRegisterDenominationReport
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(824, 670);
			this.MinimumSize = new System.Drawing.Size(630, 700);
			this.Name = "CashRegisterDenominationReport";
			this.Text = "Cash Register Denomination Count";
			this.Load += new System.EventHandler(this.CashRegisterDenominationReport_Load);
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
