/*
 * Keeps a queue of callback requests that folds repeats together, and a base edit form with Header
 * and Contents tabs, an item grid and OK/Cancel buttons. In the queue, addRequest either replaces
 * a matching entry where it stands or appends a new one, and NextRequest takes from the front, so
 * requests leave in the order they were first added. The form's RefreshBinding methods suspend and
 * resume a binding while keeping the record positions. OnLookupSelected uses the form's binding
 * context to write a looked-up value into the grid's row, then refreshes the binding and moves to
 * the next row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace WirelessClient
{
	public class RequestObject
	{
		public Delegate callback;
		public string message;
		
		public RequestObject(Delegate callback, string message)
		{
			this.callback = callback;
			this.message = message;
		}
	}

	public class RequestQueueManager
	{
		/// <summary>
		/// Holds RequestObject entries; addRequest and NextRequest change it only inside
		/// lock(this).
		/// </summary>
		private System.Collections.ArrayList queue;

		public int Count
		{
			get
			{
				return queue.Count; 
			}
		}

		public RequestQueueManager()
		{
			queue = new System.Collections.ArrayList();
		}

		public void addRequest(Delegate callback, string message)
		{
			addRequest(new RequestObject(callback, message));
		}

		public void addRequest(RequestObject aNewRequest)
		{
			lock (this)
			{
			// A request matches when its callback is equal (same target and method for delegates)
			// and its message string is equal. The newer object takes the old slot, so the entry
			// keeps its place in the queue. Example: with [A:"x", B:"y"], adding A:"x" replaces
			// index 0 and Count stays 2.
			for (int i = 0; i < queue.Count; i++)
			{
				RequestObject item = (RequestObject)(queue[i]);
				if (item.callback.Equals(aNewRequest.callback) && item.message == aNewRequest.message)
				{
					queue[i] = aNewRequest;
					return;
				}
			}
			// Reached only when no entry matched, so each callback and message pair appears at
			// most once.
			queue.Add(aNewRequest);
			}
		}

		public bool HasMore()
		{
			if (queue.Count == 0) return false;
			return true;
		}

		/// <summary>
		/// Removes and returns the entry at index 0. On an empty queue, reading index 0 throws, so
		/// HasMore tells whether an entry exists.
		/// </summary>
		public RequestObject NextRequest
		{
			get
			{
				lock (this)
				{
					RequestObject o = (RequestObject)queue[0];
					queue.RemoveAt(0);
					return o;
				}
			}
		}

	}
	
	public class CWirelessBaseEditDetailsForm : WirelessBaseForm
	{
		protected System.Windows.Forms.Button button_OK;
		protected System.Windows.Forms.Button button_Cancel;
		protected System.Windows.Forms.TabControl tabControl1;
		protected System.Windows.Forms.TabPage tabPage_Header;
		protected System.Windows.Forms.TabPage tabPage_Contents;
		public MelreVex.Windows.Forms.UltraGridEx dgItems;
		protected System.Windows.Forms.Panel panel_Contents;
		private System.ComponentModel.IContainer components;

		public CWirelessBaseEditDetailsForm()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			FinalInit();
		}

		public CWirelessBaseEditDetailsForm(ApplicationClient applicationClient) : base(applicationClient)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			FinalInit();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(6007238);
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(352885122);
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_Header = new System.Windows.Forms.TabPage();
			this.tabPage_Contents = new System.Windows.Forms.TabPage();
			this.panel_Contents = new System.Windows.Forms.Panel();
			this.dgItems = new MelreVex.Windows.Forms.UltraGridEx();
			this.tabControl1.SuspendLayout();
			this.tabPage_Contents.SuspendLayout();
			this.panel_Contents.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAccept
			// 
			this.btnAccept.Name = "btnAccept";
			this.button_OK.Location = new System.Drawing.Point(728, 416);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(62, 20);
			this.button_OK.TabIndex = 16;
			this.button_OK.TabStop = false;
			this.button_OK.Text = "OK";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(800, 416);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(62, 20);
			this.button_Cancel.TabIndex = 17;
			this.button_Cancel.TabStop = false;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage_Header);
			this.tabControl1.Controls.Add(this.tabPage_Contents);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(880, 395);
			this.tabControl1.TabIndex = 15;
			// 
			// tabPage_Header
			// 
			this.tabPage_Header.DockPadding.All = 6;
			this.tabPage_Header.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Header.Name = "tabPage_Header";
			this.tabPage_Header.Size = new System.Drawing.Size(872, 369);
			this.tabPage_Header.TabIndex = 0;
			this.tabPage_Header.Text = "Header";
			// 
			// tabPage_Contents
			// 
			this.tabPage_Contents.Controls.Add(this.panel_Contents);
			this.tabPage_Contents.DockPadding.All = 6;
			this.tabPage_Contents.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Contents.Name = "tabPage_Contents";
			this.tabPage_Contents.Size = new System.Drawing.Size(872, 369);
			this.tabPage_Contents.TabIndex = 1;
			this.tabPage_Contents.Text = "Contents";
			this.tabPage_Contents.Visible = false;
			// 
			// panel_Contents
			// 
			this.panel_Contents.Controls.Add(this.dgItems);
			this.panel_Contents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_Contents.Location = new System.Drawing.Point(6, 6);
			this.panel_Contents.Name = "panel_Contents";
			this.panel_Contents.Size = new System.Drawing.Size(860, 357);
			this.panel_Contents.TabIndex = 14;
			// 
			// dgItems
			// 
			this.dgItems.DisplayLayout.AddNewBox.Prompt = "Add ...";
			appearance1.AlphaLevel = ((short)(179));
			appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
			appearance1.BackColor2 = System.Drawing.Color.White;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance1.BorderColor = System.Drawing.Color.LightGray;
			appearance1.FontData.SizeInPoints = 8F;
			this.dgItems.DisplayLayout.Appearance = appearance1;
			appearance2.BackColor = System.Drawing.Color.SlateGray;
			appearance2.BackColor2 = System.Drawing.Color.Silver;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.Color.SlateGray;
			appearance2.BorderColor3DBase = System.Drawing.Color.SlateGray;
			appearance2.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
			appearance2.FontData.SizeInPoints = 9.25F;
			appearance2.ForeColor = System.Drawing.Color.White;
			appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
			this.dgItems.DisplayLayout.CaptionAppearance = appearance2;
			this.dgItems.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
			this.dgItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			this.dgItems.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			this.dgItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.dgItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			appearance3.BorderColor = System.Drawing.Color.Magenta;
			this.dgItems.DisplayLayout.Override.EditCellAppearance = appearance3;
			appearance4.BackColor = System.Drawing.Color.Gainsboro;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance4.BorderColor = System.Drawing.Color.WhiteSmoke;
			appearance4.ForeColor = System.Drawing.Color.Black;
			this.dgItems.DisplayLayout.Override.HeaderAppearance = appearance4;
			this.dgItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
			this.dgItems.DisplayLayout.Override.NullText = "";
			appearance5.BackColor = System.Drawing.Color.AliceBlue;
			appearance5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(40)), ((System.Byte)(102)));
			this.dgItems.DisplayLayout.Override.RowAlternateAppearance = appearance5;
			appearance6.BackColor = System.Drawing.Color.Ivory;
			appearance6.FontData.SizeInPoints = 8F;
			appearance6.ForeColor = System.Drawing.Color.DarkBlue;
			this.dgItems.DisplayLayout.Override.RowAppearance = appearance6;
			appearance7.ForeColor = System.Drawing.Color.White;
			this.dgItems.DisplayLayout.Override.RowSelectorAppearance = appearance7;
			this.dgItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.dgItems.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
			appearance8.BackColor = System.Drawing.Color.LightSlateGray;
			appearance8.ForeColor = System.Drawing.Color.White;
			this.dgItems.DisplayLayout.Override.SelectedRowAppearance = appearance8;
			this.dgItems.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgItems.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.dgItems.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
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
			this.dgItems.DisplayLayout.ScrollBarLook = scrollBarLook1;
			this.dgItems.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
			valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
			valueListItem1.DataValue = "P";
			valueListItem1.DisplayText = "Personal";
			valueListItem2.DataValue = "B";
			valueListItem2.DisplayText = "Business";
			valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
																						valueListItem1,
																						valueListItem2});
			valueList2.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DataValueAndPicture;
			appearance13.Image = 4;
			valueListItem3.Appearance = appearance13;
			valueListItem3.DataValue = ((short)(-1));
			appearance14.Image = 0;
			valueListItem4.Appearance = appearance14;
			valueListItem4.DataValue = ((short)(0));
			appearance15.Image = 1;
			valueListItem5.Appearance = appearance15;
			valueListItem5.DataValue = ((short)(1));
			appearance16.Image = 2;
			valueListItem6.Appearance = appearance16;
			valueListItem6.DataValue = ((short)(2));
			appearance17.Image = 3;
			valueListItem7.Appearance = appearance17;
			valueListItem7.DataValue = ((short)(3));
			valueList2.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
																						valueListItem3,
																						valueListItem4,
																						valueListItem5,
																						valueListItem6,
																						valueListItem7});
			this.dgItems.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
																								valueList1,
																								valueList2});
			this.dgItems.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dgItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgItems.Location = new System.Drawing.Point(0, 0);
			this.dgItems.Name = "dgItems";
			this.dgItems.Size = new System.Drawing.Size(860, 357);
			this.dgItems.TabIndex = 13;
			// 
			// CWirelessBaseEditDetailsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(880, 458);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.tabControl1);
			this.Name = "CWirelessBaseEditDetailsForm";
			this.Text = "CWirelessBaseEditDetailsForm";
			this.Load += new System.EventHandler(this.CWirelessBaseEditDetailsForm_Load);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_OK, 0);
			this.tabControl1.ResumeLayout(false);
			this.tabPage_Contents.ResumeLayout(false);
			this.panel_Contents.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FinalInit()
		{
		}

		private void CWirelessBaseEditDetailsForm_Load(object sender, System.EventArgs e)
		{

			if (this.DesignMode) return;
		}

		private void button_OK_Click(object sender, System.EventArgs e)
		{
	
		}

		//---------------------------------------------------------------
		public event OKPressedDelegate OKPressed;
		/// <summary>
		/// Copying the event to a local first means the null check and the call act on the same
		/// handler list.
		/// </summary>
		private void OnListChanged(ListChangedType type, int index)
		{
			OKPressedDelegate handler = OKPressed;
			if (handler != null)
				handler(this);
		}
		protected virtual void OnOK()
		{
		}

		public delegate void OKPressedDelegate(CWirelessBaseEditDetailsForm sender);
		//---------------------------------------------------------------

		protected virtual void button_Cancel_Click(object sender, System.EventArgs e)
		{
			// The form closes only when focus is on the Cancel button; focus moves to OK before
			// closing.
			if (this.ActiveControl.Name == "button_Cancel")
			{
				button_OK.Select();
				this.Close();
			}
		}
 
		#region RefreshBindings
		public virtual void RefreshBinding(Object dataSourceToRefresh,string relationName)
		{
			// Both positions are read before the suspend and resume so they can be set back
			// afterwards. The master position is restored last.
			int relationPosition = this.BindingContext[dataSourceToRefresh,relationName].Position;
			int masterPosition = this.BindingContext[dataSourceToRefresh].Position;
			this.BindingContext[dataSourceToRefresh,relationName].SuspendBinding();
			this.BindingContext[dataSourceToRefresh,relationName].ResumeBinding();
			this.BindingContext[dataSourceToRefresh,relationName].Position = relationPosition;
			this.BindingContext[dataSourceToRefresh].Position = masterPosition;
		}

		public virtual void RefreshBinding(Object dataSourceToRefresh)
		{
			int masterPosition = this.BindingContext[dataSourceToRefresh].Position;			
			this.BindingContext[dataSourceToRefresh].SuspendBinding();
			this.BindingContext[dataSourceToRefresh].ResumeBinding();
			// Refresh runs after the position is restored, so bound controls redraw from the list
			// at the kept record.
			this.BindingContext[dataSourceToRefresh].Position = masterPosition;
			((CurrencyManager)this.BindingContext[dataSourceToRefresh]).Refresh();	
		}
		#endregion
		
		#region EventHandler
		protected virtual void OnLookupSelected(DataRow p_DataRow,Infragistics.Win.UltraWinGrid.UltraGrid grid,string destinationColumn,string sourceColumn)
		{


			DataRow drNew;
			// A new row is added when the grid has no active row, or when its active row is the
			// add-row. The exception is the grid named "ultraGrid_ReceivingsDetails", which writes
			// into the current row even on its add-row.
			if(grid.ActiveRow == null || (grid.ActiveRow.IsAddRow && grid.Name != "ultraGrid_ReceivingsDetails"))
			{
				this.BindingContext[grid.DataSource].AddNew();
				drNew = ((System.Data.DataRowView)this.BindingContext[grid.DataSource].Current).Row;
			}
			else
			{
				drNew = ((System.Data.DataRowView)this.BindingContext[grid.DataSource].Current).Row;
			}


			// The column value is copied from the chosen row into the grid's row before the
			// binding is refreshed. The grid then moves to the next row.
			drNew[destinationColumn] = p_DataRow[sourceColumn];
			this.RefreshBinding(grid.DataSource);
			grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextRow,false,false);
			
		}
		#endregion
	}
}
