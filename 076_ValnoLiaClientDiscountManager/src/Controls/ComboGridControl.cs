/*
 * Implements a read-only text editor whose drop-down is a panel holding a check-box list view, and
 * sums up the checked rows in the editor text and in SelectedRecords. Rows come from SetData, one
 * per table row, or from FillItems, one per service plan. A check starts timer1, and when it fires
 * ComboGridControl_ItemChecked applies MaxCheckedItems, rebuilds the text through
 * CalculateCaption, shortens it to fit, and then raises ItemChecked. SelectAll and UnSelectAll,
 * reached from the toolbar, the editor buttons or the plain buttons, run the same steps at once.
 * Separately, timer2 delays hover tooltips over rows.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service.Facade.Interfaces;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using ValnoLia.Localization;

namespace ValnoLia.Client.DiscountManager.Controls
{
	/// <summary>
	/// Raised by OnItemChecked only after the text and SelectedRecords have been recomputed.
	/// </summary>
	public delegate void ItemCheckedHandler(object sender, EventArgs e);

	public partial class ComboGridControl : LocalizationUserControlBase
	{
		private string _caption = null;
		private UltraGrid _gridExplorer;
		/// <summary>
		/// Moment the pending check should be handled, set half a second after each ItemCheck.
		/// </summary>
		DateTime time;
		/// <summary>
		/// Set once timer1 has handled the pending check and cleared again by each new ItemCheck.
		/// </summary>
		bool MessageShowed = false;
		TimeSpan leave = new TimeSpan(0);

		/// <summary>
		/// Zero means no limit on how many rows may be checked.
		/// </summary>
		int _maxCheckedItems = 0;
		/// <summary>
		/// Row under the mouse at the last MouseMove, read later by timer2_Tick.
		/// </summary>
		private System.Windows.Forms.ListViewItem _lastItem = null;
		private bool _showToolTip = false;
		/// <summary>
		/// Comma-separated Tag values of the checked rows, for example ",3,7,".
		/// </summary>
		private string _records = string.Empty;

		public event ItemCheckedHandler ItemChecked;

		#region Contructor
		public ComboGridControl()
		{
			InitializeComponent();

			// Shares the toolbar width equally between its buttons, e.g. 198 px over 2 buttons
			// gives 99 px each; the count check avoids dividing by zero.
			if(toolBar1.Buttons.Count != 0)
				toolBar1.ButtonSize = new System.Drawing.Size(toolBar1.Width/toolBar1.Buttons.Count, toolBar1.ButtonSize.Height);

			listView1.HandleCreated += new EventHandler(listView1_HandleCreated);
		}
		#endregion


		#region Dispose Method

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
		#endregion


		#region Properties

		/// <summary>
		/// Creates a tooltip bound to listView1 the first time it is read while the field is still
		/// null.
		/// </summary>
		Infragistics.Win.ToolTip ToolTipManager
		{

			get
			{
				if( ultraToolTipManager1 == null )
				{
					ultraToolTipManager1 = new Infragistics.Win.ToolTip(this.listView1);
				}

				return ultraToolTipManager1;
			}
		}

		/// <summary>
		/// Grid that only backs DataSource and DataMember; the second null check inside the lock
		/// makes sure only one instance is created.
		/// </summary>
		Infragistics.Win.UltraWinGrid.UltraGrid GridExplorer
		{
			get
			{
				if( _gridExplorer == null )
				{
					lock(this)
					{
						if( _gridExplorer == null )
						{
							_gridExplorer = new Infragistics.Win.UltraWinGrid.UltraGrid();
						}
					}
				}

				return _gridExplorer;
			}
		}

		/// <summary>
		/// Replaces all rows with one per row of the first table, showing columnName and keeping
		/// columnID in Tag; null data leaves the current rows untouched.
		/// </summary>
		public void SetData(string columnID, string columnName, UTCDataSetResponse data)
		{
			if(data == null) return;

			listView1.Items.Clear();
			foreach(System.Data.DataRow dr in data.Tables[0].Rows)
			{
				ListViewItem li = new System.Windows.Forms.ListViewItem(new string[] { dr[columnName].ToString() } );
				li.Tag = dr[columnID];
				listView1.Items.Add(li);
			}
		}

        /// <summary>
        /// Same as the overload above, but the text joins name and fee, e.g. "Basic (29.99)".
        /// </summary>
        public void SetData(string columnID, string columnName, string columnMonthlyFee, UTCDataSetResponse data)
        {
            if (data == null) return;

            listView1.Items.Clear();
            foreach (System.Data.DataRow dr in data.Tables[0].Rows)
            {
                ListViewItem li = new System.Windows.Forms.ListViewItem(new string[] { string.Format("{0} ({1})", dr[columnName], dr[columnMonthlyFee]) });
                li.Tag = dr[columnID];
                listView1.Items.Add(li);
            }
        }

		/// <summary>
		/// ItemCheck is raised before the check state changes, so the work is put off to timer1, by
		/// which time CheckedItems holds the new state.
		/// </summary>
		private void listView1_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			MessageShowed = false;
			time = DateTime.Now.AddSeconds(0.5);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Runs every 500 ms; on a qualifying tick it stops itself, recomputes, and only then
		/// notifies subscribers.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			leave = DateTime.Now - time;
			// Seconds is the whole-second part of the gap, so a gap under one second early passes,
			// and so does a late one. MessageShowed stops a second run before the next check.
			if(leave.Seconds >= 0 && !MessageShowed)
			{
				MessageShowed = true;
				timer1.Enabled = false;
				ComboGridControl_ItemChecked(this, new EventArgs());
				this.OnItemChecked(this, new EventArgs());
			}
		}

		/// <summary>
		/// Setting the caption also resets the editor to "Select X" and the label to "X:".
		/// </summary>
		public String Caption
		{
			get
			{
				if( _caption == null ) 
					_caption = string.Empty;

				return _caption;
			}
			set 
			{
				_caption = value;
				ultraTextBox.Text = "Select " + _caption;
				lblCaption.Text = _caption + ":";
			}
		}

		/// <summary>
		/// One column takes the width minus 18; with two or more, the first two get 30% and 70%
		/// minus 18 each, e.g. width 198 gives 36 and 108.
		/// </summary>
		public void SetColum(string[] columNames)
		{
			listView1.Columns.Clear();
			foreach(string column in columNames)
			{
				listView1.Columns.Add(column, (listView1.Width - 18)/columNames.Length, HorizontalAlignment.Left);
			}

			if(1 == listView1.Columns.Count)
			{
				listView1.Columns[0].Width = listView1.Width - 18;
			}
			else
			{
				listView1.Columns[0].Width = ((int)((listView1.Width - 18)*0.3)) - 18;
				listView1.Columns[1].Width = ((int)((listView1.Width - 18)*0.7)) - 18;
			}
		}

		/// <summary>
		/// The setter also sets the grid to extended row selection with no cell selection and no
		/// deletes.
		/// </summary>
		public object DataSource
		{
			get{return this.GridExplorer.DataSource;}
			set
			{
				this.GridExplorer.DataSource = value;

				this.GridExplorer.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
				this.GridExplorer.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
				this.GridExplorer.DisplayLayout.Override.CellMultiLine = DefaultableBoolean.False;
				this.GridExplorer.DisplayLayout.Override.SelectTypeCell = SelectType.None;
				this.GridExplorer.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
			}
		}

		public string DataMember
		{
			get{return this.GridExplorer.DataMember;}
			set{this.GridExplorer.DataMember = value;}
		}

		/// <summary>
		/// Goes through base.Text so the control's own Text and the editor text stay the same.
		/// </summary>
		public override string Text
		{
			get{return this.ultraTextBox.Text;}
			set
			{
				base.Text = value;
				this.ultraTextBox.Text = base.Text;
			}
		}

		public void Reset()
		{
			listView1.Items.Clear();
			this.SelectedRecords = string.Empty;
			ultraTextBox.Text = "Select " + _caption;
		}

		public System.Windows.Forms.ListView Control
		{
			get
			{
				return listView1;
			} 
		}
		#endregion

		#region Method

		/// <summary>
		/// Copies the event to a local first so a handler removed between the null check and the
		/// call does not leave a null delegate.
		/// </summary>
		void OnItemChecked(Object sender, EventArgs e)
		{
			ItemCheckedHandler itemChecked = ItemChecked;

			if(itemChecked != null)
				itemChecked(sender, e);
		}

		/// <summary>
		/// Appends to SelectedRecords instead of resetting it, since ComboGridControl_ItemChecked
		/// seeds it with ",". Example: A (Tag 3) and B (Tag 7) checked out of three rows gives "A,
		/// B, ", trimmed to "A, B", and ",3,7,". When every row is checked the text becomes "&lt;
		/// All X &gt;"; when none are, it falls back to "Select X". A row with sub-items shows its
		/// first non-blank sub-item, otherwise the second.
		/// </summary>
		public void CalculateCaption()
		{
			// Get the checked items.
			ultraTextBox.Text = string.Empty;

			if(listView1.Items.Count == 0)
			{
				this.ultraTextBox.Text = "None";
				return;
			}

			if( listView1.CheckedItems.Count != listView1.Items.Count )
			{
				foreach(ListViewItem item in listView1.CheckedItems)
				{
					if(1 == item.SubItems.Count)
						ultraTextBox.Text += item.Text + ", ";
					else
				        ultraTextBox.Text += (item.SubItems[0].Text.Trim() != string.Empty? item.SubItems[0].Text.Trim(): item.SubItems[1].Text.Trim()) + ", ";
					SelectedRecords += item.Tag?.ToString() + ",";
				}
			}
			else
			{
				foreach(ListViewItem item in listView1.CheckedItems)
				{
					SelectedRecords += item.Tag?.ToString() + ",";
				}
				ultraTextBox.Text = string.Format("< All {0} >", this._caption);
			}

			if(string.Empty == this.ultraTextBox.Text) 
				ultraTextBox.Text = "Select " + _caption;

			if(this.ultraTextBox.Text.EndsWith(", "))
				this.ultraTextBox.Text = this.ultraTextBox.Text.Substring(0, this.ultraTextBox.Text.Length - 2);
		}

		/// <summary>
		/// Clears any error and seeds SelectedRecords before rebuilding them.
		/// </summary>
		private void ComboGridControl_ItemChecked(object sender, EventArgs e)
		{
			errorProvider1.SetError(this, string.Empty);
			this.ultraTextBox.Text = string.Empty;
			SelectedRecords = ",";

			// Keeps the first MaxCheckedItems entries of CheckedItems and unchecks the rest, e.g.
			// max 2 with 4 checked unchecks the last two.
			if(MaxCheckedItems > 0 && listView1.CheckedItems.Count > MaxCheckedItems)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.MAXIMUM_CHECKED_ITEMS), ResManager.GetString(ResourceMessage.MESSAGE));
				ArrayList al = new ArrayList();
				al.AddRange(listView1.CheckedItems);
				foreach(ListViewItem item in al)
				{
					if(al.IndexOf(item) >= MaxCheckedItems)
						item.Checked = false;
				}
			}

			// The unchecks above, and those made by SelectAll, raise ItemCheck and turn timer1 on
			// again; turning it off here stops a second pass.
			timer1.Enabled = false;
			this.CalculateCaption();
			string sTemp = string.Empty;
			int index = 0;
			// When the text is too wide, it walks the comma positions and keeps the longest prefix
			// ending in a comma whose "prefix ..." is narrower than the editor minus 40 px, e.g.
			// "A, B, C" becomes "A, ...". If no such prefix fits, only " ..." remains.
			if(TextWidth() > ultraTextBox.Width)
			{
				for(int i=0; i<listView1.CheckedItems.Count; i++)
				{
					index = ultraTextBox.Text.IndexOf(",", index + 1);
					if(-1 == index || ultraTextBox.Width - 40 <= this.TextWidth(string.Format("{0} {1}" , this.ultraTextBox.Text.Substring(0, index), "...")))
						break;
					sTemp = this.ultraTextBox.Text.Substring(0, index) + ",";
				}

				this.ultraTextBox.Text = sTemp + " ...";
			}
		}

		/// <summary>
		/// 获取当前文本框中显示的文本长度。
		/// </summary>
		private int TextWidth()
		{
			// Measures with a Graphics from the editor and its font, then drops the fraction to
			// whole pixels.
			Graphics _Graphics = this.ultraTextBox.CreateGraphics();  
			StringFormat _StringFormat = new StringFormat();  
			_StringFormat.Alignment = StringAlignment.Near;//水平近点  
			_StringFormat.LineAlignment = StringAlignment.Near;//垂直近点     
			SizeF _SizeF = _Graphics.MeasureString(this.ultraTextBox.Text, this.ultraTextBox.Font, new SizeF(0, 0), _StringFormat);
			_StringFormat.Dispose();
			_Graphics.Dispose();

			return (int)_SizeF.Width;
		}

		private int TextWidth(string text)
		{
			// Measures an arbitrary string, used to test shortened versions of the text.
			Graphics _Graphics = this.ultraTextBox.CreateGraphics();
			StringFormat _StringFormat = new StringFormat();
			_StringFormat.Alignment = StringAlignment.Near;//水平近点  
			_StringFormat.LineAlignment = StringAlignment.Near;//垂直近点     
			SizeF _SizeF = _Graphics.MeasureString(text, this.ultraTextBox.Font, new SizeF(0, 0), _StringFormat);
			_StringFormat.Dispose();
			_Graphics.Dispose();

			return (int)_SizeF.Width;
		}

		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			this.SelectAll();
		}

		private void btnUnSelectAll_Click(object sender, System.EventArgs e)
		{
			this.UnSelectAll();
		}

		private void ultraTextBox_BeforeEditorButtonDropDown(object sender, BeforeEditorButtonDropDownEventArgs e)
		{
			this.SetSize();
		}

		/// <summary>
		/// Height is 17 px per row plus 5, plus 26 for the toolbar strip, capped at 201 with
		/// scrolling, e.g. 5 rows give 116 and no scroll, while 12 rows give 235, which is capped
		/// to 201.
		/// </summary>
		public void SetSize()
		{
			listView1.Width = this.ultraTextBox.Width;
			panel1.Height = (listView1.Items.Count * 17 + 5) + 26;
			if(panel1.Height > 201)
			{
				listView1.Scrollable = true;
				panel1.Height = 201;
			}
			else
			{
				listView1.Scrollable = false;
			}

		}

		/// <summary>
		/// Only holds the value; it is rebuilt on each ItemChecked pass.
		/// </summary>
		public string SelectedRecords
		{
			get{return _records;}
			set{_records = value;}
		}


		/// <summary>
		/// Populates the combo with ServicePlans
		/// </summary>
		public void FillItems(MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanGroup[] groups)
		{
			// Tag holds the ServicePlan object itself, so SelectedRecords receives its ToString
			// rather than an id.
			listView1.Items.Clear();
			foreach(MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanGroup group in groups)
			{
				foreach(MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlan serviceplan in group.GroupServicePlans.ServicePlans)
				{
					ListViewItem item = new System.Windows.Forms.ListViewItem(new string[]{serviceplan.ServicePlanName});
					item.Tag = serviceplan;
					listView1.Items.Add(item);
				}
			}
		}

		public void SelectAll()
		{
			// With a limit, it checks rows in their current sorted order and stops at the first
			// Index at or above the limit.
			foreach(ListViewItem item in listView1.Items)
			{
				if(this.MaxCheckedItems == 0)
				{
					item.Checked = true;
				}
				else
				{
					if(item.Index >= this.MaxCheckedItems) break;
					item.Checked = true;
				}
			}

			// Recomputes right away and notifies, instead of waiting for timer1.
			this.ComboGridControl_ItemChecked(this, new EventArgs());
			this.OnItemChecked(this, new EventArgs());
		}

		public void UnSelectAll()
		{
			// Clears each checked row, then runs the same recompute and notification as SelectAll.
			foreach(ListViewItem item in listView1.CheckedItems)
			{
				item.Checked = false;
			}

			this.ComboGridControl_ItemChecked(this, new EventArgs());
			this.OnItemChecked(this, new EventArgs());
		}

		private void ultraTextBox_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			// Keys match the "All" and "None" editor buttons; both are hidden at first, and
			// AllButtonVisible can show "All".
			switch(e.Button.Key)
			{
				case "All":
					this.SelectAll();
					break;
				case "None":
					this.UnSelectAll();
					break;
			}
		}

		public int MaxCheckedItems
		{
			get{return this._maxCheckedItems;}
			set{this._maxCheckedItems = value;}
		}

		/// <summary>
		/// Checked whether there is any item cheked?
		/// </summary>
		/// <returns>
		/// If true is return, there is any item is cheked. else is return false
		/// </returns>
		public bool IsItemsChecked()
		{
			// With nothing checked, shows the error icon using the current editor text as the
			// message; the next ItemChecked pass clears it.
			if(listView1.CheckedItems.Count == 0)
			{
				errorProvider1.SetError(this, ultraTextBox.Text);
				return false;
			}
			return true;
		}
		
		public bool AllButtonEnable
		{
			// Looks up the editor button by its "All" key.
			get{return this.ultraTextBox.ButtonsRight["All"].Enabled;}
			set{this.ultraTextBox.ButtonsRight["All"].Enabled = value;}
		}

		public bool AllButtonVisible
		{
			get{return this.ultraTextBox.ButtonsRight["All"].Visible;}
			set{this.ultraTextBox.ButtonsRight["All"].Visible = value;}
		}

		/// <summary>
		/// Returns the caption, which is empty when never set.
		/// </summary>
		public override string ToString()
		{
			return Caption.ToString();
		}

		/// <summary>
		/// An empty message clears the error icon.
		/// </summary>
		public void SetErrorProvider(string message)
		{
			errorProvider1.SetError(this,message);
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Matches the Tag values "Select" and "UnSelect" given to the toolbar buttons.
			switch((string)e.Button.Tag)
			{
				case "Select":
					this.SelectAll();
					break;
				case "UnSelect":
					this.UnSelectAll();
					break;
			}
		}

        /// <summary>
        /// Does nothing unless ShowToolTip is on. Moving off every row clears the tooltip text and
        /// stops timer2.
        /// </summary>
        private void listView1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!ShowToolTip) return;

            ListViewItem item = listView1.GetItemAt(e.X, e.Y);
            if (item == null)
            {
                ToolTipManager.ToolTipText = string.Empty;
                this.timer2.Enabled = false;
            }
            else if (item != _lastItem)
            {
                // Removing before adding leaves exactly one Tick handler, since timer2_Tick
                // removes itself after each firing.
                this.timer2.Tick -= new EventHandler(timer2_Tick);
                this.timer2.Tick += new EventHandler(timer2_Tick);
                this.timer2.Enabled = true;
            }
            _lastItem = item;
        }

        /// <summary>
        /// One sub-item shows the row text; two show both joined by four spaces, with a solid
        /// border and shadow; any other count shows nothing.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (1 == _lastItem.SubItems.Count)
            {
                ToolTipManager.ToolTipText = _lastItem.Text;
                ToolTipManager.Show();
            }
            else if (2 == _lastItem.SubItems.Count)
            {
                ToolTipManager.ToolTipText = string.Format("{0}    {1}", _lastItem.SubItems[0].Text, _lastItem.SubItems[1].Text);
                ToolTipManager.BorderStyle = ToolTipBorderStyle.Solid;
                ToolTipManager.DisplayShadow = true;
                ToolTipManager.Show();
            }

            // Stops and detaches itself so the tooltip shows once per new row.
            this.timer2.Enabled = false;
            this.timer2.Tick -= new EventHandler(timer2_Tick);
        }

		/// <summary>
		/// Off by default, so hover tooltips stay disabled until set.
		/// </summary>
		public bool ShowToolTip
        {
            get { return _showToolTip; }
            set { _showToolTip = value; }
        }

        /// <summary>
        /// Forces window handles to exist for the control and the list view; any exception is shown
        /// in a message box titled with the control's name.
        /// </summary>
        public void InitToolTip()
        {
            try
            {
                this.CreateControl();

                if (!listView1.IsHandleCreated)
                {
                    listView1.CreateControl();
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Name);
            }
        }

        void listView1_HandleCreated(object sender, EventArgs e)
        {
            // BeginInvoke queues InitToolTip to run after the handle-creation event has finished,
            // instead of inside it.
            this.BeginInvoke(new System.Threading.ThreadStart(InitToolTip));

        }

        public bool EnabledSelectAllButton
        {
            get 
            {
                // Button 0 is the "Select All" toolbar button.
                return toolBar1.Buttons[0].Enabled;
            }
            set 
            {
                toolBar1.Buttons[0].Enabled = value;
            }
        }
		#endregion
	}
}
