/*
 * A user control that shows a checkbox list as a dropdown under a read-only text editor and sums
 * up the checked items in that editor's text. Items come from SetData or FillItems, and each keeps
 * an identifier in its Tag. Checking an item arms timer1. When its deadline passes,
 * ComboGridControl_ItemChecked applies MaxCheckedItems, rebuilds the text and SelectedRecords
 * through CalculateCaption, and cuts the text to an ellipsis if it is wider than the editor; then
 * ItemChecked is raised. SelectAll and UnSelectAll run those same two steps at once, and hovering
 * shows item text in a tooltip when ShowToolTip is set.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Threading;



namespace ValnoLia.Client.SOS.Controls
{
	public class ComboGridControl : ValnoLia.Localization.LocalizationUserControlBase
	{
		#region Variant Declaration
		/// <summary>
		/// Time elapsed since the deadline in time, set on each timer1 tick.
		/// </summary>
		TimeSpan leave = new TimeSpan();
		string _caption = null;
		private UltraGrid _gridExplorer;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextBox;
		private System.Windows.Forms.Label lblCaption;
		/// <summary>
		/// Deadline for acting on a check: half a second after the latest ItemCheck.
		/// </summary>
		private DateTime time;
		/// <summary>
		/// Set once timer1 has acted for the current arming, so a later tick before disarming does
		/// nothing.
		/// </summary>
		private bool MessageShowed = false;
		/// <summary>
		/// Comma-separated tags of the checked items, led by a comma, for example ",5,9," for tags
		/// 5 and 9.
		/// </summary>
		private string _records = string.Empty;
		/// <summary>
		/// Zero means no limit on checked items; above zero, extra checks are undone.
		/// </summary>
		private int _maxCheckedItems = 0;
		private ListViewItem _lastItem;
		private bool _showToolTip;
		private System.Windows.Forms.ListView listView1;
		/// <summary>
		/// Interval of 500 ms, set in InitializeComponent.
		/// </summary>
		public System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Button btnUnSelectAll;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Timer timer2;
		private System.ComponentModel.IContainer components;

		#endregion
		public ComboGridControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Splits the toolbar width evenly among its buttons. With the designer's width of 244
			// and two buttons, each is 122 wide. Buttons 0 and 1 are assumed to exist.
			if(toolBar1.Buttons.Count != 0)
			{
				toolBar1.ButtonSize =  new Size(toolBar1.Width/toolBar1.Buttons.Count, toolBar1.ButtonSize.Height);
				toolBar1.Buttons[0].Text = GetLocalizedString("SelectButtonCaption"); 
				toolBar1.Buttons[1].Text = GetLocalizedString("UnSelectButtonCaption"); 			
			
			}
			// Tooltip setup waits for the list view's handle, because InitToolTip is posted from
			// that event.
			listView1.HandleCreated += new EventHandler(listView1_HandleCreated);
		}
		private Infragistics.Win.ToolTip ultraToolTipManager1;
		#region Component Designer generated code
		
		/// <summary>
		/// Created on first use and bound to the list view.
		/// </summary>
		private Infragistics.Win.ToolTip ToolTipManager
		{
			get
			{
				if(ultraToolTipManager1 == null)
				{
					ultraToolTipManager1 = new Infragistics.Win.ToolTip(this.listView1);						
				}
				return ultraToolTipManager1;
			}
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

		
		/// <summary>
		/// Created on first access under a lock, so only one grid is ever made; DataSource and
		/// DataMember read and write it.
		/// </summary>
		private UltraGrid GridExplorer
		{
			get
			{
				if ( _gridExplorer == null )
				{
					lock (this)
					{
						if ( _gridExplorer == null ) 
						{
							 _gridExplorer = new UltraGrid(); 

						}
					}
				}

				return _gridExplorer;
			}
		}

		
		#endregion

		#region Function		

		/// <summary>
		/// Rebuilds the list from the response's first table: text from columnName, Tag from
		/// columnID. A null response leaves the current items in place.
		/// </summary>
		public void SetData(string columnID, string columnName, UTCDataSetResponse data)
		{
			if(data == null) return;

			listView1.Items.Clear();
			foreach(DataRow row in data.Tables[0].Rows)
			{
				ListViewItem item = new ListViewItem(new string[] {row[columnName].ToString()});
				item.Tag = row[columnID];
				listView1.Items.Add(item);
			}

		}

		/// <summary>
		/// Like the other overload, but each item reads "name (fee)", for example "Basic (9.99)".
		/// </summary>
		public void SetData(string columnID, string columnName, string columnMonthlyFee, UTCDataSetResponse data)
		{
			if(data == null) return;

			listView1.Items.Clear();
			foreach(DataRow row in data.Tables[0].Rows)
			{
				ListViewItem item = new ListViewItem(new string[] {string.Format("{0} ({1})", row[columnName], row[columnMonthlyFee])});
				item.Tag = row[columnID];
				listView1.Items.Add(item);
			}

		}

		/// <summary>
		/// Each check pushes the deadline forward and re-arms timer1, so a burst of checks is
		/// handled once after the last one.
		/// </summary>
		private void listView1_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{

			MessageShowed = false;
			time = DateTime.Now.AddSeconds(0.5);
			timer1.Enabled = true;

		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// TimeSpan.Seconds truncates toward zero, so this passes from one second before the
			// deadline on, a tick held back a second or more too. MessageShowed makes it fire once per arming.
			leave = DateTime.Now - time;
			if(leave.Seconds >= 0)
			{
				if(!MessageShowed)
				{
					MessageShowed = true;
					timer1.Enabled = false;
					ComboGridControl_ItemChecked(this, new EventArgs());
					OnItemChecked(this, new EventArgs());
				}

			}

		}

		#endregion
		#region Property
		public string Caption
		{
			get
			{
				// A null caption reads back as empty.
				if (_caption == null) _caption = string.Empty;
				return _caption;
			}
			set
			{
				_caption = value;
				// The editor shows the localized prompt followed by the caption, and the label
				// shows the caption alone.
				ultraTextBox.Text = string.Format("{0} {1}", GetLocalizedString("SelectWord"), _caption);
				lblCaption.Text = _caption;
			}
		}        
        
		/// <summary>
		/// At least one name is needed, since the code then indexes column 0 and, for two or more,
		/// column 1. One column gets the width less 4. Otherwise, with a list 246 wide, column 0
		/// gets (int)(242*0.3)-4 = 68 and column 1 gets (int)(242*0.7)-4 = 165; further columns
		/// keep the even share.
		/// </summary>
		public void SetColum(string[] columNames)
		{
			listView1.Columns.Clear();
			foreach(string col in columNames)
			{
				listView1.Columns.Add(col, (listView1.Width - 4)/columNames.Length, HorizontalAlignment.Left);
			}
			
			if(1 == listView1.Columns.Count)
				listView1.Columns[0].Width = listView1.Width -4;
			else
			{
				listView1.Columns[0].Width = (int)((listView1.Width - 4)*0.3)-4;
				listView1.Columns[1].Width = (int)((listView1.Width - 4)*0.7)-4;
			}
		}
      
		public object DataSource
		{
			get
			{
				return GridExplorer.DataSource;
			}
			set
			{
				// Each assignment also resets the grid's editing and selection options.
				GridExplorer.DataSource =  value;

				/* Grid Properties */
				GridExplorer.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
				GridExplorer.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
				GridExplorer.DisplayLayout.Override.CellMultiLine = DefaultableBoolean.False;
				GridExplorer.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
				GridExplorer.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			}
		}

		public string DataMember
		{
			get
			{
				return GridExplorer.DataMember;
			}
			set
			{
				GridExplorer.DataMember = value;
			}
		}      
		
		/// <summary>
		/// Reads come from the editor, and writes go to the base text and then to the editor.
		/// </summary>
		public override string Text
		{
			get
			{
				return ultraTextBox.Text;
			}
			set
			{
				base.Text = value;
				ultraTextBox.Text = base.Text;
			}
		}

		public void Reset()
		{
			listView1.Items.Clear();
			SelectedRecords = string.Empty;
			ultraTextBox.Text = string.Format("{0} {1}", GetLocalizedString("SelectWord"), _caption);
		}    
	
		public ListView Control
		{
			get
			{
				return listView1;
			}
		}

		#endregion	
	
		private void OnItemChecked(object sender,System.EventArgs e)
		{
			if(null != ItemChecked)
				ItemChecked(sender, e);
		}

		public event ItemCheckedHandler ItemChecked;
		/// <summary>
		/// Appends to SelectedRecords as it stands; ComboGridControl_ItemChecked sets it to ","
		/// first. An empty list shows the None word. All checked shows the All word but still
		/// records every tag. Some checked lists each item's text, or for multi-column items the
		/// first non-blank of columns 0 and 1. None checked leaves the text empty, which then
		/// becomes the select prompt.
		/// </summary>
		public void CalculateCaption()
		{
			ultraTextBox.Text = "";
			if(listView1.Items.Count == 0)
			{
				ultraTextBox.Text = GetLocalizedString("NoneWord"); 
			}
			else if(listView1.CheckedItems.Count != listView1.Items.Count)
			{
				foreach(ListViewItem item in listView1.CheckedItems)
				{
					if(1 == item.SubItems.Count)
						ultraTextBox.Text += item.Text +", ";
					else
						ultraTextBox.Text += (item.SubItems[0].Text.Trim() != string.Empty? item.SubItems[0].Text.Trim(): item.SubItems[1].Text.Trim()) + ", ";
					
					SelectedRecords += item.Tag + ",";
				}
			}
			else
			{
				foreach(ListViewItem item in listView1.CheckedItems)
				{
					SelectedRecords += item.Tag + ",";
				}

				ultraTextBox.Text = GetLocalizedString("AllWord");
				
			}

			if(string.Empty == ultraTextBox.Text) 
			{
				ultraTextBox.Text =  string.Format("{0} {1}", GetLocalizedString("SelectWord"), _caption);
			}

			// Removes the separator left after the last listed item.
			if(ultraTextBox.Text.EndsWith(", "))
			{
				ultraTextBox.Text = ultraTextBox.Text.Substring(0, ultraTextBox.Text.Length -2);
			}
		}

		/// <summary>
		/// Clears any error, resets SelectedRecords to "," and then rebuilds the summary. The
		/// explicit timer1 stop matters because the unchecks above and in SelectAll and UnSelectAll
		/// raise ItemCheck again.
		/// </summary>
		private void ComboGridControl_ItemChecked(object sender, System.EventArgs e)
		{
			errorProvider1.SetError(this, string.Empty);
			ultraTextBox.Text = "";
			SelectedRecords = ",";
			if(MaxCheckedItems > 0)
			{
				if(listView1.CheckedItems.Count > MaxCheckedItems)
				{
					MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.OneSelectionOnlyMessage), MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.CaptionMessage));
					ArrayList checkeditems = new ArrayList();
					checkeditems.AddRange(listView1.CheckedItems);
					foreach(ListViewItem checkeditem in checkeditems)
					{
						// Works on a copy because unchecking changes CheckedItems. Items past the
						// limit in CheckedItems order are unchecked. Each uncheck raises
						// ItemCheck, which re-arms timer1; it is stopped again below.
						if(checkeditems.IndexOf(checkeditem) >= MaxCheckedItems)
						{
							checkeditem.Checked = false;
						}
					}
				}
			}

			timer1.Enabled = false;
			CalculateCaption();				
			string captionTemp = string.Empty;
			int index = 0;
			// If the text is too wide, keeps the longest comma-ended prefix whose width plus "
			// ..." stays under the editor width less 40. For "A, B, C" where only "A, B ..." fits,
			// the result is "A, B, ...". If no prefix fits, or the text has no comma (such as the
			// All word), only " ..." remains.
			if(TextWidth() > ultraTextBox.Width)
			{
                for(int i=0; i< listView1.CheckedItems.Count;i++)
                {
					index = ultraTextBox.Text.IndexOf(",",index+1);
					if(index == -1) break;
					if((ultraTextBox.Width-40) <= TextWidth(string.Format("{0} {1}", ultraTextBox.Text.Substring(0,index), "...") ) )
						break;
					captionTemp  = ultraTextBox.Text.Substring(0,index) + ",";
				}
				ultraTextBox.Text = captionTemp + " ..." ;
			}
		}
		/// <summary>
		/// Width in pixels of the editor's current text in its font, measured on the editor's own
		/// Graphics.
		/// </summary>
		private int TextWidth()
		{	
			Graphics g = ultraTextBox.CreateGraphics();
			StringFormat format = new StringFormat();		
			format.Alignment = StringAlignment.Near;	
			format.LineAlignment = StringAlignment.Near;
			SizeF size = g.MeasureString(ultraTextBox.Text,
				ultraTextBox.Font,
			new SizeF(0.0F, 0.0F), format);
			format.Dispose();
			g.Dispose();
			return (int)size.Width;		
			
		}

		/// <summary>
		/// Same measurement for an arbitrary string.
		/// </summary>
		private int TextWidth(string text)
		{	
			Graphics g = ultraTextBox.CreateGraphics();
			StringFormat format = new StringFormat();		
			format.Alignment = StringAlignment.Near;	
			format.LineAlignment = StringAlignment.Near;
			SizeF size = g.MeasureString(text,
				ultraTextBox.Font,
				new SizeF(0.0F, 0.0F), format);
			format.Dispose();
			g.Dispose();
			return (int)size.Width;		
			
		}

		#region Public Method
		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			SelectAll();
		}

		private void btnUnSelectAll_Click(object sender, System.EventArgs e)
		{
			UnSelectAll();
		}

		private void ultraTextBox_BeforeEditorButtonDropDown(object sender, Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventArgs e)
		{
			SetSize();
		}

		/// <summary>
		/// Runs before the dropdown opens. It gives the panel 17 pixels per item plus 31 for margin
		/// and toolbar, capped at 201. Ten items give 201 with no scrolling; eleven would give 218,
		/// so the panel is capped and the list scrolls.
		/// </summary>
		public void SetSize()
		{
			listView1.Width = ultraTextBox.Width;
			panel1.Height = (listView1.Items.Count*17)+ 5 +26;
			if( panel1.Height > 201) 
			{
				listView1.Scrollable = true;
				panel1.Height = 201;
			}
			else listView1.Scrollable = false;
		}

		public string SelectedRecords
		{
			get
			{
				return _records;
			}
			set
			{
				_records = value;
			}
		}

		/// <summary>
		/// One item per plan across all groups. The Tag holds the ServicePlan object, so
		/// SelectedRecords holds each plan's ToString text.
		/// </summary>
		public void FillItems(ServicePlanGroup[] groups)
		{
			listView1.Items.Clear();
			foreach(ServicePlanGroup group in groups)
			{
				foreach(ServicePlan sp in group.GroupServicePlans.ServicePlans)
				{
					ListViewItem item = new ListViewItem(new string[]{sp.ServicePlanName});
					item.Tag = sp;
					listView1.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// With a limit, checks items by display index and stops at the first index equal to or
		/// past the limit. The list sorts ascending, so the first items in sorted order win.
		/// </summary>
		public void SelectAll()
		{
            foreach(ListViewItem item in listView1.Items)
			{
				if(MaxCheckedItems == 0)
				{
					item.Checked = true;
				}
				else
				{
					if(item.Index >= MaxCheckedItems) 
						break;
					else 
						item.Checked = true;
				}
			}
			ComboGridControl_ItemChecked(this, new EventArgs());
			OnItemChecked(this,new EventArgs());
		}

		public void UnSelectAll()
		{
			foreach(object item in listView1.CheckedItems)
			{
				((ListViewItem)item).Checked = false;
			}
			ComboGridControl_ItemChecked(this, new EventArgs());
			OnItemChecked(this,new EventArgs());
		}

		private void ultraTextBox_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			switch(e.Button.Key)
			{
				case "All":
					SelectAll();
					break;
				case "None":
					UnSelectAll();
					break;
			}
		}
		
		public int MaxCheckedItems
		{
			get{return _maxCheckedItems;}
			set{_maxCheckedItems = value;}
		}

		/// <summary>
		/// With nothing checked, shows the editor text as an error on the control and returns
		/// false.
		/// </summary>
		public bool IsItemsChecked()
		{
			if(listView1.CheckedItems.Count == 0)
			{
				errorProvider1.SetError(this, ultraTextBox.Text);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Both properties address the "All" editor button, which the designer hides.
		/// </summary>
		public bool AllButtonEnable
		{
			get
			{
				return ultraTextBox.ButtonsRight["All"].Enabled;	
			}
			set
			{
				ultraTextBox.ButtonsRight["All"].Enabled = value;
			}
		}

		public bool AllButtonVisible
		{
			get
			{
				return ultraTextBox.ButtonsRight["All"].Visible;	
			}
			set
			{
				ultraTextBox.ButtonsRight["All"].Visible = value;
			}
		}

		public override string ToString()
		{
			return Caption.ToString();
		}

		public void SetErrorProvider(string message)
		{
			errorProvider1.SetError(this, message);
		}

		private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			switch((string)e.Button.Tag)
			{
				case "Select":
					SelectAll();
					break;
				case "UnSelect":
					UnSelectAll();
					break;
			}
		}

		#endregion

		/// <summary>
		/// Moving onto a new item starts timer2. Removing the handler before adding it keeps a
		/// single Tick subscription. Leaving all items clears the tooltip and stops the timer.
		/// </summary>
		private void listView1_MouseMove(object sender, MouseEventArgs e)
		{
			if(false == ShowToolTip) return;

			ListViewItem item = listView1.GetItemAt(e.X, e.Y);
			if(item == null)
			{
				this.ToolTipManager.ToolTipText = string.Empty;
				this.timer2.Enabled = false;
			}
			else if (item!=_lastItem)
			{
				this.timer2.Tick -= new EventHandler(timer2_Tick);
				this.timer2.Tick += new EventHandler(timer2_Tick);
				this.timer2.Enabled = true;
			}
			_lastItem = item;
		}

		/// <summary>
		/// Fires once per hover: it shows the text of one-column items, or two columns joined by
		/// four spaces, then stops and unhooks itself.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
		{
			if(1 == _lastItem.SubItems.Count)
			{
				this.ToolTipManager.ToolTipText = _lastItem.Text;
				this.ToolTipManager.Show();
			}
			else if(2 == _lastItem.SubItems.Count)
			{
				this.ToolTipManager.ToolTipText = string.Format("{0}    {1}",_lastItem.SubItems[0].Text, _lastItem.SubItems[1].Text);
				this.ToolTipManager.BorderStyle = ToolTipBorderStyle.Solid;
				this.ToolTipManager.DisplayShadow = true;
				this.ToolTipManager.Show();
			}
			this.timer2.Enabled = false;
			this.timer2.Tick -= new EventHandler(timer2_Tick);
		}
		public bool ShowToolTip
		{
			get
			{
				return _showToolTip;
			}
			set
			{
				_showToolTip = value;
			}
		}


		/// <summary>
		/// Forces creation of the control and its list view; any failure is shown in a message box.
		/// </summary>
		public void InitToolTip()
		{
			try	
			{	
				base.CreateControl();
				if(!this.listView1.IsHandleCreated)   
					this.listView1.CreateControl();
			}
			catch(Exception e)
			{
				// Failures are shown rather than thrown, with the error as text and the control
				// name as title.
				MessageBox.Show(e.Message, this.Name);
			}
		}

		private void listView1_HandleCreated(object sender, EventArgs e)
		{
			// Posted with BeginInvoke so that creation runs after the current handle-creation
			// message is done.
			this.BeginInvoke(new ThreadStart(InitToolTip));
		}

		/// <summary>
		/// Enables or disables the first toolbar button, which the designer tags "Select".
		/// </summary>
		public bool EnabledSelectAllButton
		{
			get
			{
				return this.toolBar1.Buttons[0].Enabled;
			}
			set
			{
				this.toolBar1.Buttons[0].Enabled = value;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Panel1, which holds the list and the toolbar, is the dropdown content of the editor's
		/// "SelectButton" button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComboGridControl));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButtonAll = new Infragistics.Win.UltraWinEditors.EditorButton("All");
			Infragistics.Win.UltraWinEditors.EditorButton editorButtonNone = new Infragistics.Win.UltraWinEditors.EditorButton("None");
			Infragistics.Win.UltraWinEditors.DropDownEditorButton editorButtonSelectButton = new Infragistics.Win.UltraWinEditors.DropDownEditorButton("SelectButton");
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.listView1 = new System.Windows.Forms.ListView();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.btnUnSelectAll = new System.Windows.Forms.Button();
			this.ultraTextBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblCaption = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.listView1);
			this.panel1.Location = new System.Drawing.Point(107, 44);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(246, 220);
			this.panel1.TabIndex = 29;
			this.panel1.Visible = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.toolBar1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 192);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(244, 26);
			this.panel2.TabIndex = 29;
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.AutoSize = false;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						 this.toolBarButton1,
																						 this.toolBarButton2});
			this.toolBar1.ButtonSize = new System.Drawing.Size(107, 22);
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(244, 28);
			this.toolBar1.TabIndex = 0;
			this.toolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.ImageIndex = 3;
			this.toolBarButton1.Name = "toolBarButton1";
			this.toolBarButton1.Tag = "Select";
			this.toolBarButton1.Text = "    Select All";
			this.toolBarButton1.ToolTipText = "Select All";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.ImageIndex = 4;
			this.toolBarButton2.Name = "toolBarButton2";
			this.toolBarButton2.Tag = "UnSelect";
			this.toolBarButton2.Text = "  Un Select All";
			this.toolBarButton2.ToolTipText = "Un Select All";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			// 
			// listView1
			// 
			this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView1.CheckBoxes = true;
			this.listView1.FullRowSelect = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(293, 192);
			this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView1.TabIndex = 28;
			this.listView1.TabStop = false;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listView1_ItemCheck);
			this.listView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseMove);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectAll.Image")));
			this.btnSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectAll.Location = new System.Drawing.Point(44, 324);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(112, 36);
			this.btnSelectAll.TabIndex = 29;
			this.btnSelectAll.TabStop = false;
			this.btnSelectAll.Text = "Select All";
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// btnUnSelectAll
			// 
			this.btnUnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnUnSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("btnUnSelectAll.Image")));
			this.btnUnSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUnSelectAll.Location = new System.Drawing.Point(92, 416);
			this.btnUnSelectAll.Name = "btnUnSelectAll";
			this.btnUnSelectAll.Size = new System.Drawing.Size(104, 36);
			this.btnUnSelectAll.TabIndex = 29;
			this.btnUnSelectAll.TabStop = false;
			this.btnUnSelectAll.Text = "UnSelect All";
			this.btnUnSelectAll.Click += new System.EventHandler(this.btnUnSelectAll_Click);
			// 
			// ultraTextBox
			// 
			this.ultraTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			this.ultraTextBox.Appearance = appearance1;
			editorButtonAll.Key = "All";
			editorButtonAll.Text = "";
			editorButtonAll.Visible = false;
			editorButtonNone.Key = "None";
			editorButtonNone.Text = "";
			editorButtonNone.Visible = false;
			editorButtonSelectButton.Control = this.panel1;
			editorButtonSelectButton.Key = "SelectButton";
			editorButtonSelectButton.Text = "";
			this.ultraTextBox.ButtonsRight.Add(editorButtonAll);
			this.ultraTextBox.ButtonsRight.Add(editorButtonNone);
			this.ultraTextBox.ButtonsRight.Add(editorButtonSelectButton);
			this.ultraTextBox.Location = new System.Drawing.Point(107, 0);
			this.ultraTextBox.Name = "ultraTextBox";
			this.ultraTextBox.ReadOnly = true;
			this.ultraTextBox.Size = new System.Drawing.Size(246, 21);
			this.ultraTextBox.TabIndex = 0;
			this.ultraTextBox.BeforeEditorButtonDropDown += new Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventHandler(this.ultraTextBox_BeforeEditorButtonDropDown);
			this.ultraTextBox.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextBox_EditorButtonClick);
			// 
			// lblCaption
			// 
			this.lblCaption.Location = new System.Drawing.Point(3, 4);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(98, 14);
			this.lblCaption.TabIndex = 26;
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.btnUnSelectAll);
			this.Name = "ComboGridControl";
			this.Size = new System.Drawing.Size(356, 552);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
