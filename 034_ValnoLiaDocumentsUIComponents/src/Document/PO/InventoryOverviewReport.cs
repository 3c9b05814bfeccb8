/*
 * A report viewer form that collects inventory-overview options, sends them to the server as a
 * stored-procedure request, and shows the result in one of two report layouts. When the form is
 * prepared, it fills the store and bin lists and asks the server for the department/category view.
 * The filter button stays disabled until that reply arrives. The filter dialog writes the chosen
 * department and category ids into fields, and FillReport later sends them; -1 means no filter.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using WW.Controls;
using WW.Common.Data;

using wscommon;
using WirelessClient;


namespace ValnoLia.Documents.UI.Components.Document.PO
{
	public class InventoryOverviewReport : BaseReportViewer
	{
		#region Data fields
		private System.ComponentModel.IContainer components;
		private Label label2;
		private ComboBox cbxProductName;
		private CheckBox cbCompanyWide;
		private CheckBox cbShowNull;
		private CheckBox flagShowSerial;
		private DropDownBox cbxStores;
		private Label lblStore;
		private Button btnSetFilter;
		private TextBox tbFilter;
		private Label lblFilterTitle;
		private DropDownBox cbxBins;
        private Label lblBin;
		private CheckBox cbActive;
		/// <summary>
		/// -1 means "not chosen", and FillReport then sends DBNull. Both ids change only when the
		/// filter dialog closes with OK.
		/// </summary>
		int vCategoryID = -1;
		int vDepartmentID = -1;
		#endregion
		#region Constructor
		public InventoryOverviewReport(ApplicationClient appClient) : base(appClient, "M012A015")
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			MainTable = "spOLRInventoryOverviewReport";
			CostColumn = "AvgCost";
			AutoTabOrder = false;
			ReportID = "InventoryOverview";
		}
		#endregion
		#region Loading methods
		/// <summary>
		/// Callback for the department/category request. It parses the reply's XML into a temporary
		/// DataSet and merges it into the shared dataset. Errors are logged rather than thrown. The
		/// filter button is re-enabled even when the response fails, so the user is never left
		/// locked out.
		/// </summary>
		private void onLoadingResponse(string response)
		{
            if(TryResponse(response))
			{
				try
				{
                    wscommon.ResponseMessage responseMessage = wscommon.ResponseMessage.RestoreObject(response);
					// Cleared first so rows from an earlier load are not kept alongside the new
					// ones.
					dataset.vw_DepartmentsCategories.Clear();
					using (DataSet inDataset = new DataSet())
					{
						inDataset.ReadXml(new StringReader(responseMessage.Data));
						CDataSetUtils.MergeColumnDataTypeAware(dataset, inDataset);
					}
				}
				catch (Exception e)
				{
					WirelessClient.ApplicationClient.WriteExceptionToLog(e);
				}	
			}
			btnSetFilter.Enabled = true;
		}
		#endregion
		#region UI methods
		private void cbCompanyWide_CheckedChanged(object sender, System.EventArgs e)
		{
			// A consolidated report covers the whole company, so the store picker is disabled and
			// reset to key 0.
			lblStore.Enabled = cbxStores.Enabled = !cbCompanyWide.Checked;
			if (cbCompanyWide.Checked)
			{
				cbxStores.SelectedKey = 0;
			}
		}
		private void btnSetFilter_Click(object sender, System.EventArgs e)
		{
            // The dialog type is resolved by name at run time. Its constructor receives the shared
            // dataset, which holds the rows loaded by onLoadingResponse.
            Type t = Type.GetType("WirelessClient.Manage.Inventory.InventoryFilterForm, ClientLibrary");
            using (Form frm = Activator.CreateInstance(t, new object[] { dataset }) as Form)
            {
            DialogResult d = frm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
			if (DialogResult.OK == d)
			{
				tbFilter.Text = t.GetProperty("FilterString").GetValue(frm, null).ToString();
                // The casts assume the dialog's CategoryID and DepartmentID properties return int.
                vCategoryID = (int)t.GetProperty("CategoryID").GetValue(frm, null);
                vDepartmentID = (int)t.GetProperty("DepartmentID").GetValue(frm, null);
			}
            }
		}
		#endregion
		#region Implemented abstract methods
		protected override void PrepareControls()
		{
			FillStores(cbxStores, true);
			FillBins(cbxBins, true, true);
			cbxProductName.SelectedIndex = 0;

            wscommon.SelectMessage sm = new wscommon.SelectMessage("vw_DepartmentsCategories");
            // The button is disabled only if the request was actually sent; otherwise no callback
            // would ever re-enable it.
            if (this.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(this.onLoadingResponse), sm.ToString()))
            {
                btnSetFilter.Enabled = false;
            }
        }
		protected override void FillReport()
		{
			// The layout must be set before base.FillReport runs.
			if (flagShowSerial.Checked)
			{
				ReportName = "InventoryOverviewSerialReport.rdlc";
			}
			else
			{
				ReportName = "InventoryOverview.rdlc";
			}

			base.FillReport();

			SetMainDataSource("dsMain",dataset.spOLRInventoryOverviewReport);
			SetMainParam("pConsolidated", cbCompanyWide.Checked);

            wscommon.RequestMessage rm = new wscommon.RequestMessage("sp_execute", "spOLRInventoryOverviewReport");
            rm.addParameter("pStoresIDList", GetStoreID(cbxStores));
			rm.addParameter("pBinID", GetSelectedValue(cbxBins));
			// Flags travel as Int64 0/1. For example, a checked box gives Convert.ToInt16(true) =
			// 1, which is sent as 1L.
			rm.addParameter("pConsolidated",(System.Int64)Convert.ToInt16(cbCompanyWide.Checked));
			rm.addParameter("pShowSerial", (System.Int64)Convert.ToInt16(flagShowSerial.Checked));
			rm.addParameter("pDepartmentID", (vDepartmentID!=-1)?vDepartmentID:Convert.DBNull);
			rm.addParameter("pCategoryID", (vCategoryID!=-1)?vCategoryID:Convert.DBNull);
			rm.addParameter("pShowZero",(System.Int64)Convert.ToInt16(cbShowNull.Checked));
			rm.addParameter("pShowActive",(System.Int64)Convert.ToInt16(cbActive.Checked));
			// The combo index is sent as is: 0 for Short, 1 for Full, 2 for Both.
			rm.addParameter("pProductName",(System.Int64)cbxProductName.SelectedIndex);
			rm.addReturnTable("spOLRInventoryOverviewReport");
			
			if (this.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(this.onSubmitResponse), rm.ToString()))
			{
				// The cursor changes only when the request was sent; the base handler
				// onSubmitResponse receives the result.
				this.Cursor = Cursors.WaitCursor;
			}
		}
		#endregion

		private void cbShowNull_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.cbxProductName = new System.Windows.Forms.ComboBox();
			this.cbCompanyWide = new System.Windows.Forms.CheckBox();
			this.cbShowNull = new System.Windows.Forms.CheckBox();
			this.flagShowSerial = new System.Windows.Forms.CheckBox();
			this.cbxStores = new WW.Controls.DropDownBox();
			this.lblStore = new System.Windows.Forms.Label();
			this.btnSetFilter = new System.Windows.Forms.Button();
			this.tbFilter = new System.Windows.Forms.TextBox();
			this.lblFilterTitle = new System.Windows.Forms.Label();
			this.cbxBins = new WW.Controls.DropDownBox();
			this.lblBin = new System.Windows.Forms.Label();
			this.cbActive = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).BeginInit();
			this.tcToolBar.SuspendLayout();
			this.tpcsMain.SuspendLayout();
			this.tpcMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.egbParameters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.egbFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).BeginInit();
			this.tcAdvToolBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tcFilter)).BeginInit();
			this.ci.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			this.SuspendLayout();
			// 
			// tcToolBar
			// 
			this.tcToolBar.Size = new System.Drawing.Size(835, 34);
			this.tcToolBar.TabPageMargins.ForceSerialization = true;
			// 
			// tpcsMain
			// 
			this.tpcsMain.Size = new System.Drawing.Size(835, 34);
			// 
			// tpcMain
			// 
			this.tpcMain.Controls.Add(this.cbxStores);
			this.tpcMain.Controls.Add(this.lblStore);
			this.tpcMain.Controls.Add(this.btnSetFilter);
			this.tpcMain.Controls.Add(this.tbFilter);
			this.tpcMain.Controls.Add(this.lblFilterTitle);
			this.tpcMain.Size = new System.Drawing.Size(835, 34);
			// 
			// repViwer
			// 
			this.repViwer.LocalReport.ReportEmbeddedResource = "";
			this.repViwer.Location = new System.Drawing.Point(0, 58);
			this.repViwer.Size = new System.Drawing.Size(839, 619);
			this.repViwer.TabIndex = 0;
			// 
			// egbParameters
			// 
			this.egbParameters.Size = new System.Drawing.Size(839, 58);
			// 
			// btnGetReport
			// 
			this.btnGetReport.Location = new System.Drawing.Point(727, 4);
			// 
			// egbFilter
			// 
			this.egbFilter.Expanded = false; 
			this.egbFilter.ExpandedSize = new System.Drawing.Size(289, 677); 
			this.egbFilter.Size = new System.Drawing.Size(22, 677);
			// 
			// tcAdvToolBar
			// 
			this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
			// 
			// tcFilter
			// 
			this.tcFilter.TabPageMargins.ForceSerialization = true;
			// 
			// ci
			// 
			this.ci.Controls.Add(this.cbActive);
			this.ci.Controls.Add(this.cbxProductName);
			this.ci.Controls.Add(this.cbCompanyWide);
			this.ci.Controls.Add(this.cbxBins);
			this.ci.Controls.Add(this.cbShowNull);
			this.ci.Controls.Add(this.label2);
			this.ci.Controls.Add(this.flagShowSerial);
			this.ci.Controls.Add(this.lblBin);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.Location = new System.Drawing.Point(8, 53);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 16);
			this.label2.TabIndex = 71;
			this.label2.Text = "Product name";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxProductName
			// 
			this.cbxProductName.DisplayMember = "0"; 
			this.cbxProductName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxProductName.Items.AddRange(new object[] {
																"Short",
																"Full",
																"Both"});
			this.cbxProductName.Location = new System.Drawing.Point(109, 52);
			this.cbxProductName.Name = "cbxProductName";
			this.cbxProductName.Size = new System.Drawing.Size(98, 21);
			this.cbxProductName.TabIndex = 3;
			// 
			// cbCompanyWide
			// 
			this.cbCompanyWide.BackColor = System.Drawing.Color.Transparent;
			this.cbCompanyWide.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbCompanyWide.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbCompanyWide.Location = new System.Drawing.Point(8, 95);
			this.cbCompanyWide.Name = "cbCompanyWide";
			this.cbCompanyWide.Size = new System.Drawing.Size(152, 20);
			this.cbCompanyWide.TabIndex = 5;
			this.cbCompanyWide.Text = "Consolidated report";
			this.cbCompanyWide.UseVisualStyleBackColor = false;
			this.cbCompanyWide.CheckedChanged += new System.EventHandler(this.cbCompanyWide_CheckedChanged);
			// 
			// cbShowNull
			// 
			this.cbShowNull.BackColor = System.Drawing.Color.Transparent;
			this.cbShowNull.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbShowNull.Location = new System.Drawing.Point(8, 149);
			this.cbShowNull.Name = "cbShowNull";
			this.cbShowNull.Size = new System.Drawing.Size(152, 24);
			this.cbShowNull.TabIndex = 7;
			this.cbShowNull.Text = "Show 0 quantity products";
			this.cbShowNull.UseVisualStyleBackColor = false;
			// 
			// flagShowSerial
			// 
			this.flagShowSerial.BackColor = System.Drawing.Color.Transparent;
			this.flagShowSerial.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.flagShowSerial.Location = new System.Drawing.Point(8, 176);
			this.flagShowSerial.Name = "flagShowSerial";
			this.flagShowSerial.Size = new System.Drawing.Size(152, 24);
			this.flagShowSerial.TabIndex = 8;
			this.flagShowSerial.Text = "Show Serial Items";
			this.flagShowSerial.UseVisualStyleBackColor = false;
			// 
			// cbxStores
			// 
			this.cbxStores.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cbxStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxStores.Items.AddRange(new object[] {
														 "Store",
														 "Vendor",
														 "Customer"});
			this.cbxStores.Location = new System.Drawing.Point(61, 9);
			this.cbxStores.Name = "cbxStores";
			this.cbxStores.SelectedKey = 0;
			this.cbxStores.Size = new System.Drawing.Size(128, 21);
			this.cbxStores.TabIndex = 1;
			// 
			// lblStore
			// 
			this.lblStore.BackColor = System.Drawing.Color.Transparent;
			this.lblStore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStore.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblStore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblStore.Location = new System.Drawing.Point(5, 10);
			this.lblStore.Name = "lblStore";
			this.lblStore.Size = new System.Drawing.Size(48, 16);
			this.lblStore.TabIndex = 70;
			this.lblStore.Text = "Store";
			this.lblStore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnSetFilter
			// 
			this.btnSetFilter.Location = new System.Drawing.Point(410, 6);
			this.btnSetFilter.Name = "btnSetFilter";
			this.btnSetFilter.Size = new System.Drawing.Size(24, 23);
			this.btnSetFilter.TabIndex = 4;
			this.btnSetFilter.Text = "...";
			this.btnSetFilter.Click += new System.EventHandler(this.btnSetFilter_Click);
			// 
			// tbFilter
			// 
			this.tbFilter.Location = new System.Drawing.Point(236, 8);
			this.tbFilter.Name = "tbFilter";
			this.tbFilter.ReadOnly = true;
			this.tbFilter.Size = new System.Drawing.Size(174, 20);
			this.tbFilter.TabIndex = 41;
			this.tbFilter.TabStop = false;
			this.tbFilter.Text = "<Any>";
			// 
			// lblFilterTitle
			// 
			this.lblFilterTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblFilterTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFilterTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFilterTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblFilterTitle.Location = new System.Drawing.Point(193, 10);
			this.lblFilterTitle.Name = "lblFilterTitle";
			this.lblFilterTitle.Size = new System.Drawing.Size(37, 16);
			this.lblFilterTitle.TabIndex = 68;
			this.lblFilterTitle.Text = "Filter";
			this.lblFilterTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbxBins
			// 
			this.cbxBins.BackColor = System.Drawing.Color.WhiteSmoke; 
			this.cbxBins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxBins.Items.AddRange(new object[] {
															"Store",
															"Vendor",
															"Customer"});
			this.cbxBins.Location = new System.Drawing.Point(62, 20);
			this.cbxBins.Name = "cbxBins";
			this.cbxBins.SelectedKey = 0;
			this.cbxBins.Size = new System.Drawing.Size(145, 21);
			this.cbxBins.TabIndex = 2;
			// 
			// lblBin
			// 
			this.lblBin.BackColor = System.Drawing.Color.Transparent;
			this.lblBin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBin.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblBin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblBin.Location = new System.Drawing.Point(8, 21);
			this.lblBin.Name = "lblBin";
			this.lblBin.Size = new System.Drawing.Size(48, 16);
			this.lblBin.TabIndex = 73;
			this.lblBin.Text = "Bin";
			this.lblBin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbActive
			// 
			this.cbActive.BackColor = System.Drawing.Color.Transparent;
			this.cbActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbActive.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbActive.Location = new System.Drawing.Point(8, 122);
			this.cbActive.Name = "cbActive";
			this.cbActive.Size = new System.Drawing.Size(152, 20);
			this.cbActive.TabIndex = 6;
			this.cbActive.Text = "Only active product";
			this.cbActive.UseVisualStyleBackColor = false;
			// 
			// InventoryOverviewReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(861, 677);
			this.Name = "InventoryOverviewReport";
			this.Text = "Inventory Overview Report";
			((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).EndInit();
			this.tcToolBar.ResumeLayout(false);
			this.tpcsMain.ResumeLayout(false);
			this.tpcMain.ResumeLayout(false);
			this.tpcMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.egbParameters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.egbFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).EndInit();
			this.tcAdvToolBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tcFilter)).EndInit();
			this.ci.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
