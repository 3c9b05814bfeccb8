/*
 * Shows a cash pickup receipt in a dialog through a local ReportViewer report. When the viewer
 * loads, it switches to local processing, points at the embedded CashPickUpReceipt.rdlc in this
 * class's namespace and passes the ReceiptInfo fields as report parameters. The form's own Load
 * then refreshes the report to render it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;

namespace WirelessClient.Manage.CashRegisterReceipt
{
	public partial class CashPickUpReceiptScreen : WirelessBaseForm
	{
		private readonly ReceiptInfo _receiptInfo;
		public CashPickUpReceiptScreen(ReceiptInfo receiptInfo)
		{
			InitializeComponent();
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this._receiptInfo = receiptInfo;
			TopLevel = true;
		}

		private void CashPickUpReceiptScreen_Load(object sender, EventArgs e)
		{
			reportViewer1.RefreshReport();
		}

		private void reportViewer1_Load(object sender, EventArgs e)
		{
			reportViewer1.ProcessingMode = ProcessingMode.Local;
			var report = reportViewer1.LocalReport;
			// The resource name is built from the runtime namespace, so moving this class to
			// another namespace changes the resource it looks for.
			report.ReportEmbeddedResource = string.Format("{0}.CashPickUpReceipt.rdlc", GetType().Namespace);
			report.SetParameters(GenerateParameters());
			reportViewer1.Show();
		}

		private List<ReportParameter> GenerateParameters()
		{
			// Parameter names have to match those declared in the report definition. Amount and Id
			// go in through their default ToString, without the dollar sign the POS printout adds.
			var parameters = new List<ReportParameter>()
			{
				new ReportParameter("Store", _receiptInfo.Store),
				new ReportParameter("Employee", _receiptInfo.Employee),
				new ReportParameter("Register", _receiptInfo.Register),
			};
			parameters.Add(new ReportParameter("Amount", _receiptInfo.Amount.ToString()));
			parameters.Add(new ReportParameter("Date", _receiptInfo.DateTime.Date.ToString("d")));
			parameters.Add(new ReportParameter("Time", _receiptInfo.DateTime.ToLongTimeString()));
			parameters.Add(new ReportParameter("Notes", _receiptInfo.Notes));
			parameters.Add(new ReportParameter("Id", _receiptInfo.Id.ToString()));
			parameters.Add(new ReportParameter("CashPickupType", _receiptInfo.CashPickupType));
			return parameters;
		}
	}
}
