/*
 * Shows the commission history of one activation line in a read-only grid. The constructor binds
 * the grid to an empty copy of the schema of the shared vw_acActivationCommissions table. The Load
 * handler then asks the service plan manager for the line's commissions and copies each returned
 * row into that copy, column by column. InitializeLayout hides internal columns, renames headers,
 * reorders the money columns and attaches the store and commission-item value lists, while
 * InitializeRow reformats service dates. Edits, additions and deletions are blocked, and Close
 * disposes the form.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace WirelessClient.Manage.Commissions
{
	public class ActivationCommissionHistoryScreen : WirelessClient.WirelessBaseForm
	{
		/// <summary>
		/// Line number whose commissions Load searches for; Load narrows it to int with a checked
		/// cast, so a value above Int32.MaxValue throws OverflowException there.
		/// </summary>
		private long linenumber;
		/// <summary>
		/// Holds the rows shown in dgHistory; its column set, taken from
		/// vw_acActivationCommissions, decides which fields Load copies from the search result.
		/// </summary>
		private System.Data.DataTable tblActivationCommissionHistory;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel pnlButton;
		private Infragistics.Win.UltraWinGrid.UltraGrid dgHistory;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ActivationCommissionHistoryScreen(ApplicationClient applicationClient, long linenumber)
		{
			InitializeComponent();
			this.applicationClient = applicationClient;
			MdiParent = applicationClient;
			this.linenumber = linenumber;
			// Clone copies only the columns and constraints, not the rows, so the grid starts
			// empty until Load fills it and the shared dataset table itself is left untouched.
			tblActivationCommissionHistory = ApplicationClient.dataset.vw_acActivationCommissions.Clone();

			// Binding here, before any rows exist, lets the grid build its columns from the cloned
			// schema; rows added later in Load then show through the binding.
			dgHistory.DataSource = tblActivationCommissionHistory;
            MelreVex.Wireless.UIP.InfragisticsControls.ApplyDefaultGridSettings(dgHistory);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ActivationCommissionHistoryScreen));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(6056960);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dgHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(510, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 24);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.label1,
                                                                                    this.btnClose});
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 141);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(624, 48);
            this.pnlButton.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(606, 2);
            this.label1.TabIndex = 1;
            // 
            // dgHistory
            // 
            this.dgHistory.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.LightGray;
            appearance1.FontData.SizeInPoints = 8F;
            this.dgHistory.DisplayLayout.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.Color.SlateGray;
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.Color.SlateGray;
            appearance2.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance2.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            appearance2.FontData.SizeInPoints = 9.25F;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
            this.dgHistory.DisplayLayout.CaptionAppearance = appearance2;
            this.dgHistory.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgHistory.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgHistory.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.dgHistory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgHistory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance3.BackColor = System.Drawing.Color.Gainsboro;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance3.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.dgHistory.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.dgHistory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgHistory.DisplayLayout.Override.NullText = "";
            appearance4.BackColor = System.Drawing.Color.AliceBlue;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(40)), ((System.Byte)(102)));
            this.dgHistory.DisplayLayout.Override.RowAlternateAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.Ivory;
            appearance5.FontData.SizeInPoints = 8F;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(40)), ((System.Byte)(102)));
            this.dgHistory.DisplayLayout.Override.RowAppearance = appearance5;
            appearance6.ForeColor = System.Drawing.Color.White;
            this.dgHistory.DisplayLayout.Override.RowSelectorAppearance = appearance6;
            this.dgHistory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgHistory.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Synchronized;
            appearance7.BackColor = System.Drawing.Color.LightSlateGray;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.dgHistory.DisplayLayout.Override.SelectedRowAppearance = appearance7;
            this.dgHistory.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgHistory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgHistory.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook1.Appearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.ForeColor = System.Drawing.Color.Black;
            scrollBarLook1.ButtonAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance11.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.ThumbAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.TrackAppearance = appearance12;
            this.dgHistory.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgHistory.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            appearance13.ImageHAlignAsString = "Center";
            appearance13.ImageVAlignAsString = "Middle";
            valueList1.Appearance = appearance13;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            valueList1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            appearance14.Image = ((System.Drawing.Bitmap)(resources.GetObject("appearance13.Image")));
            appearance14.ImageHAlignAsString = "Center";
            appearance14.ImageVAlignAsString = "Middle";
            valueListItem1.Appearance = appearance14;
            valueListItem1.DataValue = "Y";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
                                                                                        valueListItem1});
            this.dgHistory.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
                                                                                                  valueList1});
            this.dgHistory.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgHistory.Name = "dgHistory";
            this.dgHistory.Size = new System.Drawing.Size(624, 141);
            this.dgHistory.TabIndex = 6;
            this.dgHistory.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.dgHistory_BeforeRowsDeleted);
            this.dgHistory.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgHistory_InitializeLayout);
            this.dgHistory.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.dgHistory_InitializeRow);
            // 
            // ActivationCommissionHistoryScreen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(624, 189);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.dgHistory,
                                                                          this.pnlButton});
            this.Name = "ActivationCommissionHistoryScreen";
            this.Text = "Activation Commission History";
            this.Load += new System.EventHandler(this.ActivationCommissionHistoryScreen_Load);
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgHistory)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		private void ActivationCommissionHistoryScreen_Load(object sender, System.EventArgs e)
		{
            // The request carries the line number as LineNumberID with its Specified flag set; the
            // checked cast throws rather than wrapping if the long does not fit an int.
            MelreVex.Wireless.Contracts.CommissionTools.GetCommissionInputMsg input = new MelreVex.Wireless.Contracts.CommissionTools.GetCommissionInputMsg();
            input.LineNumberIDSpecified = true;
            input.LineNumberID = checked((int)linenumber);
            // Only the first table of the returned DataSet is read, and the DataSet is disposed
            // once copying ends.
            using (DataSet ds = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.SearchCommissions(input))
            {
                foreach (DataRow Row in ds.Tables[0].Rows)
                {
                    DataRow tblRow = tblActivationCommissionHistory.NewRow();
                    // The loop is driven by the local table's columns, so extra columns in the
                    // search result are ignored.
                    foreach (DataColumn col in tblActivationCommissionHistory.Columns)
                    {
                        // A failing copy, such as a column missing from the result or a value of
                        // an incompatible type, is logged and skipped. That cell keeps its default
                        // and the rest of the row is still added.
                        try
                        {
                            tblRow[col.ColumnName] = Row[col.ColumnName];
                        }
                        catch (Exception ex)
                        {
                            ApplicationClient.WriteExceptionToLog(ex);
                        }
                    }
                    // Adding the row makes it appear in the bound grid, where InitializeRow
                    // rewrites its ServiceDate.
                    tblActivationCommissionHistory.Rows.Add(tblRow);
                }
            }
        }

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Disposing closes this MDI child and releases its components through the Dispose
			// override.
			this.Dispose();
		}

		#region dgHistory Event Handlers
		private void dgHistory_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["lineNumber"].Hidden = true;
			e.Layout.Bands[0].Columns["carrierID"].Hidden = true;
			e.Layout.Bands[0].Columns["ReferenceID"].Hidden = true;

            e.Layout.Bands[0].Columns["lineNumber"].Header.Caption = "Activation #";
			e.Layout.Bands[0].Columns["lineNumber"].Header.Fixed = true;

			e.Layout.Bands[0].Columns["carrierID"].Hidden = true;
			e.Layout.Bands[0].Columns["carrier"].Header.Caption = "Carrier";

            // Visible positions are chained so that each money column takes the slot after the
            // previous one. For example, with carrier at 3, RecordType gets 4, ExpectedCommissions
            // 5, CommissionPayments 6, CommissionReceived 7, and StoreID 8 (Payments + 2).
            e.Layout.Bands[0].Columns["RecordType"].Header.VisiblePosition = e.Layout.Bands[0].Columns["carrier"].Header.VisiblePosition + 1;
			e.Layout.Bands[0].Columns["RecordType"].Header.Caption = "Commission Item";
            e.Layout.Bands[0].Columns["RecordType"].Width = 100;

			e.Layout.Bands[0].Columns["ServiceDate"].Header.Caption = "Service Date";

			e.Layout.Bands[0].Columns["CustomerName"].Header.Caption = "Customer Name";

            e.Layout.Bands[0].Columns["CellPhoneNumber"].Header.Caption = "CellPhone #";
			// Raw data mode stores only the digits, without mask literals, while clip and display
			// modes include literals, so 5551234567 shows as (555) 123-4567.
			e.Layout.Bands[0].Columns["CellPhoneNumber"].MaskInput = "(###) ###-####";
			e.Layout.Bands[0].Columns["CellPhoneNumber"].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			e.Layout.Bands[0].Columns["CellPhoneNumber"].MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			e.Layout.Bands[0].Columns["CellPhoneNumber"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;

            e.Layout.Bands[0].Columns["ESN"].Header.Caption = "Phone Serial #";

			e.Layout.Bands[0].Columns["phoneModel"].Header.Caption = "Phone Model";

			e.Layout.Bands[0].Columns["sim"].Header.Caption = "SIM Card";

            // The $##0.00 format shows two decimals and at least one integer digit, so 12.5
            // displays as $12.50.
            e.Layout.Bands[0].Columns["MonthlyFee"].Format = "$##0.00";
			e.Layout.Bands[0].Columns["MonthlyFee"].Header.Caption = "Monthly Fee";

			e.Layout.Bands[0].Columns["servicePlan"].Header.Caption = "Plan/Option Name";

			e.Layout.Bands[0].Columns["cancelDate"].Header.Caption = "Cancellation Date";

			e.Layout.Bands[0].Columns["ReferenceID"].Hidden = true;

			e.Layout.Bands[0].Columns["ExpectedCommissions"].Header.Caption = "Exp. Commissions";
			e.Layout.Bands[0].Columns["ExpectedCommissions"].Header.Fixed = true;
			e.Layout.Bands[0].Columns["ExpectedCommissions"].Format = "$##0.00";
			e.Layout.Bands[0].Columns["ExpectedCommissions"].Header.VisiblePosition = e.Layout.Bands[0].Columns["RecordType"].Header.VisiblePosition + 1;

			e.Layout.Bands[0].Columns["CommissionPayments"].Header.Caption = "Payments";
			e.Layout.Bands[0].Columns["CommissionPayments"].Header.Fixed = true;
			e.Layout.Bands[0].Columns["CommissionPayments"].Format = "$##0.00";
			e.Layout.Bands[0].Columns["CommissionPayments"].Header.VisiblePosition = e.Layout.Bands[0].Columns["ExpectedCommissions"].Header.VisiblePosition + 1;

			e.Layout.Bands[0].Columns["CommissionReceived"].Header.Caption = "Received";
			e.Layout.Bands[0].Columns["CommissionReceived"].Header.Fixed = true;
			e.Layout.Bands[0].Columns["CommissionReceived"].Header.VisiblePosition = e.Layout.Bands[0].Columns["CommissionPayments"].Header.VisiblePosition + 1;

            e.Layout.Bands[0].Columns["StoreID"].Header.Caption = "Store";
            e.Layout.Bands[0].Columns["StoreID"].Width = 120;
			e.Layout.Bands[0].Columns["StoreID"].Header.VisiblePosition = e.Layout.Bands[0].Columns["CommissionPayments"].Header.VisiblePosition + 2;

			e.Layout.Bands[0].Columns["RatePlan"].Header.Caption = "Plan/Opt. Code";
			e.Layout.Bands[0].Columns["DealerCode"].Header.Caption = "Dealer Code";
			e.Layout.Bands[0].Columns["PinCode"].Header.Caption = "Pin Code";

			e.Layout.Bands[0].Columns["CarrierCodeId"].Hidden = true;

			e.Layout.Bands[0].Columns["EmployeeName"].Hidden = true;
			e.Layout.Bands[0].Columns["lineCount"].Hidden = true;
			e.Layout.Bands[0].Columns["PlanOptionID"].Hidden = true;

			e.Layout.Bands[0].Columns["RecordTypeName"].Hidden = true;

            e.Layout.Bands[0].Columns["ContractType"].Header.Caption = "Contract Type";

            e.Layout.Bands[0].Columns["ContractTerm"].Header.Caption = "Term";

            e.Layout.Bands[0].Columns["ContractTypeId"].Hidden = true;
            e.Layout.Bands[0].Columns["ContractTermId"].Hidden = true;

            // Fill the Store ValueList
            Infragistics.Win.ValueList storeValueList = new Infragistics.Win.ValueList();
            // Each store's ID becomes the stored value and its Nick the shown text, so store cells
            // display nicknames instead of numeric IDs.
            foreach (DataRow Row in ApplicationClient.dataset.stores.Rows)
            {
               Infragistics.Win.ValueListItem vli = new Infragistics.Win.ValueListItem();
               vli.DataValue = Convert.ToInt32(Row["ID"]);
               vli.DisplayText = Convert.ToString(Row["Nick"]);
               storeValueList.ValueListItems.Add(vli);
            }
            // Adds the list to the layout after it has been filled; storeID then binds to it.
            this.dgHistory.DisplayLayout.ValueLists.Add(storeValueList);
            e.Layout.Bands[0].Columns["storeID"].ValueList = storeValueList;


            // The commission-item list is filled from a new CommissionItemDictionary with no extra
            // element added, then bound to RecordType so its cells show list text for their stored
            // codes.
            Infragistics.Win.ValueList vlComm = new Infragistics.Win.ValueList();
            MelreVex.Wireless.UIP.ValueListHelper.FillValueListItemsCollection(
                     vlComm.ValueListItems,
                     new MelreVex.Wireless.Business2.ServicePlanManagements.CommissionItemDictionary(),
                     MelreVex.Wireless.UIP.ValueListHelper.AdditionalElementType.None,
                     "ID");
            e.Layout.Bands[0].Columns["RecordType"].ValueList = vlComm;
		}

		private void dgHistory_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			// DBNull cells are left as they are and display the empty NullText. Other values are
			// parsed with the current culture and written back as a short date string, which drops
			// the time part.
			if(System.DBNull.Value != e.Row.Cells["ServiceDate"].Value)
			{
				e.Row.Cells["ServiceDate"].Value = System.DateTime.Parse(e.Row.Cells["ServiceDate"].Value.ToString()).ToShortDateString();
			}
		}
		#endregion

		private void dgHistory_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			// Cancelling every delete request keeps the history read-only, together with
			// AllowUpdate False and AllowAddNew No set in InitializeComponent.
			e.Cancel = true;
		}
	}
}
