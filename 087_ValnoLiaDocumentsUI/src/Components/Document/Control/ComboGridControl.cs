using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ValnoLia.Localization;

namespace ValnoLia.Documents.UI.Components.Document.Control
{
    /// <summary>
    /// Multi-select dropdown of report screens: a read-only caption box whose drop-down shows a
    /// checked list. The caller fills Control (the ListView) with items whose Tag holds the key;
    /// SelectedRecords lists the keys of the checked items as ",key1,key2," ("," when none).
    /// </summary>
    [ToolboxBitmap(typeof(ComboBox))]
    public class ComboGridControl : LocalizationUserControlBase
    {
        private const string AllButtonKey = "All";
        private const string NoneButtonKey = "None";
        private const string DropDownButtonKey = "SelectButton";

        private UltraTextEditor textBox;
        private ListView listView;
        private Panel buttonsPanel;
        private Button selectAllButton;
        private Button unselectAllButton;
        private Panel dropPanel;
        private ToolStripDropDown dropDown;

        private string caption = string.Empty;
        private string selectedRecords = string.Empty;
        private int maxCheckedItems;
        private bool showToolTip;
        private bool updating;
        private object dataSource;
        private string dataMember = string.Empty;
        private readonly ToolTip toolTip = new ToolTip();

        public event ItemCheckedHandler ItemChecked;

        public ComboGridControl()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Name of what is chosen; the box shows "Select ..." while nothing is checked.
        /// </summary>
        public string Caption
        {
            get { return this.caption ?? string.Empty; }
            set
            {
                this.caption = value;
                CalculateCaption();
            }
        }

        /// <summary>
        /// The checked list; callers add their ListViewItems here.
        /// </summary>
        [Browsable(false)]
        public ListView Control
        {
            get { return this.listView; }
        }

        /// <summary>
        /// Keys of the checked items, comma-wrapped. Setting it checks exactly the items whose key
        /// it lists.
        /// </summary>
        public string SelectedRecords
        {
            get { return this.selectedRecords; }
            set
            {
                this.selectedRecords = value ?? string.Empty;
                if (this.listView.Items.Count == 0)
                    return;

                this.updating = true;
                try
                {
                    foreach (ListViewItem item in this.listView.Items)
                        item.Checked = item.Tag != null && this.selectedRecords.Contains("," + item.Tag + ",");
                }
                finally
                {
                    this.updating = false;
                }
                Recalculate();
            }
        }

        public object DataSource
        {
            get { return this.dataSource; }
            set { this.dataSource = value; }
        }

        public string DataMember
        {
            get { return this.dataMember; }
            set { this.dataMember = value ?? string.Empty; }
        }

        /// <summary>
        /// Zero means no limit; otherwise SelectAll checks only the first MaxCheckedItems items.
        /// </summary>
        public int MaxCheckedItems
        {
            get { return this.maxCheckedItems; }
            set { this.maxCheckedItems = value; }
        }

        public bool ShowToolTip
        {
            get { return this.showToolTip; }
            set { this.showToolTip = value; }
        }

        public bool AllButtonEnable
        {
            get { return this.textBox.ButtonsRight[AllButtonKey].Enabled; }
            set { this.textBox.ButtonsRight[AllButtonKey].Enabled = value; }
        }

        public bool AllButtonVisible
        {
            get { return this.textBox.ButtonsRight[AllButtonKey].Visible; }
            set
            {
                this.textBox.ButtonsRight[AllButtonKey].Visible = value;
                this.textBox.ButtonsRight[NoneButtonKey].Visible = value;
            }
        }

        public bool EnabledSelectAllButton
        {
            get { return this.selectAllButton.Enabled; }
            set { this.selectAllButton.Enabled = value; }
        }

        public bool IsAllItemsChecked
        {
            get { return this.listView.Items.Count > 0 && this.listView.CheckedItems.Count == this.listView.Items.Count; }
        }

        public bool IsNoneItemsChecked
        {
            get { return this.listView.CheckedItems.Count == 0; }
        }

