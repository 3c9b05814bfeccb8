/*
 * Shows the given product rows in a grid and lets the user pick one. OK or a double-click goes
 * through RaiseSelectEvent. It finds the row in dvProducts with the same ProductID and the same
 * four serials joined by ';'. It then raises OnSelectSerialProductEvent with that DataRow and
 * closes the form. Closing the form without DialogResult OK raises SelectCanceled instead. The
 * grid layout shows only the product name and serials, and shows Serial2 to Serial4 only when some
 * row has a value in them.
 */
namespace WirelessClient.Manage.Products
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win;
	using Infragistics;
	using System.Data;
	using MelreVex.Business;
	using MelreVex.Wireless.Client;
	using System.Resources;

	public class SerialProductSelector : WirelessBaseForm
	{
		private System.Data.DataView dvProducts;
		private System.Windows.Forms.Panel pnlBotton;
		private System.Windows.Forms.GroupBox gbxBottom;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel pnlCenter;
		public Infragistics.Win.UltraWinGrid.UltraGrid dgItems;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Raised from the Closing handler when the form closes without DialogResult OK.
		/// </summary>
		public event EventHandler SelectCanceled;

		/// <summary>
		/// Gets the DataRow of the chosen product; raised at most once per form, because the form
		/// closes right after.
		/// </summary>
		public event OnSelectSerialProductDelegate OnSelectSerialProductEvent; 
		public void RaiseOnSelectSerialProductEvent(DataRow drSerialProduct)
		{
			if(OnSelectSerialProductEvent != null)
			{
				// The DataRow is passed as the single argument to every subscribed handler.
				OnSelectSerialProductEvent.DynamicInvoke(new object[] {drSerialProduct});
			}
		}

		public SerialProductSelector(ApplicationClient applicationClient , DataView dvProducts)
		{
			this.applicationClient = applicationClient;
			this.MdiParent = applicationClient;
			InitializeComponent();
			// Must be assigned before DataSource, because binding fires dgItems_InitializeLayout,
			// which reads dvProducts.Table.
			this.dvProducts = dvProducts;
			this.dgItems.DataSource = dvProducts;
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

		private void RaiseSelectEvent()
		{
			// Uses only the first selected row, although Extended selection allows several. For
			// example, serials "A", "", "", "" give the key "A;;;".
			string strSelectedSerial = dgItems.Selected.Rows[0].Cells["Serial1"].Value.ToString() + ";"  +
				dgItems.Selected.Rows[0].Cells["Serial2"].Value.ToString() + ";" +
				dgItems.Selected.Rows[0].Cells["Serial3"].Value.ToString() + ";" +
				dgItems.Selected.Rows[0].Cells["Serial4"].Value.ToString();

			// Linear scan where the first row matching both ProductID and serial key wins. If
			// nothing matches, no event is raised and the form stays open.
			for(int i = 0;i < dvProducts.Count;i++)
			{
				string strSerial = dvProducts[i]["Serial1"].ToString() + ";"  +
					dvProducts[i]["Serial2"].ToString() + ";" +
					dvProducts[i]["Serial3"].ToString() + ";" +
					dvProducts[i]["Serial4"].ToString();
				if(dgItems.Selected.Rows[0].Cells["ProductID"].Value.ToString() == dvProducts[i]["ProductID"].ToString() &&
					strSelectedSerial == strSerial)
				{
					RaiseOnSelectSerialProductEvent(dvProducts[i].Row);
					// Close triggers SerialProductSelector_Closing, which checks DialogResult.
					this.Close(); 

					return;
				}
			}
		}

		/// <summary>
		/// Raises SelectCanceled with this form as the sender.
		/// </summary>
		private void OnSelectCanceled()
		{
			if(SelectCanceled != null)
			{
				SelectCanceled(this, new EventArgs());
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SerialProductSelector));
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueList valueListActive = new Infragistics.Win.ValueList(6056960);
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueList valueListIsMain = new Infragistics.Win.ValueList(519101319);
			Infragistics.Win.ValueList valueListCodeRequired = new Infragistics.Win.ValueList(76337288);
			this.pnlBotton = new System.Windows.Forms.Panel();
			this.gbxBottom = new System.Windows.Forms.GroupBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.pnlCenter = new System.Windows.Forms.Panel();
			this.dgItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			this.pnlBotton.SuspendLayout();
			this.gbxBottom.SuspendLayout();
			this.pnlCenter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAccept
			// 
			this.btnAccept.Name = "btnAccept";
			// 
			// pnlBotton
			// 
			this.pnlBotton.Controls.Add(this.gbxBottom);
			this.pnlBotton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBotton.Location = new System.Drawing.Point(10, 179);
			this.pnlBotton.Name = "pnlBotton";
			this.pnlBotton.Size = new System.Drawing.Size(356, 48);
			this.pnlBotton.TabIndex = 8;
			// 
			// gbxBottom
			// 
			this.gbxBottom.BackColor = System.Drawing.Color.Gainsboro;
			this.gbxBottom.Controls.Add(this.btnOK);
			this.gbxBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gbxBottom.Location = new System.Drawing.Point(0, 8);
			this.gbxBottom.Name = "gbxBottom";
			this.gbxBottom.Size = new System.Drawing.Size(356, 40);
			this.gbxBottom.TabIndex = 3;
			this.gbxBottom.TabStop = false;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(240, 12);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(104, 23);
			this.btnOK.TabIndex = 26;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// pnlCenter
			// 
			this.pnlCenter.BackColor = System.Drawing.Color.Gainsboro;
			this.pnlCenter.Controls.Add(this.dgItems);
			this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCenter.DockPadding.All = 10;
			this.pnlCenter.Location = new System.Drawing.Point(10, 48);
			this.pnlCenter.Name = "pnlCenter";
			this.pnlCenter.Size = new System.Drawing.Size(356, 131);
			this.pnlCenter.TabIndex = 9;
			// 
			// dgItems
			// 
			this.dgItems.DisplayLayout.AddNewBox.Prompt = "Add ...";
			appearance.BackColor = System.Drawing.Color.White;
			appearance.BorderColor = System.Drawing.Color.LightGray;
			appearance.FontData.SizeInPoints = 8F;
			this.dgItems.DisplayLayout.Appearance = appearance;
			appearance15.BackColor = System.Drawing.Color.SlateGray;
			appearance15.BackColor2 = System.Drawing.Color.Silver;
			appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance15.BorderColor = System.Drawing.Color.SlateGray;
			appearance15.BorderColor3DBase = System.Drawing.Color.SlateGray;
			appearance15.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
			appearance15.FontData.SizeInPoints = 9.25F;
			appearance15.ForeColor = System.Drawing.Color.White;
			appearance15.TextHAlign = Infragistics.Win.HAlign.Left;
			this.dgItems.DisplayLayout.CaptionAppearance = appearance15;
			this.dgItems.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
			this.dgItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dgItems.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.dgItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.dgItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			appearance5.BackColor = System.Drawing.Color.Gainsboro;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.BorderColor = System.Drawing.Color.WhiteSmoke;
			appearance5.ForeColor = System.Drawing.Color.Black;
			this.dgItems.DisplayLayout.Override.HeaderAppearance = appearance5;
			this.dgItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.dgItems.DisplayLayout.Override.NullText = "";
			appearance1.BackColor = System.Drawing.Color.AliceBlue;
			appearance1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(40)), ((System.Byte)(102)));
			this.dgItems.DisplayLayout.Override.RowAlternateAppearance = appearance1;
			appearance2.BackColor = System.Drawing.Color.Ivory;
			appearance2.FontData.SizeInPoints = 8F;
			appearance2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(40)), ((System.Byte)(102)));
			this.dgItems.DisplayLayout.Override.RowAppearance = appearance2;
			appearance3.ForeColor = System.Drawing.Color.White;
			this.dgItems.DisplayLayout.Override.RowSelectorAppearance = appearance3;
			this.dgItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.dgItems.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
			appearance4.BackColor = System.Drawing.Color.LightSlateGray;
			appearance4.ForeColor = System.Drawing.Color.White;
			this.dgItems.DisplayLayout.Override.SelectedRowAppearance = appearance4;
			this.dgItems.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgItems.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.dgItems.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
			appearance6.BackColor = System.Drawing.SystemColors.Control;
			scrollBarLook1.Appearance = appearance6;
			appearance7.BackColor = System.Drawing.SystemColors.Control;
			appearance7.ForeColor = System.Drawing.Color.Black;
			scrollBarLook1.ButtonAppearance = appearance7;
			appearance8.BackColor = System.Drawing.SystemColors.ControlLight;
			appearance8.ForeColor = System.Drawing.Color.White;
			scrollBarLook1.ThumbAppearance = appearance8;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.ForeColor = System.Drawing.Color.White;
			scrollBarLook1.TrackAppearance = appearance9;
			this.dgItems.DisplayLayout.ScrollBarLook = scrollBarLook1;
			this.dgItems.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance10.ImageVAlign = Infragistics.Win.VAlign.Middle;
			valueListActive.Appearance = appearance10;
			valueListActive.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayText;
			appearance14.Image = resources.GetObject("appearance13.Image");
			appearance14.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance14.ImageVAlign = Infragistics.Win.VAlign.Middle;
			valueListItem1.Appearance = appearance14;
			valueListItem1.DataValue = "Y";
			valueListActive.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
              valueListItem1});
			valueListIsMain.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayText;
			valueListCodeRequired.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayText;
			this.dgItems.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
              valueListActive,
              valueListIsMain,
              valueListCodeRequired});
			this.dgItems.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dgItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgItems.Location = new System.Drawing.Point(10, 10);
			this.dgItems.Name = "dgItems";
			this.dgItems.Size = new System.Drawing.Size(336, 111);
			this.dgItems.TabIndex = 16;
			this.dgItems.DoubleClick += new System.EventHandler(this.dgItems_DoubleClick);
			this.dgItems.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgItems_InitializeLayout);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(10, 10);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(356, 38);
			this.panel1.TabIndex = 10;
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Gainsboro;
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(356, 32);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label1.Location = new System.Drawing.Point(6, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(174, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please select product:";
			// 
			// SerialProductSelector
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(376, 237);
			this.Controls.Add(this.pnlCenter);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.pnlBotton);
			this.DockPadding.All = 10;
			this.Name = "SerialProductSelector";
			this.ShowInTaskbar = false;
			this.Text = "Multiple Serial Item Select Screen";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SerialProductSelector_Closing);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			this.Controls.SetChildIndex(this.pnlBotton, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.pnlCenter, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			this.pnlBotton.ResumeLayout(false);
			this.gbxBottom.ResumeLayout(false);
			this.pnlCenter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Guard needed because RaiseSelectEvent indexes Selected.Rows[0].
			if(dgItems.Selected.Rows.Count == 0)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.PleaseSelectOneRecordOrMore), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				
				return;
			}

			RaiseSelectEvent();
		}

		private void dgItems_DoubleClick(object sender, System.EventArgs e)
		{
			if(dgItems.Selected.Rows.Count > 0)
			{
				// Set before RaiseSelectEvent closes the form, so the Closing handler does not
				// raise SelectCanceled.
				this.DialogResult = DialogResult.OK;
				RaiseSelectEvent();
			} 
		}

		private void dgItems_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Hide every column first, then reveal only the ones wanted.
			foreach(UltraGridColumn column in e.Layout.Bands[0].Columns)
			{
				column.Hidden = true;
			}

			e.Layout.Bands[0].Columns["ShortDescription"].Hidden = false;
			e.Layout.Bands[0].Columns["Serial1"].Hidden = false;

			e.Layout.Bands[0].Columns["Serial1"].Header.Caption = "Serial";
			e.Layout.Bands[0].Columns["ShortDescription"].Header.Caption = "Product Name";
			e.Layout.Bands[0].Columns["ShortDescription"].Width = 180;

			// Counts rows of the underlying table, not only rows passing dvProducts' own filter.
			// If no row has a non-empty Serial2, that column stays hidden.
			DataView dvTemp = new DataView(dvProducts.Table, "Serial2 <> ''", "Serial2", DataViewRowState.CurrentRows);
			
			if(dvTemp.Count > 0)
			{
				e.Layout.Bands[0].Columns["Serial2"].Hidden = false;
				e.Layout.Bands[0].Columns["Serial2"].Header.Caption = "Serial 2";
			}

			// Each temporary view is disposed before the variable is reused for the next serial
			// column.
			dvTemp.Dispose();
			dvTemp = new DataView(dvProducts.Table, "Serial3 <> ''", "Serial3", DataViewRowState.CurrentRows);

			if(dvTemp.Count > 0)
			{
				e.Layout.Bands[0].Columns["Serial3"].Hidden = false;
				e.Layout.Bands[0].Columns["Serial3"].Header.Caption = "Serial 3";
			}

			dvTemp.Dispose();
			dvTemp = new DataView(dvProducts.Table, "Serial4 <> ''", "Serial4", DataViewRowState.CurrentRows);

			if(dvTemp.Count > 0)
			{
				e.Layout.Bands[0].Columns["Serial4"].Hidden = false;
				e.Layout.Bands[0].Columns["Serial4"].Header.Caption = "Serial 4";
			}

			dvTemp.Dispose();
		}

		private void SerialProductSelector_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Any close other than a successful selection, such as the window's close box, counts
			// as a cancel.
			if(this.DialogResult != DialogResult.OK)
				OnSelectCanceled();
		}
	}
}
