/*
 * A Windows Forms user control that shows a read-only text editor whose drop-down button opens a
 * panel holding a checkbox list view and Select All / Un Select All toolbar buttons. Callers fill
 * the list through SetData, SetColum or FillItems. Check changes start the 500 ms timer1; when it
 * fires, the control enforces MaxCheckedItems, rebuilds the summary text and the comma-delimited
 * SelectedRecords string, shortens the text to fit the editor, and then raises ItemChecked. A
 * second timer drives hover tooltips for list items. The save methods send the checked item texts
 * to a service as XML to look up category IDs, then send those IDs back in a second XML update
 * call.
 */
using System;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Service.Facade.Interfaces;
using System.Data;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	/// <summary>
	/// Selection state lives only in the list view's check boxes; the editor text and
	/// SelectedRecords are copies derived from it and are rebuilt by CalculateCaption.
	/// </summary>
	public class multipleComboControl : ValnoLia.Localization.LocalizationUserControlBase
    {
        /// <summary>
        /// Read-only summary box; its right side holds the "All" and "None" buttons, hidden at
        /// start, and the "SelectButton" drop-down that shows panel1.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextBox;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ListView listView1;
        /// <summary>
        /// Fires every 500 ms while enabled and is switched on by each item check, so check changes
        /// are processed after the list view has applied them.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Stays null until Caption is set; Reset and CalculateCaption read the field directly, and
        /// concatenating a null string adds nothing.
        /// </summary>
        private string _caption = null;

		public multipleComboControl()
		{
			InitializeComponent();
            // On by default, so SetSize makes the drop-down panel as wide as the editor.
            ArrangeWidth = true;
            // The list view gets its handle only when it is first shown, so InitToolTip is queued
            // from that moment rather than run here.
            listView1.HandleCreated += new EventHandler(listView1_HandleCreated);
		}

		#region Component Designer generated code
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Timer timer2;
		private Infragistics.Win.ToolTip ultraToolTipManager1;
		private Infragistics.Win.UltraWinGrid.UltraGrid _gridExplorer;

        /// <summary>
        /// Gap between the current time and the target in time, recomputed on every timer1 tick.
        /// </summary>
        private TimeSpan leave = new TimeSpan(0);
        /// <summary>
        /// Target moment, set half a second past the latest item check.
        /// </summary>
        private DateTime time;
        /// <summary>
        /// Cleared by every ItemCheck and set once the deferred handler has run, so the handler
        /// runs at most once per check window.
        /// </summary>
        private bool MessageShowed = false;

		/// <summary>
		/// The tooltip is bound to listView1 and is created on first use, the first time a hover
		/// shows or clears tooltip text.
		/// </summary>
		private Infragistics.Win.ToolTip ToolTipManager
		{
			get
			{
				if (ultraToolTipManager1 == null)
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
            // components holds the two timers and the error provider created in
            // InitializeComponent.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
		}
		
		/// <summary>
		/// Backs DataSource and DataMember. It is built on first access under a lock on this
		/// control, and the second null check means only one grid is ever created.
		/// </summary>
		private UltraGrid GridExplorer
		{
			get
			{
				if(_gridExplorer == null)
				{
					lock(this)
					{
						if(_gridExplorer == null)
						{
							_gridExplorer = new UltraGrid();
						}
					}
				}
				return _gridExplorer;
			}
		}
		
		
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(multipleComboControl));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("All");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("None");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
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
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.listView1);
			this.panel1.Location = new System.Drawing.Point(0, 31);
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
			this.listView1.Size = new System.Drawing.Size(361, 218);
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
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			this.ultraTextBox.Appearance = appearance1;
			this.ultraTextBox.BackColor = System.Drawing.SystemColors.Window;
			appearance2.Image = resources.GetObject("appearance2.Image");
			editorButton1.Appearance = appearance2;
			editorButton1.Key = "All";
			editorButton1.Text = "";
			editorButton1.Visible = false;
			appearance3.Image = resources.GetObject("appearance3.Image");
			editorButton2.Appearance = appearance3;
			editorButton2.Key = "None";
			editorButton2.Text = "";
			editorButton2.Visible = false;
			dropDownEditorButton1.Control = this.panel1;
			dropDownEditorButton1.Key = "SelectButton";
			dropDownEditorButton1.Text = "";
			this.ultraTextBox.ButtonsRight.Add(editorButton1);
			this.ultraTextBox.ButtonsRight.Add(editorButton2);
			this.ultraTextBox.ButtonsRight.Add(dropDownEditorButton1);
			this.ultraTextBox.Location = new System.Drawing.Point(0, 3);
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
			// multipleComboControl
			// 
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.ultraTextBox);
			this.Controls.Add(this.lblCaption);
			this.Name = "multipleComboControl";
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

		/// <summary>
		/// Loads one text column from the first table. The text comes from columnName and the Tag
		/// holds the columnID value. Null data leaves the list untouched; otherwise the list is
		/// cleared first. This neither rebuilds the caption nor raises ItemChecked.
		/// </summary>
		public void SetData(string columnID, string columnName, UTCDataSetResponse data )
		{
            if (data == null)
            {
                return;
            }
           
			listView1.Items.Clear();

            foreach (DataRow row in data.Tables[0].Rows)
            {
                ListViewItem lvi = new ListViewItem(new string[] { row[columnName].ToString() });
                lvi.Tag = row[columnID];
                listView1.Items.Add(lvi);

            }      
		}

        /// <summary>
        /// Like the three-argument SetData, but the display text adds the fee in "N" format. For
        /// example, name "Basic" with fee 29.5 shows as "Basic (29.50)" under a culture with a dot
        /// decimal separator.
        /// </summary>
        public void SetData(string columnID, string columnName, string columnMonthlyFee, UTCDataSetResponse data)
        {
            if (data == null)
            {
                return;
            }

            listView1.Items.Clear();
            string monthlyFee;

            foreach (DataRow row in data.Tables[0].Rows)
            {
                // The fee column must hold a boxed decimal; unboxing DBNull or another numeric
                // type such as double throws.
                monthlyFee = ((decimal)row[columnMonthlyFee]).ToString("N");
                ListViewItem lvi = new ListViewItem(new string[] { string.Format("{0} ({1})", row[columnName].ToString(), monthlyFee) });
                lvi.Tag = row[columnID];
                listView1.Items.Add(lvi);
            }
        }

        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;

        /// <summary>
        /// ItemCheck is raised before the item's Checked value changes, so CheckedItems still holds
        /// the old state here; the work is deferred to timer1_Tick, which runs after the new state
        /// is in place.
        /// </summary>
        private void listView1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            MessageShowed = false;
            time = System.DateTime.Now.AddSeconds(0.5);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Disables itself before running the internal handler and only then raises the public
        /// event, so subscribers see the updated text and SelectedRecords.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            leave = System.DateTime.Now - time;
            // TimeSpan.Seconds is zero for any gap under one second either way, so the first tick
            // after the window starts normally passes, and a tick held back a second or more passes
            // too. MessageShowed keeps one window from running the handler twice.
            if (leave.Seconds >= 0 && MessageShowed == false)
            {
                MessageShowed = true;
                timer1.Enabled = false;
                this.ComboGridControl_ItemChecked(this, new EventArgs());
                OnItemChecked(this, new EventArgs());
            }
        }

        /// <summary>
        /// The setter uses a literal "Select " prefix, while Reset and CalculateCaption use the
        /// localized one. For example, "Plans" shows "Select Plans" in the editor and "Plans:" in
        /// the label.
        /// </summary>
        public string Caption
        {
            get
            {
                if (_caption == null)
                {
                    _caption = string.Empty;
                }
                return _caption;
            }
            set
            {
                _caption = value;
                ultraTextBox.Text = "Select " + _caption;
                lblCaption.Text = _caption + ":";
            }
        }


        public bool ArrangeWidth { get; set; }

        /// <summary>
        /// Adds one column per name, each getting an even share of the list width minus 4, and also
        /// adds each name as an item. For example, width 361 and three names give each column 119.
        /// Afterwards a single column takes the full width minus 4, and with two or more the first
        /// two become 67 and 281. An empty array adds nothing, and the loop never divides by zero.
        /// </summary>
        public void SetColum(string[] columNames)
        {
            listView1.Columns.Clear();
            listView1.Items.Clear();
            foreach (string colu in columNames)
            {
                listView1.Columns.Add(colu, (listView1.Width - 4) / columNames.Length, HorizontalAlignment.Left);
                listView1.Items.Add(colu);

            }
            if (listView1.Columns.Count > 0)
            {
                if (listView1.Columns.Count == 1)
                {
                    listView1.Columns[0].Width = listView1.Width - 4;
                }
                else
                {
                    listView1.Columns[0].Width = 67;
                    listView1.Columns[1].Width = 281;
                }
            }
        }

        /// <summary>
        /// Binds the hidden grid and then sets its overrides: no row deletion, a cell click edits
        /// and selects the text, single-line cells, no cell selection, and extended row selection.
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
                this.GridExplorer.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
                this.GridExplorer.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
                this.GridExplorer.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
                this.GridExplorer.DisplayLayout.Override.SelectTypeCell = SelectType.None;
                this.GridExplorer.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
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

        /// <summary>
        /// The getter reads the editor, not base.Text, so text written later by CalculateCaption is
        /// what callers get.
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
                this.ultraTextBox.Text = base.Text;
            }
        }

        /// <summary>
        /// Clears both the items and SelectedRecords, so a later CalculateCaption reports the
        /// empty-list case.
        /// </summary>
        public void Reset()
        {
            listView1.Items.Clear();
            this.SelectedRecords = string.Empty;
            this.ultraTextBox.Text = GetLocalizedString("cGrid_Select") + " " + this._caption;
        }

        /// <summary>
        /// Exposes the inner ListView; changes made through it show in the summary only after
        /// CalculateCaption runs.
        /// </summary>
        public ListView Control
        {
            get
            {
                return this.listView1;
            }
        }

        /// <summary>
        /// Raised after the internal recalculation, from timer1_Tick, SelectAll, UnSelectAll and
        /// CheckListViewItems.
        /// </summary>
        public event ItemCheckedHandler ItemChecked;
        private void OnItemChecked(object sender, EventArgs e)
        {
            if (ItemChecked != null)
                ItemChecked(sender, e);

        }

        /// <summary>
        /// Covers three cases. An empty list shows the "None" text. When some but not all items are
        /// checked, the texts are joined, and with none checked the text stays empty and falls back
        /// to the select prompt below. When every item is checked, the "All" text shows. In each
        /// case SelectedRecords starts as "," and gets each checked text plus ",", so checked "A"
        /// and "B" give ",A,B,".
        /// </summary>
        public void CalculateCaption()
        {
            this.ultraTextBox.Text = string.Empty;
            this.SelectedRecords = @",";
            if (listView1.Items.Count == 0)
            {
                this.ultraTextBox.Text = GetLocalizedString("cGrid_None");
            }
            else if (listView1.CheckedItems.Count != listView1.Items.Count)
            {
                foreach (ListViewItem it in listView1.CheckedItems)
                {
                    // For multi-column items the first column, trimmed, is shown unless it is
                    // blank, in which case the second is used.
                    if (it.SubItems.Count == 1)
                        this.ultraTextBox.Text += it.Text + ", ";
                    else
                        this.ultraTextBox.Text += (it.SubItems[0].Text.Trim() != string.Empty ? it.SubItems[0].Text.Trim() : it.SubItems[1].Text.Trim()) + ", ";
                    // SelectedRecords always uses the untrimmed item Text, even when the second
                    // column is displayed.
                    this.SelectedRecords += it.Text.ToString() + @",";
                }
            }
            else
            {
                foreach (ListViewItem it in listView1.CheckedItems)
                {
                    this.SelectedRecords += it.Text.ToString() + @",";
                }
                this.ultraTextBox.Text = GetLocalizedString("cGrid_All");
            }

            if (this.ultraTextBox.Text == string.Empty)
                this.ultraTextBox.Text = GetLocalizedString("cGrid_Select") + " " + this._caption;
            // Drops the trailing separator, so "A, B, " becomes "A, B".
            if (this.ultraTextBox.Text.EndsWith(", "))
                this.ultraTextBox.Text = this.ultraTextBox.Text.Substring(0, this.ultraTextBox.Text.Length - 2);
        }

        /// <summary>
        /// Unchecking items here raises ItemCheck again, which re-arms timer1 and clears
        /// MessageShowed, so one more pass follows later.
        /// </summary>
        private void ComboGridControl_ItemChecked(object sender, EventArgs e)
        {
            this.errorProvider1.SetError(this, string.Empty);
            this.ultraTextBox.Text = string.Empty;
            this.SelectedRecords = @",";
            // A MaxCheckedItems of zero or less means no limit. Checked items are copied into an
            // ArrayList because unchecking changes CheckedItems while it is being walked. For
            // example, with a limit of 2 and four checked, the items at positions 2 and 3 are
            // unchecked.
            if (MaxCheckedItems > 0 && listView1.CheckedItems.Count > MaxCheckedItems)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.CTRMAXVALUE), ResManager.GetString(ResourceMessage.ERROR));
                ArrayList items = new ArrayList();
                items.AddRange(listView1.CheckedItems);
                foreach (ListViewItem lvi in items)
                {
                    if (items.IndexOf(lvi) >= MaxCheckedItems)
                        lvi.Checked = false;
                }
            }
            this.CalculateCaption();
            string val = string.Empty;
            int position = 0;
            // When the summary is too wide, the loop walks comma positions and keeps the longest
            // prefix whose text plus " ..." stays more than 40 px inside the editor. For example,
            // "Alpha, Beta, Gamma" with only "Alpha" fitting becomes "Alpha, ...". If no prefix
            // fits, val stays empty and the text becomes " ...".
            if (TextWidth() > this.ultraTextBox.Width)
            {
                for (int i = 0; i < listView1.CheckedItems.Count; i++)
                {
                    position = this.ultraTextBox.Text.IndexOf(",", position + 1);
                    if (position == -1 || this.ultraTextBox.Width - 40 <= TextWidth(string.Format("{0} {1}", this.ultraTextBox.Text.Substring(0, position), "...")))
                        break;

                    val = this.ultraTextBox.Text.Substring(0, position) + ",";
                }
                this.ultraTextBox.Text = val + " ...";
            }
        }

        /// <summary>
        /// Measures the current editor text in the editor's font on a temporary Graphics object;
        /// the zero layout size leaves it unconstrained, and the width is truncated to an int.
        /// </summary>
        private int TextWidth()
        {
            System.Drawing.Graphics g = this.ultraTextBox.CreateGraphics();
            System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
            stringFormat.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
            System.Drawing.SizeF textSize;
            textSize = g.MeasureString(this.ultraTextBox.Text, this.ultraTextBox.Font, new System.Drawing.SizeF(0, 0), stringFormat);
            stringFormat.Dispose();
            g.Dispose();
            return (int)textSize.Width;
        }
        /// <summary>
        /// Same measurement as the parameterless overload, but for a given string, used to test
        /// candidate prefixes.
        /// </summary>
        private int TextWidth(string text)
        {
            System.Drawing.Graphics g = this.ultraTextBox.CreateGraphics();
            System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
            stringFormat.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
            System.Drawing.SizeF textSize;
            textSize = g.MeasureString(text, this.ultraTextBox.Font, new System.Drawing.SizeF(0, 0), stringFormat);
            stringFormat.Dispose();
            g.Dispose();
            return (int)textSize.Width;
        }

        /// <summary>
        /// Resizes the panel just before it opens, so it fits the current item count.
        /// </summary>
        private void ultraTextBox_BeforeEditorButtonDropDown(object sender, Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventArgs e)
        {
            this.SetSize();
        }

        /// <summary>
        /// Height is 17 px per item, plus 5, plus the 26 px toolbar panel. For example, 5 items
        /// give 116; 10 give exactly 201, with no scrolling; 11 would give 218, so the height is
        /// capped at 201 and scrolling is turned on.
        /// </summary>
        public void SetSize()
        {
            if (listView1.Columns.Count > 0)
            {
                if (listView1.Columns.Count == 1)
                {
                    listView1.Columns[0].Width = listView1.Width - 4;
                }
                else
                {
                    listView1.Columns[0].Width = 500;
                    listView1.Columns[1].Width = 500;
                }

            }
            if (ArrangeWidth)
                panel1.Width = this.ultraTextBox.Width;
            else
                panel1.Width = 363;

            panel1.Height = listView1.Items.Count * 17 + 5 + 26;
            if (panel1.Height > 201)
            {
                listView1.Scrollable = true;
                panel1.Height = 201;
            }
            else
                listView1.Scrollable = false;
        }

        /// <summary>
        /// Starts empty, is set to empty by Reset and is rebuilt as a ","-wrapped list by
        /// CalculateCaption; callers may also overwrite it.
        /// </summary>
        public string SelectedRecords
        {
            get
            {
                return this._records;
            }
            set
            {
                this._records = value;
            }
        }

        string _records = string.Empty;
      

        /// <summary>
        /// Flattens every plan of every group into one item per plan, with the plan object as its
        /// Tag. Because the list view sorts ascending, items appear in text order, not group order.
        /// </summary>
        public void FillItems(ServicePlanGroup[] groups)
        {
            listView1.Items.Clear();
            foreach (ServicePlanGroup group in groups)
            {
                foreach (ServicePlan plan in group.GroupServicePlans.ServicePlans)
                {
                    ListViewItem item = new ListViewItem(new string[] { plan.ServicePlanName });
                    item.Tag = plan;
                    listView1.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// With a limit set, only items whose sorted Index is below MaxCheckedItems are checked; a
        /// negative limit stops at the first item and checks nothing. Each change also re-arms
        /// timer1, so the handler runs again after this direct call.
        /// </summary>
        public void SelectAll()
        {
            foreach (ListViewItem item in this.listView1.Items)
            {
                if (MaxCheckedItems == 0)
                    item.Checked = true;
                else if (item.Index >= MaxCheckedItems)
                    break;
                else
                    item.Checked = true;
            }
            ComboGridControl_ItemChecked(this, new System.EventArgs());
            this.OnItemChecked(this, new EventArgs());
        }

        /// <summary>
        /// Unchecks every checked item, then recalculates and raises ItemChecked at once rather
        /// than waiting for timer1.
        /// </summary>
        public void UnSelectAll()
        {
            foreach (ListViewItem item in this.listView1.CheckedItems)
            {
                item.Checked = false;
            }
            ComboGridControl_ItemChecked(this, new System.EventArgs());
            this.OnItemChecked(this, new EventArgs());
        }

        private void ultraTextBox_AfterEditorButtonCheckStateChanged(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
        }

        /// <summary>
        /// The cast needs the button under "SelectButton" to be a DropDownEditorButton, as
        /// InitializeComponent adds it.
        /// </summary>
        public void OpenList()
        {
            ((DropDownEditorButton)this.ultraTextBox.ButtonsRight["SelectButton"]).DropDown();
        }

        /// <summary>
        /// Only the "All" and "None" keys act; the drop-down button and any other key fall through.
        /// </summary>
        private void ultraTextBox_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "All":
                    SelectAll();
                    break;
                case "None":
                    UnSelectAll();
                    break;
            }
        }

        /// <summary>
        /// Read by ComboGridControl_ItemChecked to trim extra checks and by SelectAll to stop
        /// early; zero, the default, means no limit.
        /// </summary>
        public int MaxCheckedItems
        {
            get
            {
                return _maxCheckedItems;
            }
            set
            {
                _maxCheckedItems = value;
            }
        }
        int _maxCheckedItems;

        /// <summary>
        /// When nothing is checked, shows the current editor text as the error and returns false.
        /// It never clears the error; ComboGridControl_ItemChecked and SetErrorProvider do that.
        /// </summary>
        public bool IsItemsChecked()
        {
            if (listView1.CheckedItems.Count == 0)
            {
                errorProvider1.SetError(this, this.ultraTextBox.Text);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Acts on the editor's "All" button, not on the toolbar button that EnabledSelectAllButton
        /// controls.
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

        /// <summary>
        /// Caption never returns null, so this never throws on an unset caption.
        /// </summary>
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
            base.OnLoad(e);
           
        }

        private ListViewItem _lastItem = null;

        /// <summary>
        /// Moving off all items clears the text and stops timer2. Moving onto a different item
        /// re-arms timer2, and removing the handler before adding it keeps at most one timer2_Tick
        /// subscription.
        /// </summary>
        private void listView1_MouseMove(object sender, MouseEventArgs e)
        {
            if (!ShowToolTip)
                return;

            ListViewItem lvi = listView1.GetItemAt(e.X, e.Y);
            if (lvi == null)
            {
                ToolTipManager.ToolTipText = string.Empty;
                timer2.Enabled = false;
            }
            else if (lvi != _lastItem)
            {
                timer2.Tick -= new EventHandler(timer2_Tick);
                timer2.Tick += new EventHandler(timer2_Tick);
                timer2.Enabled = true;
            }
            // Updated even when null, so leaving and returning to the same item shows its tooltip
            // again.
            _lastItem = lvi;
        }

        /// <summary>
        /// A one-column item shows its text; a two-column item shows both columns joined by four
        /// spaces, with a solid border and shadow; other column counts show nothing. It then stops
        /// and unsubscribes, so the next hover has to re-add the handler.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (_lastItem.SubItems.Count == 1)
            {
                ToolTipManager.ToolTipText = _lastItem.Text;
                ToolTipManager.Show();
            }
            else if (_lastItem.SubItems.Count == 2)
            {
                ToolTipManager.ToolTipText = string.Format("{0}    {1}", _lastItem.SubItems[0].Text, _lastItem.SubItems[1].Text);
                ToolTipManager.BorderStyle = Infragistics.Win.ToolTipBorderStyle.Solid;
                ToolTipManager.DisplayShadow = true;
                ToolTipManager.Show();
            }
            timer2.Enabled = false;
            timer2.Tick -= new EventHandler(timer2_Tick);
        }

        private bool _showToolTip;

        public bool ShowToolTip
        {
            get { return _showToolTip; }
            set { _showToolTip = value; }
        }

        /// <summary>
        /// Forces creation of this control and the list view, and shows any exception in a message
        /// box titled with the control's name.
        /// </summary>
        public void InitToolTip()
        {
            try
            {
                CreateControl();
                if (!listView1.IsHandleCreated)
                {
                    listView1.CreateControl();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, this.Name);
            }
        }

        /// <summary>
        /// Replaces the fixed English toolbar texts with localized ones when the control loads.
        /// </summary>
        private void ComboGridControl_Load(object sender, EventArgs e)
        {
            toolStripButton1.Text = GetLocalizedString("toolBarButton1_SelectAll");
            toolStripButton2.Text = GetLocalizedString("toolBarButton2_UnselectAll");
            toolStripButton1.ToolTipText = GetLocalizedString("toolBarButton1_SelectAll");
            toolStripButton2.ToolTipText = GetLocalizedString("toolBarButton2_UnselectAll");
        }

        private void listView1_HandleCreated(object sender, EventArgs e)
        {
            // BeginInvoke runs InitToolTip on the UI thread after the HandleCreated handler has
            // returned.
            this.BeginInvoke(new System.Threading.ThreadStart(this.InitToolTip));
        }

        public bool EnabledSelectAllButton
        {
            get
            {
                return toolStripButton1.Enabled;
            }
            set
            {
                toolStripButton1.Enabled = value;
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            UnSelectAll();
        }

        public void SavePlansAccCategories(int ID, bool isAll)
        {
            this.SaveServicePlansAccCategories(ID, isAll);
        }
        public void SavePlanOptionsAccCategories(int ID, bool isAll)
        {
            this.SaveServicePlanOptiionssAccCategories(ID, isAll);
        }
        /// <summary>
        /// Builds "&lt;Root&gt;&lt;item&gt;text&lt;/item&gt;...&lt;/Root&gt;" from the checked item
        /// texts (not their Tags), escaping each one, so "A&amp;B" becomes
        /// "&lt;item&gt;A&amp;amp;B&lt;/item&gt;". With nothing checked,
        /// "&lt;Root&gt;&lt;/Root&gt;" is sent.
        /// </summary>
        public void SaveServicePlansAccCategories(int ID, bool isAll)
        {
            string xmlItems = "<Root>";
            string xmlItemsIDs = "<Root>";
            foreach (ListViewItem item in listView1.CheckedItems)
            {

                xmlItems += "<item>" + System.Security.SecurityElement.Escape(item.Text) + "</item>";

            }

            xmlItems += "</Root>";

            // The query only copies the returned IDs into a list.
            var cat = (from c in TransportFacade.GetServicePlanManager().ServiceOperation(o => o.LoadCategoryIDs(xmlItems))
                         select c).ToList();

            foreach (int item in cat)
            {

                xmlItemsIDs += "<item>" + item.ToString() + "</item>";

            }

            xmlItemsIDs += "</Root>";

            // The second call sends the IDs found by the lookup, in the same "<Root><item>" form,
            // together with ID and isAll.
            TransportFacade.GetServicePlanManager().ServiceOperation(delegate(MelreVex.Wireless.Contract.ServicePlanManagements.IServicePlanManager o)
            {
                 return o.UpdateServicePlansAccCategory(ID, xmlItemsIDs, isAll);
            });

        }
        /// <summary>
        /// Same two-call flow as SaveServicePlansAccCategories, but it ends in the plan-options
        /// update call.
        /// </summary>
        public void SaveServicePlanOptiionssAccCategories(int ID, bool isAll)
        {
            string xmlItems = "<Root>";
            string xmlItemsIDs = "<Root>";
            foreach (ListViewItem item in listView1.CheckedItems)
            {

                xmlItems += "<item>" + System.Security.SecurityElement.Escape(item.Text) + "</item>";

            }

            xmlItems += "</Root>";

            List<int> cat = TransportFacade.GetServicePlanManager().ServiceOperation(delegate(MelreVex.Wireless.Contract.ServicePlanManagements.IServicePlanManager o)
            {
               return o.LoadCategoryIDs(xmlItems);
            });

            foreach (int item in cat)
            {

                xmlItemsIDs += "<item>" + item.ToString() + "</item>";

            }

            xmlItemsIDs += "</Root>";

            TransportFacade.GetServicePlanManager().ServiceOperation(delegate(MelreVex.Wireless.Contract.ServicePlanManagements.IServicePlanManager o)
            {
                return o.UpdateServicePlanOptionsAccCategory(ID, xmlItemsIDs, isAll);
            });

        }

        /// <summary>
        /// Checks the items whose text exactly matches an entry and leaves all other items as they
        /// are. The checks also re-arm timer1, so a deferred pass follows the immediate
        /// recalculation.
        /// </summary>
        public void CheckListViewItems(List<string> catName)
        {
            foreach (ListViewItem item in listView1.Items)
            {

                if (catName.Contains(item.Text))
                {
                    item.Checked = true;
                }


            }

            ComboGridControl_ItemChecked(this, new System.EventArgs());
            OnItemChecked(this, new EventArgs());
        }
    }

}
