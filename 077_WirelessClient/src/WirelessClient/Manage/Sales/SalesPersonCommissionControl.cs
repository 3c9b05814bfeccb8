/*
 * A WinForms control for splitting commission percentages among sales people on one sales receipt.
 * It keeps the rows in an in-memory DataTable that is bound to an Infragistics grid. At point of
 * sale, rows come in one at a time through AddSalesPerson and DefaultSalesPerson. After the sale,
 * AddSalesPersons replaces them all, and the Save and Undo buttons appear. Grid edits set Dirty
 * and refresh the total label; Save checks that selected rows total 100 with none at zero, then
 * raises OnSaveChangesEvent. GetRequestMessage packs the selected rows into a delimited string for
 * the server, and RunPermissionModel enables or hides controls by access level.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Data;
using MelreVex.Wireless.Client;
using wscommon.UserAccessControl;
using wscommon;

using ValnoLia.Localization;

namespace WirelessClient.Manage.Sales
{
	public class SalesPersonCommissionControl : LocalizationUserControlBase
	{
		/// <summary>
		/// Used both for the readonly requirement flag below and as the default objItemSignature.
		/// </summary>
		public const string signatureSalesPersonCommissionRecords = "M020A001";
        private ItemSignature objItemSignature;
        /// <summary>
        /// Assigned only in RunPermissionModel, and only when the host form is one of two types;
        /// otherwise it keeps its earlier value.
        /// </summary>
        private PermissionManager.ACCESS_LEVEL tAccessLevel;

		public enum MODE{AT_POINT_OF_SALE,AFTER_SALE_COMPLETED};
		public delegate void OnSaveChangesDelegate();

		private MODE oMode = MODE.AT_POINT_OF_SALE;

		private int iSalesReceiptID = 0;

		private DataTable dtSalesPersonCommissions;

		private bool bLoaded = false;
		private bool bDirty = false;

		private string sDefaultSalesPerson = "";

        /// <summary>
        /// Evaluated once per instance; when false, TotalPercent reports 100 no matter what the
        /// grid holds, so the save total check and the label colour always pass.
        /// </summary>
        private readonly bool SalesPersonCommisionRecordRequried = ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.EmployeeCommissionsRequired") && ApplicationClient.ItemPermission(signatureSalesPersonCommissionRecords) == Accessible.Enabled);

		private Infragistics.Win.UltraWinGrid.UltraGrid dgCommissions;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnSplitEqually;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblTotalPercent;
		private System.Windows.Forms.Label lblViewOnlyMessage;
		private System.ComponentModel.Container components = null;

		public event OnSaveChangesDelegate OnSaveChangesEvent;

		public SalesPersonCommissionControl()
		{
			InitializeComponent();

			// Column names double as grid captions, and the handlers compare Header.Caption
			// against "Selected", "Sales Person" and "% split", so renaming a column here means
			// updating those string checks.
			dtSalesPersonCommissions = new DataTable("SalesPersonCommissions");
			dtSalesPersonCommissions.Columns.Add("Selected", typeof(bool));
			dtSalesPersonCommissions.Columns.Add("Sales Person");
			dtSalesPersonCommissions.Columns.Add("% split", typeof(decimal));
			dgCommissions.DataSource = dtSalesPersonCommissions;

			this.UpdatePercentageLabel();

			this.objItemSignature = new ItemSignature(signatureSalesPersonCommissionRecords);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(593814251);
			Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(53661782);
			Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(53956407);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesPersonCommissionControl));
			this.dgCommissions = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnSplitEqually = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblTotalPercent = new System.Windows.Forms.Label();
			this.lblViewOnlyMessage = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgCommissions)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgCommissions
			// 
			this.dgCommissions.DisplayLayout.AddNewBox.Prompt = "Add ...";
			appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.dgCommissions.DisplayLayout.Appearance = appearance1;
			appearance2.BackColor = System.Drawing.Color.LightSlateGray;
			appearance2.FontData.BoldAsString = "True";
			appearance2.ForeColor = System.Drawing.Color.Gainsboro;
			this.dgCommissions.DisplayLayout.CaptionAppearance = appearance2;
			this.dgCommissions.DisplayLayout.GroupByBox.Hidden = true;
			this.dgCommissions.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
			this.dgCommissions.DisplayLayout.GroupByBox.ShowBandLabels = Infragistics.Win.UltraWinGrid.ShowBandLabels.IntermediateBandsOnly;
			this.dgCommissions.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dgCommissions.DisplayLayout.Override.AllowGroupMoving = Infragistics.Win.UltraWinGrid.AllowGroupMoving.NotAllowed;
			this.dgCommissions.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
			appearance3.BorderColor = System.Drawing.Color.Silver;
			this.dgCommissions.DisplayLayout.Override.CellAppearance = appearance3;
			this.dgCommissions.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			this.dgCommissions.DisplayLayout.Override.GroupByColumnsHidden = Infragistics.Win.DefaultableBoolean.True;
			appearance4.BackColor = System.Drawing.Color.LightYellow;
			this.dgCommissions.DisplayLayout.Override.GroupByRowAppearance = appearance4;
			this.dgCommissions.DisplayLayout.Override.GroupByRowDescriptionMask = "[caption] : [value] ([count] [count,items,item,items])";
			appearance5.BackColor = System.Drawing.Color.Gainsboro;
			this.dgCommissions.DisplayLayout.Override.HeaderAppearance = appearance5;
			this.dgCommissions.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.dgCommissions.DisplayLayout.Override.NullText = "";
			appearance6.BorderColor = System.Drawing.Color.Silver;
			this.dgCommissions.DisplayLayout.Override.RowAppearance = appearance6;
			this.dgCommissions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance7.BackColor = System.Drawing.Color.Gray;
			this.dgCommissions.DisplayLayout.Override.SelectedRowAppearance = appearance7;
			this.dgCommissions.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgCommissions.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgCommissions.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.dgCommissions.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
			valueList2.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
			valueList3.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
			this.dgCommissions.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
				valueList1,
				valueList2,
				valueList3});
			this.dgCommissions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgCommissions.Location = new System.Drawing.Point(0, 0);
			this.dgCommissions.Name = "dgCommissions";
			this.dgCommissions.Size = new System.Drawing.Size(361, 132);
			this.dgCommissions.TabIndex = 13;
			this.dgCommissions.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgCommissions_BeforeCellUpdate);
			this.dgCommissions.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.dgCommissions_BeforeEnterEditMode);
			this.dgCommissions.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgCommissions_InitializeLayout);
			this.dgCommissions.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgCommissions_AfterCellUpdate);
			this.dgCommissions.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgCommissions_CellChange);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnSplitEqually);
			this.groupBox1.Controls.Add(this.btnUndo);
			this.groupBox1.Controls.Add(this.btnSave);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(144, 102);
			this.groupBox1.TabIndex = 14;
			this.groupBox1.TabStop = false;
			// 
			// btnSplitEqually
			// 
			this.btnSplitEqually.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnSplitEqually.Image = ((System.Drawing.Image)(resources.GetObject("btnSplitEqually.Image")));
			this.btnSplitEqually.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSplitEqually.Location = new System.Drawing.Point(8, 16);
			this.btnSplitEqually.Name = "btnSplitEqually";
			this.btnSplitEqually.Size = new System.Drawing.Size(128, 24);
			this.btnSplitEqually.TabIndex = 3;
			this.btnSplitEqually.Text = "Split Equally";
			this.btnSplitEqually.Click += new System.EventHandler(this.btnSplitEqually_Click);
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUndo.Location = new System.Drawing.Point(8, 42);
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Size = new System.Drawing.Size(128, 24);
			this.btnUndo.TabIndex = 2;
			this.btnUndo.Text = "Undo";
			this.btnUndo.Visible = false;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(8, 68);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(128, 24);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.lblTotalPercent);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(361, 0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(3);
			this.panel1.Size = new System.Drawing.Size(150, 132);
			this.panel1.TabIndex = 15;
			// 
			// lblTotalPercent
			// 
			this.lblTotalPercent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTotalPercent.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblTotalPercent.Location = new System.Drawing.Point(3, 105);
			this.lblTotalPercent.Name = "lblTotalPercent";
			this.lblTotalPercent.Size = new System.Drawing.Size(144, 24);
			this.lblTotalPercent.TabIndex = 15;
			this.lblTotalPercent.Text = "Total: 99% ";
			this.lblTotalPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblViewOnlyMessage
			// 
			this.lblViewOnlyMessage.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblViewOnlyMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblViewOnlyMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblViewOnlyMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblViewOnlyMessage.Location = new System.Drawing.Point(0, 0);
			this.lblViewOnlyMessage.Name = "lblViewOnlyMessage";
			this.lblViewOnlyMessage.Size = new System.Drawing.Size(361, 132);
			this.lblViewOnlyMessage.TabIndex = 16;
			this.lblViewOnlyMessage.Text = "You do not have permissions to view this information !";
			this.lblViewOnlyMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SalesPersonCommissionControl
			// 
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(350, 128);
			this.Controls.Add(this.lblViewOnlyMessage);
			this.Controls.Add(this.dgCommissions);
			this.Controls.Add(this.panel1);
			this.Name = "SalesPersonCommissionControl";
			this.Size = new System.Drawing.Size(392, 112);
			((System.ComponentModel.ISupportInitialize)(this.dgCommissions)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// A no-op when nothing is subscribed.
		/// </summary>
		public void RaiseSaveChangesEvent() 
		{
			if (OnSaveChangesEvent!=null)
				OnSaveChangesEvent();
		}

		#region Properties
		public string DefaultSalesPerson
		{
			set
			{
				this.sDefaultSalesPerson = value;
				// An empty name loads no row. The table has no primary key, so LoadDataRow appends
				// a new row on every assignment, and accepting it means RejectChanges keeps it.
				if (sDefaultSalesPerson.Length > 0)
				{
					dtSalesPersonCommissions.BeginLoadData();
					dtSalesPersonCommissions.LoadDataRow(new object[]{true,sDefaultSalesPerson,100},true);

					dtSalesPersonCommissions.EndLoadData();
				}					
			}
			get
			{
				return sDefaultSalesPerson;
			}
		}
		public MODE Mode
		{
			set
			{
				oMode = value;
				// Save and Undo are shown only after the sale is completed.
				btnSave.Visible = (oMode == MODE.AFTER_SALE_COMPLETED);
				btnUndo.Visible = (oMode == MODE.AFTER_SALE_COMPLETED);
			}
			get
			{
				return oMode;
			}
		}

		public bool Loaded
		{
			get
			{
				return bLoaded;
			}
		}
		public int SalesReceiptID
		{
			get{return iSalesReceiptID;}
			set{iSalesReceiptID = value;}
		}
		[DefaultValue(false)]
		public bool Dirty
		{
			get{return bDirty;}
			set
			{
				bDirty = value;
				// The setter runs OnDirtyChanged even when the value is unchanged.
				OnDirtyChanged();
			}
		}

		private void OnDirtyChanged()
		{
			btnSave.Enabled = bDirty;
			btnUndo.Enabled = bDirty;
			// Setting Dirty to false reverts every uncommitted table edit back to the last
			// accepted (loaded) values.
			if (!this.Dirty)
				dtSalesPersonCommissions.RejectChanges();
		}
		#endregion
		#region Methods

		public void ClearSalesPersons()
		{			
			// Dirty is not reset here.
			dtSalesPersonCommissions.Clear();
			this.UpdatePercentageLabel();
			bLoaded = false;
		}

		public void UncheckAllSalesPersons()
		{			
			// These edits are not accepted and do not set Dirty, so a later Undo or Dirty = false
			// restores the previous values.
			for (int r=0;r<dtSalesPersonCommissions.Rows.Count;r++)
			{
				DataRow row = dtSalesPersonCommissions.Rows[r];
				row["Selected"] = false;
				row["% split"] = 0;
			}
			this.UpdatePercentageLabel();
		}

		public void AddSalesPerson(string sSalesPeron)
		{
			// Ignored after the sale is completed; AddSalesPersons serves that mode.
			if (oMode == MODE.AFTER_SALE_COMPLETED)
				return;

			dtSalesPersonCommissions.BeginLoadData();
			// "Selected","Sales Person","% split"
			dtSalesPersonCommissions.LoadDataRow(new object[]{false,sSalesPeron,0},true);

			dtSalesPersonCommissions.EndLoadData();
			bLoaded = true;
		}
		public void AddSalesPersons(System.Data.DataTable pTblSalesPersons)
		{
			// Ignored at point of sale. Source rows must have Selected, SalesPerson and
			// PercentSplit columns.
			if (oMode == MODE.AT_POINT_OF_SALE)
				return;

			// clear
			dtSalesPersonCommissions.Clear();

			dtSalesPersonCommissions.BeginLoadData();

			// "Selected","Sales Person","% split"
			foreach(DataRow row in pTblSalesPersons.Rows)
				dtSalesPersonCommissions.LoadDataRow(new object[]{Convert.ToBoolean(row["Selected"]),Convert.ToString(row["SalesPerson"]),Convert.ToDecimal(row["PercentSplit"])},true);

			dtSalesPersonCommissions.EndLoadData();
			bLoaded = true;

			this.UpdatePercentageLabel();
		}

		
		public decimal TotalPercent
		{
			get
			{
				if (!SalesPersonCommisionRecordRequried)
					return 100;

				decimal total = 0;
				foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in dgCommissions.Rows)
				{
					// Only decimal cells of selected rows count, so a null split is skipped.
					// Example: selected rows at 60 and 40 plus an unselected row at 20 give 100.
					if (r.Cells["% split"].Value.GetType() == System.Type.GetType("System.Decimal")
						&& Convert.ToBoolean(r.Cells["Selected"].Value))
						total+= Convert.ToDecimal(r.Cells["% split"].Value);
				}
				return total;
			}
		}
		public void RunSplitEqually()
		{
            // btnSplitEqually_Click runs the same check first, so a button click passes it twice.
            if (ApplicationClient.ItemPermission("M010A002F001") != Accessible.Enabled)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.AccessDenied), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


			decimal total = 0;
			// Kept as a decimal so 100 / iSalesPersons is decimal division; with no selected rows,
			// no division happens and every split becomes 0.
			decimal iSalesPersons = 0;
			Infragistics.Win.UltraWinGrid.UltraGridRow firstRow = null;

			dgCommissions.BeginUpdate();
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in dgCommissions.Rows)
			{
				if (Convert.ToBoolean(r.Cells["Selected"].Value))
					iSalesPersons++;
			}
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in dgCommissions.Rows)
			{
				if (Convert.ToBoolean(r.Cells["Selected"].Value))
				{
					r.Cells["% split"].Value = Convert.ToDecimal(100)/iSalesPersons;
					total+= Convert.ToDecimal(100)/iSalesPersons;
					if (firstRow == null)
						firstRow = r;
				}
				else r.Cells["% split"].Value = 0;
			}

			// Decimal division can fall short of 100. With three people each gets about 33.33…,
			// the total ends just under 100, and the first selected row absorbs the tiny remainder
			// so the sum is exactly 100.
			if (total < 100 && firstRow!=null)
				firstRow.Cells["% split"].Value = ((decimal)100)/iSalesPersons + (100-total);

			dgCommissions.EndUpdate();
			this.UpdatePercentageLabel();
		}
		public string GetSalesPersonCommissionString() 
		{
			// A fixed en-US culture keeps a period as the decimal separator whatever the user's
			// culture is.
			CultureInfo ci = CultureInfo.GetCultureInfo("en-US");	
			string s = "";			
			for(int i=0;i<this.dtSalesPersonCommissions.Rows.Count;i++)
				if (Convert.ToBoolean(this.dtSalesPersonCommissions.Rows[i]["Selected"]))
				{
					// Each selected row becomes "name^split^|", with ^ and | stripped from the
					// values so they cannot break the delimiters. Example: Ann 60 and Bob 40 give
					// "Ann^60^|Bob^40^|"; with nothing selected the result is empty.
					s += dtSalesPersonCommissions.Rows[i]["Sales Person"].ToString().Replace("^","").Replace("|","") + "^";
					decimal split = Convert.ToDecimal(this.dtSalesPersonCommissions.Rows[i]["% split"]);					
					s += split.ToString(ci).Replace("^","").Replace("|","") + "^";
					s += "|";
				}
			return s;
		}

		#endregion

		private void dgCommissions_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// The column width follows the mode in effect when the grid lays out.
			if (oMode == MODE.AT_POINT_OF_SALE)
				e.Layout.Bands[0].Columns["Sales Person"].Width = 140;
			else e.Layout.Bands[0].Columns["Sales Person"].Width = 300;

			e.Layout.Bands[0].Columns["% split"].Width = 50;
			// Splits display with one decimal place and a percent sign; the input mask allows up
			// to three integer digits and one decimal.
			e.Layout.Bands[0].Columns["% split"].Format = "##0.0 \\%";
			e.Layout.Bands[0].Columns["% split"].MaskInput = "nnn.n";
		}

		private void dgCommissions_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling edit mode on the Sales Person column keeps names read-only.
			if (dgCommissions.ActiveCell!=null && dgCommissions.ActiveCell.Column.Header.Caption == "Sales Person")
				e.Cancel = true;
		}



		private void dgCommissions_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Any committed cell change marks the control dirty, which enables Save and Undo.
			this.Dirty = true;
			// Ticking a row seeds its split at 1, and unticking it zeroes the split.
			if (e.Cell.Column.Header.Caption == "Selected")
				if (!Convert.ToBoolean(e.Cell.Value))
					e.Cell.Row.Cells["% split"].Value = 0;
				else e.Cell.Row.Cells["% split"].Value = 1;
			this.UpdatePercentageLabel();
			

		}

		private void dgCommissions_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
		{
			// Rejects splits outside 0–100 before they commit; new values that are not decimal
			// pass unchecked.
			if (e.Cell.Column.Header.Caption == "% split" && e.NewValue.GetType() == System.Type.GetType("System.Decimal"))
				if (Convert.ToDecimal(e.NewValue)<0 || Convert.ToDecimal(e.NewValue)>100)
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.InvalidSalesPersonCommission),ResManager.GetString(ResourceMessage.Warning));
					e.Cancel = true;
				}
		}

		public string GetRequestMessage()
		{
			// SalesReceiptID must be set beforehand because it is sent as TransactionID alongside
			// the delimited string.
			RequestMessage msg = new RequestMessage(new string[]{"sp_execute","spSetSalesPersonCommisions"});
			msg.addParameter("TransactionID",iSalesReceiptID);
			msg.addParameter("Items",this.GetSalesPersonCommissionString());
			msg.addParameter("RETURN_TABLE","ww_ErrorMessage");
			return msg.ToString();
		
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (!this.Dirty)
				return;

			// The total must be exactly 100, so 99.9 fails.
			if (Math.Abs(this.TotalPercent)!=100)
				MessageBox.Show(ResManager.GetString(ResourceMessage.SalesPersonFeeportion100),ResManager.DefaultMessageCaption,MessageBoxButtons.OK,MessageBoxIcon.Warning);				
			else
			{
				// check for sales persons with 0% split
				for(int i=0;i<this.dtSalesPersonCommissions.Rows.Count;i++)
					if (Convert.ToBoolean(this.dtSalesPersonCommissions.Rows[i]["Selected"]) && Convert.ToDecimal(this.dtSalesPersonCommissions.Rows[i]["% split"])==0)
					{
						MessageBox.Show(ResManager.GetString(ResourceMessage.SalesPersonFeeportionZero),ResManager.DefaultMessageCaption,MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return;
					}

				// The handler neither persists data nor clears Dirty; that is left to subscribers.
				RaiseSaveChangesEvent();
			}					
		}
		private void btnSplitEqually_Click(object sender, System.EventArgs e)
		{
			if (ApplicationClient.ItemPermission("M010A002F001") != Accessible.Enabled)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.AccessDenied), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			this.RunSplitEqually();
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{			
			// Reverts to the last accepted state, so rows loaded through LoadDataRow stay. Setting
			// Dirty to false below then calls RejectChanges again with no further effect.
			dtSalesPersonCommissions.RejectChanges();
			dgCommissions.Invalidate();
			this.Dirty = false;
			this.UpdatePercentageLabel();
		}

		public void UpdatePercentageLabel()
		{
			// The text is rounded to a whole percent, but the colour uses the unrounded total, so
			// 99.6 shows "100%" in red.
			lblTotalPercent.Text = GetLocalizedString("TotalWord")+ ": " + Decimal.Round(this.TotalPercent,0).ToString() + "%";
			if (this.TotalPercent!=100)
				lblTotalPercent.ForeColor = Color.MediumVioletRed;
			else lblTotalPercent.ForeColor = Color.Black;
		}

		private void dgCommissions_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Column index 0 is Selected; after a toggle the active cell moves to that row's Sales
			// Person cell.
			if (e.Cell.Column.Index == 0)
				e.Cell.Row.Cells["Sales Person"].Activate();
			this.UpdatePercentageLabel();
		}

		private static bool IsAccessAllowed(string itemSignature, int storeID)
		{
			// True only when the signature is valid and the permission manager enables it for that
			// store.
			if (ItemSignature.isValidSignature(itemSignature) && (ApplicationClient.Instance.MyPermissionManager.ItemPermission(new ItemSignature(itemSignature), storeID) == Accessible.Enabled))
				return true;
			return false;
		}
		public PermissionManager.ACCESS_LEVEL RunPermissionModel(PermissionManager pManager, int iLocation)
		{
			// The signature is chosen by host form type. Any other host keeps the existing
			// signature and the previously computed level.
			Form fIndicator = this.FindForm();
            if (fIndicator != null && fIndicator.GetType() == typeof(WirelessClient.Manage.Sales.SalesLogViewer))
            {
                this.objItemSignature = new ItemSignature("M020A023");
                this.tAccessLevel = pManager.DataByLocationPermission(this.objItemSignature, iLocation);
            }
            else if (fIndicator != null && fIndicator.GetType() == typeof(WirelessClient.Manage.Sales.New.CashRegisterTender))
            {
                this.objItemSignature = new ItemSignature(SalesPersonCommissionControl.signatureSalesPersonCommissionRecords);
                this.tAccessLevel = pManager.DataByLocationPermission(this.objItemSignature, iLocation);
            }

			// DISABLED hides the grid behind the no-permission label; VIEW_ONLY shows the grid but
			// disabled; ALL enables everything, including Save and Undo, whatever Dirty is.
			if (this.tAccessLevel == PermissionManager.ACCESS_LEVEL.DISABLED)
			{
				this.btnSave.Enabled = false;
				this.btnSplitEqually.Enabled = false;
				this.btnUndo.Enabled = false;
				this.dgCommissions.Enabled = false;
				this.dgCommissions.Visible = false;
				this.lblViewOnlyMessage.Visible = true;
			}
			if (this.tAccessLevel == PermissionManager.ACCESS_LEVEL.VIEW_ONLY)
			{
				this.btnSave.Enabled = false;
				this.btnSplitEqually.Enabled = false;
				this.btnUndo.Enabled = false;
				this.dgCommissions.Enabled = false;
				this.dgCommissions.Visible = true;
				this.lblViewOnlyMessage.Visible = false;
			}
			if (this.tAccessLevel == PermissionManager.ACCESS_LEVEL.ALL)
			{
				this.btnSave.Enabled = true;
				this.btnSplitEqually.Enabled = true;
				this.btnUndo.Enabled = true;
				this.dgCommissions.Enabled = true;
				this.dgCommissions.Visible = true;
				this.lblViewOnlyMessage.Visible = false;
			}

			return tAccessLevel;
		}
	}
}