        public override string Text
        {
            get { return this.textBox.Text; }
            set { this.textBox.Text = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Replaces the list's columns, sharing its width among them.
        /// </summary>
        public void SetColum(string[] columNames)
        {
            this.listView.Columns.Clear();
            int width = Math.Max(20, (this.listView.Width - 18) / Math.Max(1, columNames.Length));
            foreach (string column in columNames)
                this.listView.Columns.Add(column, width, HorizontalAlignment.Left);
        }

        public void SelectAll()
        {
            this.updating = true;
            try
            {
                foreach (ListViewItem item in this.listView.Items)
                    item.Checked = this.maxCheckedItems == 0 || item.Index < this.maxCheckedItems;
            }
            finally
            {
                this.updating = false;
            }
            Recalculate();
        }

        public void UnSelectAll()
        {
            this.updating = true;
            try
            {
                foreach (ListViewItem item in this.listView.Items)
                    item.Checked = false;
            }
            finally
            {
                this.updating = false;
            }
            Recalculate();
        }

        public void Reset()
        {
            this.listView.Items.Clear();
            this.selectedRecords = string.Empty;
            CalculateCaption();
        }

        /// <summary>
        /// Shows the checked names, "&lt; All ... &gt;" when every item is checked, or
        /// "Select ..." when none is.
        /// </summary>
        public void CalculateCaption()
        {
            if (this.listView.Items.Count > 0 && IsAllItemsChecked)
            {
                this.textBox.Text = string.Format("< All {0} >", Caption);
                return;
            }

            string text = string.Empty;
            foreach (ListViewItem item in this.listView.CheckedItems)
                text += (text.Length > 0 ? ", " : string.Empty) + item.Text;

            this.textBox.Text = text.Length > 0 ? text : "Select " + Caption;
        }

        public override string ToString()
        {
            return Caption;
        }

        /// <summary>
        /// Keys (Tag) of the checked items, in list order.
        /// </summary>
        public string[] GetCheckedIDs()
        {
            string[] ids = new string[this.listView.CheckedItems.Count];
            for (int i = 0; i < ids.Length; i++)
            {
                object tag = this.listView.CheckedItems[i].Tag;
                ids[i] = tag == null ? string.Empty : tag.ToString();
            }
            return ids;
        }

        /// <summary>
        /// Shown names of the checked items, in list order.
        /// </summary>
        public string[] GetCheckedNames()
        {
            string[] names = new string[this.listView.CheckedItems.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = this.listView.CheckedItems[i].Text;
            return names;
        }

        private void Recalculate()
        {
            string records = ",";
            foreach (ListViewItem item in this.listView.CheckedItems)
                records += (item.Tag == null ? string.Empty : item.Tag.ToString()) + ",";
            this.selectedRecords = records;

            CalculateCaption();

            if (ItemChecked != null)
                ItemChecked(this, EventArgs.Empty);
        }

        #endregion

        #region Event handlers

        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (this.updating)
                return;

            // A check beyond the limit is taken back.
            if (e.Item.Checked && this.maxCheckedItems > 0 && this.listView.CheckedItems.Count > this.maxCheckedItems)
            {
                this.updating = true;
                e.Item.Checked = false;
                this.updating = false;
            }

            Recalculate();
        }

        private void listView_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.showToolTip)
                return;

            ListViewItem item = this.listView.GetItemAt(e.X, e.Y);
            string tip = item == null ? string.Empty : item.Text;
            if (this.toolTip.GetToolTip(this.listView) != tip)
                this.toolTip.SetToolTip(this.listView, tip);
        }

        private void textBox_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case AllButtonKey:
                    SelectAll();
                    break;
                case NoneButtonKey:
                    UnSelectAll();
                    break;
                case DropDownButtonKey:
                    ShowDropDown();
                    break;
            }
        }

        private void ShowDropDown()
        {
            if (this.dropDown.Visible)
            {
                this.dropDown.Close();
                return;
            }

            this.dropPanel.Width = Math.Max(this.dropPanel.Width, this.textBox.Width);
            this.dropDown.Show(this.textBox, new Point(0, this.textBox.Height));
        }

        #endregion

        private void InitializeComponent()
        {
            this.textBox = new UltraTextEditor();
            this.listView = new ListView();
            this.buttonsPanel = new Panel();
            this.selectAllButton = new Button();
            this.unselectAllButton = new Button();
            this.dropPanel = new Panel();
            this.dropDown = new ToolStripDropDown();
            ((ISupportInitialize)(this.textBox)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.ButtonsRight.Add(new EditorButton(AllButtonKey) { Text = "All" });
            this.textBox.ButtonsRight.Add(new EditorButton(NoneButtonKey) { Text = "None" });
            this.textBox.ButtonsRight.Add(new EditorButton(DropDownButtonKey) { Text = "v" });
            this.textBox.Dock = DockStyle.Fill;
            this.textBox.Name = "textBox";
            this.textBox.ReadOnly = true;
            this.textBox.TabIndex = 0;
            this.textBox.EditorButtonClick += new EditorButtonEventHandler(this.textBox_EditorButtonClick);
            // 
            // listView
            // 
            this.listView.CheckBoxes = true;
            this.listView.Dock = DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.HeaderStyle = ColumnHeaderStyle.None;
            this.listView.Name = "listView";
            this.listView.Sorting = SortOrder.Ascending;
            this.listView.View = View.Details;
            this.listView.ItemChecked += new ItemCheckedEventHandler(this.listView_ItemChecked);
            this.listView.MouseMove += new MouseEventHandler(this.listView_MouseMove);
            // 
            // selectAllButton / unselectAllButton
            // 
            this.selectAllButton.Text = "Select All";
            this.selectAllButton.Dock = DockStyle.Left;
            this.selectAllButton.Width = 100;
            this.selectAllButton.Click += delegate { SelectAll(); };
            this.unselectAllButton.Text = "Unselect All";
            this.unselectAllButton.Dock = DockStyle.Fill;
            this.unselectAllButton.Click += delegate { UnSelectAll(); };
            this.buttonsPanel.Controls.Add(this.unselectAllButton);
            this.buttonsPanel.Controls.Add(this.selectAllButton);
            this.buttonsPanel.Dock = DockStyle.Bottom;
            this.buttonsPanel.Height = 26;
            // 
            // dropPanel: the list and its buttons, shown in the drop-down
            // 
            this.dropPanel.Controls.Add(this.listView);
            this.dropPanel.Controls.Add(this.buttonsPanel);
            this.dropPanel.Size = new Size(200, 220);
            ToolStripControlHost host = new ToolStripControlHost(this.dropPanel);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.Size = this.dropPanel.Size;
            this.dropDown.Padding = Padding.Empty;
            this.dropDown.Items.Add(host);
            // 
            // ComboGridControl
            // 
            this.Controls.Add(this.textBox);
            this.Name = "ComboGridControl";
            this.Size = new Size(200, 21);
            ((ISupportInitialize)(this.textBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.toolTip.Dispose();
                this.dropDown.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
