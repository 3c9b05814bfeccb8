/*
 * Implements a multi-select drop-down: a read-only Infragistics text editor whose drop-down button
 * opens a panel holding a checkbox ListView and Select All / Un Select All buttons. Callers fill
 * the list with SetData or FillItems. Checking an item arms timer1, whose tick enforces
 * MaxCheckedItems, rebuilds the editor text and the comma-wrapped SelectedRecords string through
 * CalculateCaption, then raises ItemChecked. SelectAll and UnSelectAll run the same recompute and
 * event directly. When ShowToolTip is set, a second timer shows a tooltip for the item under the
 * mouse, and ComboItem is a separate id/name/tag holder.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;

using Localization = ValnoLia.Localization;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Service.Facade.Interfaces;

namespace ValnoLia.Client.CommissionTool.CommissionTool
{
	/// <summary>
	/// Localized texts come from the base class through GetLocalizedString; they are used for the
	/// editor captions and the toolstrip buttons.
	/// </summary>
	public class ComboGridControl : Localization.LocalizationUserControlBase
	{
        #region Variable Declaration

        #region Events
        /// <summary>
        /// Raised only after the editor text and SelectedRecords have been recomputed, so handlers
        /// can read SelectedRecords straight away.
        /// </summary>
        public event ItemCheckedHandler ItemChecked;
        #endregion

        #region Controls
        private UltraTextEditor ultraTextBox;
		private System.Windows.Forms.Label lblCaption;
        
		private System.Windows.Forms.ListView listView1;
		/// <summary>
		/// Armed by each ItemCheck; its 500 ms tick is where a check change is actually processed.
		/// </summary>
		public System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.Panel panel2;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
		/// <summary>
		/// Span between the tick and the armed target time; only its Seconds part is tested.
		/// </summary>
		System.TimeSpan leave = new System.TimeSpan(0);
		/// <summary>
		/// Has no interval set by the designer, so it uses the default WinForms interval. Its Tick
		/// handler is removed after each tooltip and re-added by listView1_MouseMove.
		/// </summary>
		private System.Windows.Forms.Timer timer2;
		private string _caption = null;
		private UltraGrid _gridExplorer;
		/// <summary>
		/// Target moment, half a second after the latest ItemCheck.
		/// </summary>
		private DateTime time;
		/// <summary>
		/// Cleared by each ItemCheck and set by the first qualifying tick.
		/// </summary>
		private bool MessageShowed = false;
		/// <summary>
		/// Empty after Reset; otherwise a comma-wrapped list of tags such as ",3,7,".
		/// </summary>
		private string _records = string.Empty;
		/// <summary>
		/// Zero means no limit on the number of checked items.
		/// </summary>
		private int _maxCheckedItems = 0;
		/// <summary>
		/// Item last under the mouse; timer2_Tick builds the tooltip text from it.
		/// </summary>
		private ListViewItem _lastItem;
		private bool _showToolTip;
		/// <summary>
		/// Created on first use and bound to listView1.
		/// </summary>
		private Infragistics.Win.ToolTip ToolTipManager
		{
			get
			{
				if(ultraToolTipManager1 == null)
				{
					ultraToolTipManager1 = new Infragistics.Win.ToolTip(listView1);
				}

				return ultraToolTipManager1;
			}
		}
		private Infragistics.Win.ToolTip ultraToolTipManager1;

        #endregion

        #endregion

        #region Constructors

        public ComboGridControl()
		{
			InitializeComponent();
			// Makes SetSize match the drop-down panel to the editor's width instead of the fixed
			// 363 pixels.
			ArrangeWidth = true;
			// Lets InitToolTip be queued once the list's handle exists.
			this.listView1.HandleCreated += new EventHandler(listView1_HandleCreated);
		}		
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
                components.Dispose();
			}
            base.Dispose(disposing);
		}
		/// <summary>
		/// The grid is created lazily under a double-checked lock; DataSource and DataMember only
		/// forward to it.
		/// </summary>
		private UltraGrid GridExplorer
		{
			get
			{
				if(this._gridExplorer == null)
				{
					lock(this)
					{
						if(this._gridExplorer == null)
						{
							this._gridExplorer = new UltraGrid();
						}
					}
				}

				return this._gridExplorer;
			}
		}

		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComboGridControl));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("All");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("None");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton("SelectButton");
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.listView1 = new System.Windows.Forms.ListView();
            this.ultraTextBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCaption = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.listView1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(0, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(363, 220);
            this.panel1.TabIndex = 29;
            this.panel1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.toolStrip1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 192);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(361, 26);
            this.panel2.TabIndex = 29;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(1, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(238, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(118, 22);
            this.toolStripButton1.Text = "Select All";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(118, 22);
            this.toolStripButton2.Text = "Un Select All";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.CheckBoxes = true;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(361, 192);
            this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView1.TabIndex = 28;
            this.listView1.TabStop = false;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listView1_ItemCheck);
            this.listView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseMove);
            // 
            // ultraTextBox
            // 
            this.ultraTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            this.ultraTextBox.Appearance = appearance2;
            this.ultraTextBox.BackColor = System.Drawing.SystemColors.Window;
            appearance3.Image = resources.GetObject("appearance2.Image");
            editorButton1.Appearance = appearance3;
            editorButton1.Key = "All";
            editorButton1.Text = "";
            editorButton1.Visible = false;
            appearance4.Image = resources.GetObject("appearance3.Image");
            editorButton2.Appearance = appearance4;
            editorButton2.Key = "None";
            editorButton2.Text = "";
            editorButton2.Visible = false;
            dropDownEditorButton1.Control = this.panel1;
            dropDownEditorButton1.Key = "SelectButton";
            dropDownEditorButton1.Text = "";
            this.ultraTextBox.ButtonsRight.Add(editorButton1);
            this.ultraTextBox.ButtonsRight.Add(editorButton2);
            this.ultraTextBox.ButtonsRight.Add(dropDownEditorButton1);
            this.ultraTextBox.Location = new System.Drawing.Point(0, 16);
            this.ultraTextBox.Name = "ultraTextBox";
            this.ultraTextBox.ReadOnly = true;
            this.ultraTextBox.Size = new System.Drawing.Size(363, 21);
            this.ultraTextBox.TabIndex = 0;
            this.ultraTextBox.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextBox_EditorButtonClick);
            this.ultraTextBox.BeforeEditorButtonDropDown += new Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventHandler(this.ultraTextBox_BeforeEditorButtonDropDown);
            this.ultraTextBox.AfterEditorButtonCheckStateChanged += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextBox_AfterEditorButtonCheckStateChanged);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(0, 13);
            this.lblCaption.TabIndex = 26;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // ComboGridControl
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraTextBox);
            this.Controls.Add(this.lblCaption);
            this.Name = "ComboGridControl";
            this.Size = new System.Drawing.Size(363, 552);
            this.Load += new System.EventHandler(this.ComboGridControl_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		
		#region Methods
		#region Set DataSource
		
		/// <summary>
		/// ComboBox에 보여줄 실제 Data를 Setting 한다.
		/// </summary>
		/// <param name="columnID">ID로 사용될 Column명</param>
		/// <param name="columnName">UI에서 사용될 Column명</param>
		/// <param name="data">보여줄 Data 내용</param> 
		public void SetData(string columnID, string columnName, UTCDataSetResponse data)
		{
			// A null response leaves the current items in place. Otherwise the list is replaced by
			// the rows of the first table only.
			if(data == null)
				return;

			this.listView1.Items.Clear();
			foreach(DataRow tempRow in data.Tables[0].Rows)
			{
				ListViewItem item = new ListViewItem(new string[]{tempRow[columnName].ToString()});
				// Tag holds the raw ID column value, which CalculateCaption turns into
				// SelectedRecords through ToString.
				item.Tag = tempRow[columnID];
				listView1.Items.Add(item);
			}
		}
		/// <summary>
		/// ComboBox에 보여줄 실제 Data를 Setting 한다.
		/// </summary>
		/// <param name="columnID">ID로 사용될 Column명</param>
		/// <param name="columnName">UI에서 사용될 Column명</param>
		/// <param name="columnMonthlyFee">요금제 이름에 붙는 Column명</param>
		/// <param name="data">보여줄 Data 내용</param>
		public void SetData(string columnID, string columnName, string columnMonthlyFee, UTCDataSetResponse data)
		{
			if(data == null)
				return;

			this.listView1.Items.Clear();
			foreach(DataRow tempRow in data.Tables[0].Rows)
			{
				// The Decimal cast requires the fee column to hold decimal values. Example: name
				// Basic with fee 45000 shows as "Basic (45,000.00)" under an en-US culture, since
				// "N" gives grouped digits and two decimals.
				ListViewItem item = new ListViewItem(new string[]{string.Format("{0} ({1})", tempRow[columnName].ToString(), ((Decimal)tempRow[columnMonthlyFee]).ToString("N"))});
				item.Tag = tempRow[columnID];
				listView1.Items.Add(item);
			}
		}
		#endregion
		/// <summary>
		/// ListView raises ItemCheck before the item's Checked state changes. The work is therefore
		/// deferred to timer1, so CheckedItems already reflects the new state when it is read.
		/// </summary>
		private void listView1_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// timer event initialization .. 이벤트 시작 시간 설정 
			this.MessageShowed = false;
			// Example: a check at 10:00:00.000 sets the target to 10:00:00.500, and the tick about
			// 500 ms later gives a near-zero span that processes the change.
			this.time = System.DateTime.Now.AddSeconds(0.5);
			this.timer1.Enabled = true;
		}
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			leave = System.DateTime.Now - time;
			
			// TimeSpan.Seconds is the whole-seconds part, so a tick less than a second early raises
			// the notification, and so does a late one: a tick held back a second or more (the
			// other filters reloading from the server on this thread) must not lose the check.
			// MessageShowed makes one armed timer raise the notification only once.
			if(leave.Seconds >= 0 && MessageShowed == false)
			{
				MessageShowed = true;
				this.timer1.Enabled = false;
				// The internal recompute runs before the public event, so subscribers see the
				// updated text and records.
				this.ComboGridControl_ItemChecked(this, new EventArgs());
				this.OnItemChecked(this, new EventArgs());
			}
		}		
		#region Properties and Methods

		#region Caption

		/// <summary>
		/// A null caption reads back as an empty string.
		/// </summary>
		public string Caption
		{
			get
			{
				if(_caption == null)
				{
					this._caption = string.Empty;
				}

				return this._caption;
			}
			set
			{
				this._caption = value;

				// This setter writes a fixed English prefix, whereas Reset and CalculateCaption
				// use the localized cGrid_Select string.
				this.ultraTextBox.Text = "Select " + this._caption;
				this.lblCaption.Text   = this._caption + ":";
			}
		}
		#endregion
		
		#region ListView	
		public bool ArrangeWidth
		{
			get; 
			set ;
		}

		/// <summary>
		/// ListView Column 지정
		/// </summary>
		/// <param name="columnNames">string 배열로된 Column 명들</param>
		public void SetColum(string[] columNames)
		{
			// Expects one or two names. Every column first gets an even share of the width less 4,
			// then the first one or two are resized as in SetSize, so a third column keeps its
			// even share. Example: a 361-pixel list with two names gives 357*0.2=71 less 4, so 67,
			// and 357*0.8=285 less 4, so 281.
			this.listView1.Columns.Clear();

			// ListView의 Width에 따른 Column Width 지정
			foreach(string cName in columNames)
			{
				this.listView1.Columns.Add(cName,(this.listView1.Width-4) / columNames.Length,HorizontalAlignment.Left);
			}

			// Column Count 1 일때와 2 일때 구분
			if(this.listView1.Columns.Count == 1)
			{
				this.listView1.Columns[0].Width = this.listView1.Width-4;
			}
			else
			{
				this.listView1.Columns[0].Width = (int)((this.listView1.Width-4) * 0.2)-4;
				this.listView1.Columns[1].Width = (int)((this.listView1.Width-4) * 0.8)-4;
			}
			
		}
		#endregion
		#region Grid

		/// <summary>
		/// Each assignment also reapplies the row-selection settings: no deletion, a click selects
		/// the whole row, extended multi-row selection and no cell selection.
		/// </summary>
		public object DataSource
		{
			get
			{
				return this.GridExplorer.DataSource;
			}
			set
			{
				this.GridExplorer.DataSource = value;

				this.GridExplorer.DisplayLayout.Override.AllowDelete       = DefaultableBoolean.False;
				this.GridExplorer.DisplayLayout.Override.CellClickAction   = CellClickAction.RowSelect;
				this.GridExplorer.DisplayLayout.Override.CellMultiLine     = DefaultableBoolean.False;
				this.GridExplorer.DisplayLayout.Override.SelectTypeCell    = SelectType.None;
				this.GridExplorer.DisplayLayout.Override.SelectTypeRow     = SelectType.Extended;
			}
		}
		public string DataMember
		{
			get
			{
				return this.GridExplorer.DataMember;
			}
			set
			{
				this.GridExplorer.DataMember = value;
			}
		}
		#endregion
		#region Text
		/// <summary>
		/// Combography에 쓰이는 Text를 반환한다.
		/// </summary>
		public override string Text
		{
			get
			{
				// Reads the editor rather than base.Text, so it returns what CalculateCaption or
				// the caption truncation last wrote.
				return this.ultraTextBox.Text;
			}
			set
			{
				base.Text = value;
				this.ultraTextBox.Text = base.Text;
			}
		}
		#endregion
		#region Control Clear
		/// <summary>
		/// ComboBox 및 관련 Control 초기화
		/// </summary>
		public void Reset()
		{
			// Unlike CalculateCaption, this leaves SelectedRecords empty rather than ",".
			this.listView1.Items.Clear();
			SelectedRecords = string.Empty;
			this.ultraTextBox.Text = base.GetLocalizedString("cGrid_Select") + " " + this._caption;
		}
		#endregion
		/// <summary>
		/// ListView를 반환한다.
		/// </summary>
		public System.Windows.Forms.ListView Control
		{
			get
			{
				return this.listView1;
			}
		}
		/// <summary>
		/// Event : ItemChecked Event가 발생 했을때 호출
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnItemChecked(object sender, EventArgs e)
		{
			// Raises ItemChecked only when a handler is attached.
			if(this.ItemChecked != null)
				this.ItemChecked(sender, e);
		}
		#region Selected Value Methods(using Tag)
		/// <summary>
		/// Handles three cases. An empty list shows the localized None text, and a partial
		/// selection lists the checked items' texts. When every item is checked, the text is the
		/// localized All text while SelectedRecords still lists every tag. Example: tags 3 and 7
		/// checked out of five items give ",3,7,".
		/// </summary>
		public void CalculateCaption()
		{
			this.ultraTextBox.Text = string.Empty;
            SelectedRecords = ",";

			if(this.listView1.Items.Count == 0)
			{
				this.ultraTextBox.Text = base.GetLocalizedString("cGrid_None");
			}
			else if(this.listView1.CheckedItems.Count != this.listView1.Items.Count)
			{
				foreach(ListViewItem item in this.listView1.CheckedItems)
				{
					if(item.SubItems.Count == 1)
					{
						this.ultraTextBox.Text += item.Text + ", ";
					}
					else
					{
						// For multi-column items, the first column's text is used unless it is
						// blank; then the second column's text is used.
						this.ultraTextBox.Text += (item.SubItems[0].Text.Trim() != string.Empty ? item.SubItems[0].Text.Trim() : item.SubItems[1].Text.Trim()) + ", ";
					}

                    SelectedRecords = SelectedRecords + item.Tag.ToString() + ",";
				}
			}
			else
			{
				foreach(ListViewItem item in this.listView1.CheckedItems)
				{
                    SelectedRecords = SelectedRecords + item.Tag.ToString() + ",";
				}				
				this.ultraTextBox.Text = base.GetLocalizedString("cGrid_All");
			}

			// A non-empty list with nothing checked leaves the text empty, so the select prompt is
			// shown instead.
			if(this.ultraTextBox.Text == string.Empty)
				this.ultraTextBox.Text = base.GetLocalizedString("cGrid_Select") + " " + this._caption;

			// Drops the separator after the last listed item.
			if(this.ultraTextBox.Text.EndsWith(", "))
				this.ultraTextBox.Text = this.ultraTextBox.Text.Substring(0,this.ultraTextBox.Text.Length - 2);
		}
		#endregion
		
		/// <summary>
		/// Processes a check change: enforces MaxCheckedItems, rebuilds caption and records, and
		/// shortens a caption wider than the editor. It is called from timer1_Tick, SelectAll and
		/// UnSelectAll.
		/// </summary>
		private void ComboGridControl_ItemChecked(object sender, System.EventArgs e)
		{			
			// Clears any error set by IsItemsChecked or SetErrorProvider.
			this.errorProvider1.SetError(this, string.Empty);
			this.ultraTextBox.Text	= string.Empty;
            SelectedRecords = ",";

			if(MaxCheckedItems > 0 && this.listView1.CheckedItems.Count > MaxCheckedItems)
			{
				System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.MAX_CHECKED_ITEM_COUNT),
					MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.INFORMATION));

				ArrayList list = new ArrayList();
				// The overflow items are copied first because unchecking them changes
				// CheckedItems. Each uncheck raises ItemCheck again, which re-arms timer1; it is stopped again below.
				list.AddRange(this.listView1.CheckedItems);


				foreach(ListViewItem item in list)
				{
					// Keeps the first MaxCheckedItems entries in CheckedItems order and unchecks
					// the rest.
					if(list.IndexOf(item) >= MaxCheckedItems)
					{						
						item.Checked = false;
					}
				}
			}

			// Also cancels the timer re-arm caused by programmatic check changes made here, in
			// SelectAll and in UnSelectAll.
			this.timer1.Enabled = false;
			CalculateCaption();
			
			string tempString = string.Empty;
			int lastComa = 0;

			// TextBox Text가 TextBox의 Width보다 길때 처리
			if(this.TextWidth() > this.ultraTextBox.Width)
			{
				for(int i=0; i < this.listView1.CheckedItems.Count; i++)
				{
					lastComa = this.ultraTextBox.Text.IndexOf(",", lastComa+1);

					if(lastComa == -1 || (this.ultraTextBox.Width - 40) <= this.TextWidth(this.ultraTextBox.Text.Substring(0,lastComa) + " ..."))
					{
						break;
					}

					tempString = this.ultraTextBox.Text.Substring(0,lastComa) + ",";						
				}
				
				this.ultraTextBox.Text = tempString + " ...";
			}
		}
		
		/// <summary>
		/// Measures the editor's current text in its font, truncated to whole pixels; the Graphics
		/// and StringFormat objects are disposed before returning.
		/// </summary>
		private int TextWidth()
		{
			System.Drawing.Graphics g			= this.ultraTextBox.CreateGraphics();
			System.Drawing.StringFormat format	= new System.Drawing.StringFormat();
			
			format.Alignment		= StringAlignment.Near;
			format.LineAlignment	= StringAlignment.Near;
			
			SizeF TextSize = g.MeasureString(this.ultraTextBox.Text, this.ultraTextBox.Font, new SizeF(0, 0), format);
			format.Dispose();
			g.Dispose();
			return (int)TextSize.Width;
		}
		
		/// <summary>
		/// Same measurement for any string; used to test candidate truncated captions.
		/// </summary>
		private int TextWidth(string text)
		{
			System.Drawing.Graphics g			= this.ultraTextBox.CreateGraphics();
			System.Drawing.StringFormat format	= new System.Drawing.StringFormat();
			
			format.Alignment		= StringAlignment.Near;
			format.LineAlignment	= StringAlignment.Near;
			
			SizeF TextSize = g.MeasureString(text, this.ultraTextBox.Font, new SizeF(0, 0), format);

			format.Dispose();
			g.Dispose();
			return (int)TextSize.Width;
		}
		
		/// <summary>
		/// Sizes the columns and the panel just before the drop-down opens.
		/// </summary>
		private void ultraTextBox_BeforeEditorButtonDropDown(object sender, BeforeEditorButtonDropDownEventArgs e)
		{
			SetSize();
		}
		public void SetSize()
		{
			if(this.listView1.Columns.Count == 1)
			{
				this.listView1.Columns[0].Width = this.listView1.Width-4;
			}
			else
			{
				this.listView1.Columns[0].Width = (int)((this.listView1.Width-4) * 0.2)-4;
				this.listView1.Columns[1].Width = (int)((this.listView1.Width-4) * 0.8)-4;

			}		
			if(ArrangeWidth)
			{
				this.panel1.Width = this.ultraTextBox.Width;
			}
			else
			{
				this.panel1.Width = 363;
			}

			// The height is 17 pixels per item, plus 5, plus the 26-pixel toolstrip panel, capped
			// at 201. Example: 10 items give exactly 201 and no scrolling, while 11 items give
			// 218, so the height is capped and the list scrolls.
			this.panel1.Height = this.listView1.Items.Count * 17 + 5 + 26;
			if(this.panel1.Height > 200+1)
			{
				this.listView1.Scrollable = true;
				this.panel1.Height = 200+1;
			}
			else
				this.listView1.Scrollable = false;
		}
		/// <summary>
		/// Holds the comma-wrapped tag list; callers may also overwrite it directly.
		/// </summary>
		public string SelectedRecords
		{
			get{return _records;}
			set{_records = value;}
		}
		
		/// <summary>
		/// Replaces the list with every plan of every group. Tag holds the plan object itself, so
		/// SelectedRecords gets each plan's ToString value.
		/// </summary>
		public void FillItems(ServicePlanGroup[] groups)
		{
			this.listView1.Items.Clear();

			foreach(ServicePlanGroup group in groups)
			{
				foreach(ServicePlan sp in group.GroupServicePlans.ServicePlans)
				{
					ListViewItem item = new ListViewItem(new string[]{sp.ServicePlanName});
					item.Tag = sp;
					this.listView1.Items.Add(item);
				}
			}
		}
		
		/// <summary>
		/// With MaxCheckedItems at zero, every item is checked. Otherwise only items whose Index is
		/// below the limit are checked, and the loop stops at the first item beyond it. The
		/// recompute and ItemChecked then run directly instead of waiting for timer1.
		/// </summary>
		public void SelectAll()
		{
			foreach(ListViewItem item in this.listView1.Items)
			{
				if(MaxCheckedItems == 0)
				{
					item.Checked = true;
				}
				else
				{
					if(item.Index < MaxCheckedItems)
					{
						item.Checked = true;
					}
					else
					{
						break;
					}
				}
			}
				
			ComboGridControl_ItemChecked(this, new System.EventArgs());
			OnItemChecked(this, new System.EventArgs());
		}
		/// <summary>
		/// Unchecks the checked items, then recomputes and raises ItemChecked directly.
		/// </summary>
		public void UnSelectAll()
		{
			foreach(ListViewItem item in this.listView1.CheckedItems)
			{
				item.Checked = false;
			}
				
			ComboGridControl_ItemChecked(this, new System.EventArgs());
			OnItemChecked(this, new System.EventArgs());
		}

		#region Editor Button Events
		private void ultraTextBox_AfterEditorButtonCheckStateChanged(object sender, EditorButtonEventArgs e)
		{
		}

		/// <summary>
		/// Handles the All and None editor buttons, which are hidden by default; other keys, such
		/// as the drop-down button, are ignored here.
		/// </summary>
		private void ultraTextBox_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			switch (e.Button.Key)
			{
				case "All":
					{
						SelectAll();
					}break;
				case "None":
					{
						UnSelectAll();
					}break;
			}
		}
		#endregion

		public int MaxCheckedItems
		{
			get
			{
				return _maxCheckedItems;
			}
			set
			{
				this._maxCheckedItems = value;
			}
		}
		/// <summary>
		/// With nothing checked, shows the error icon with the current editor text as its message
		/// and returns false.
		/// </summary>
		public bool IsItemsChecked()
		{
			if(this.listView1.CheckedItems.Count == 0)
			{
				this.errorProvider1.SetError(this, this.ultraTextBox.Text);
				return false;
			}

			return true;
		}
		public bool AllButtonEnable
		{
			get
			{
				// Both accessors index ButtonsRight by the "All" key.
				return this.ultraTextBox.ButtonsRight["All"].Enabled;
			}
			set
			{
				this.ultraTextBox.ButtonsRight["All"].Enabled = value;
			}
		}
		public bool AllButtonVisible
		{
			get
			{
				return this.ultraTextBox.ButtonsRight["All"].Visible;
			}
			set
			{
				this.ultraTextBox.ButtonsRight["All"].Visible = value;
			}
		}
		
		public override string ToString()
		{
			return this.Caption.ToString();
		}
		
		public void SetErrorProvider(string message)
		{
			this.errorProvider1.SetError(this, message);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
		}

		private void listView1_MouseMove(object sender, MouseEventArgs e)
		{
			// Nothing is tracked while tooltips are off.
			if(!ShowToolTip)
				return;

			ListViewItem item = listView1.GetItemAt(e.X, e.Y);
			
			if(item == null)
			{
				ToolTipManager.ToolTipText = string.Empty;
				timer2.Enabled = false;
			}
			else if(item != _lastItem)
			{				
				// The handler is removed before being added so that it is attached only once;
				// timer2_Tick detaches it again after showing.
				timer2.Tick -= new EventHandler(timer2_Tick);
				timer2.Tick += new EventHandler(timer2_Tick);
				timer2.Enabled = true;
			}
			
			_lastItem = item;
		}

		/// <summary>
		/// Shows the text of a one- or two-column item; items with other subitem counts show
		/// nothing. It then stops and detaches itself, so one tooltip is shown per item entered.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
		{
			if(_lastItem.SubItems.Count == 1)
			{
				ToolTipManager.ToolTipText = _lastItem.Text;
				ToolTipManager.Show();
			}
			else if(_lastItem.SubItems.Count == 2)
			{
				ToolTipManager.ToolTipText = string.Format("{0}    {1}", _lastItem.SubItems[0].Text, _lastItem.SubItems[1].Text);
				ToolTipManager.BorderStyle = ToolTipBorderStyle.FixedSingle;
				ToolTipManager.DisplayShadow = true;
				ToolTipManager.Show();
			}
			
			timer2.Enabled = false;
			timer2.Tick -= new EventHandler(timer2_Tick);
		}

		public bool ShowToolTip
		{
			get
			{
				return _showToolTip;
			}
			set
			{
				this._showToolTip = value;
			}
		}

		public void InitToolTip()
		{
			try
			{
				// Forces handle creation for the control and the list. Any exception is reported
				// in a message box titled with the control's Name instead of propagating.
				this.CreateControl();

				if(!listView1.IsHandleCreated)
					listView1.CreateControl();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, this.Name);
			}
		}

		#endregion
		#endregion

        #region Events
        private void ComboGridControl_Load(object sender, EventArgs e)
        {
            // Replaces the designer's English toolstrip texts and tooltips with localized strings.
            this.toolStripButton1.Text = base.GetLocalizedString("toolBarButton1_SelectAll");
            this.toolStripButton1.ToolTipText = base.GetLocalizedString("toolBarButton1_SelectAll"); ;

            this.toolStripButton2.Text = base.GetLocalizedString("toolBarButton2_UnselectAll");
            this.toolStripButton2.ToolTipText = base.GetLocalizedString("toolBarButton2_UnselectAll");
        }

        void listView1_HandleCreated(object sender, EventArgs e)
        {
            // BeginInvoke queues InitToolTip on the UI thread, so it runs after this HandleCreated
            // handler returns.
            this.BeginInvoke(new System.Threading.ThreadStart(this.InitToolTip));
        }

        public bool EnabledSelectAllButton
        {
            get { return this.toolStripButton1.Enabled; }
            set { this.toolStripButton1.Enabled = value; }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.SelectAll();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.UnSelectAll();
        }
        #endregion



    }
	
	#region ComboItem Class
	/// <summary>
	/// Plain holder of an integer id, a display name and an arbitrary tag. ToString returns the
	/// name, which is what list controls show for an object item.
	/// </summary>
	public class ComboItem
	{
		int _id;
		string _name;
		object _tag;

		public ComboItem(){ }

		public ComboItem(int id, string name)
		{
			this._id = id;
			this._name = name;
		}
		
		public ComboItem(int id, string name, object tag)
		{
			this._id = id;
			this._name = name;
			this._tag = tag;
		}
		
		public int ID
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}
		
		public object Tag
		{
			get
			{
				return this._tag;
			}
			set
			{
				this._tag = value;
			}
		}
		
		public override string ToString()
		{
			return this._name;
		}
	}
	#endregion
}
