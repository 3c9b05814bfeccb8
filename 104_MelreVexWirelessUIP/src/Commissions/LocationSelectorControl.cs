using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MelreVex.Wireless.UIP.Commissions
{
    /// <summary>
    /// A drop-down list of check boxes (stores, phones, payment types...): the caller fills
    /// Control's items, each with its key in Tag; the box shows the checked items' names ("All"
    /// when every item is checked) and SelectedRecords holds the checked items' keys separated by
    /// commas, e.g. "3,7".
    /// </summary>
    public class LocationSelectorControl : UserControl
    {
        private readonly TextBox txtCaption;
        private readonly Button btnOpen;
        private readonly Panel pnlList;
        private readonly ListView listView;
        private readonly Button btnSelectAll;
        private readonly Button btnUnselectAll;
        private readonly ToolTip toolTip;

        private string _caption = string.Empty;
        private string _records = string.Empty;
        private bool _allButtonEnable = true;
        private bool _allButtonVisible = true;
        private bool _updating;

        public LocationSelectorControl()
        {
            txtCaption = new TextBox();
            txtCaption.ReadOnly = true;
            txtCaption.Dock = DockStyle.Fill;

            btnOpen = new Button();
            btnOpen.Text = "...";
            btnOpen.Width = 24;
            btnOpen.Dock = DockStyle.Right;
            btnOpen.Click += (sender, e) => ToggleList();

            listView = new ListView();
            listView.View = View.Details;
            listView.CheckBoxes = true;
            listView.FullRowSelect = true;
            listView.HeaderStyle = ColumnHeaderStyle.None;
            listView.Sorting = SortOrder.Ascending;
            listView.Dock = DockStyle.Fill;
            listView.ItemChecked += (sender, e) => { if (!_updating) CalculateCaption(); };

            btnSelectAll = new Button();
            btnSelectAll.Text = "Select All";
            btnSelectAll.Click += (sender, e) => SelectAll();
            btnUnselectAll = new Button();
            btnUnselectAll.Text = "Unselect All";
            btnUnselectAll.Click += (sender, e) => UnSelectAll();

            var buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Top;
            buttons.Height = 30;
            buttons.Controls.Add(btnSelectAll);
            buttons.Controls.Add(btnUnselectAll);

            pnlList = new Panel();
            pnlList.Size = new Size(250, 200);
            pnlList.BorderStyle = BorderStyle.FixedSingle;
            pnlList.Visible = false;
            pnlList.Controls.Add(listView);
            pnlList.Controls.Add(buttons);

            toolTip = new ToolTip();

            this.Height = 22;
            this.Controls.Add(txtCaption);
            this.Controls.Add(btnOpen);
        }

        /// <summary>The list of items; each item's Tag holds its key.</summary>
        public ListView Control
        {
            get { return listView; }
        }

        /// <summary>What the items are ("Locations"); the box asks to select them when none is checked.</summary>
        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; CalculateCaption(); }
        }

        public object DataSource { get; set; }

        public string DataMember { get; set; }

        /// <summary>The checked items' keys (Tag) separated by commas.</summary>
        public string SelectedRecords
        {
            get { return _records; }
            set { _records = value ?? string.Empty; }
        }

        /// <summary>At most this many items are checked by SelectAll; 0 means no limit.</summary>
        public int MaxCheckedItems { get; set; }

        /// <summary>The box's tool tip shows the full list of checked names.</summary>
        public bool ShowToolTip { get; set; }

        public bool AllButtonEnable
        {
            get { return _allButtonEnable; }
            set { _allButtonEnable = value; btnSelectAll.Enabled = value && EnabledSelectAllButton; }
        }

        public bool AllButtonVisible
        {
            get { return _allButtonVisible; }
            set { _allButtonVisible = value; btnSelectAll.Visible = value || EnabledSelectAllButton; }
        }

        public bool EnabledSelectAllButton
        {
            get { return btnSelectAll.Enabled; }
            set { btnSelectAll.Enabled = value; }
        }

        /// <summary>Replaces the columns with the given ones and clears the items.</summary>
        public void SetColum(string[] columNames)
        {
            listView.Columns.Clear();
            listView.Items.Clear();
            int width = Math.Max(listView.Width, pnlList.Width) - 4;
            foreach (string column in columNames)
            {
                listView.Columns.Add(column, width / columNames.Length, HorizontalAlignment.Left);
            }
            CalculateCaption();
        }

        /// <summary>Checks every item (only the first MaxCheckedItems when a limit is set).</summary>
        public void SelectAll()
        {
            _updating = true;
            try
            {
                foreach (ListViewItem item in listView.Items)
                {
                    if (MaxCheckedItems != 0 && item.Index >= MaxCheckedItems)
                        break;
                    item.Checked = true;
                }
            }
            finally
            {
                _updating = false;
            }
            CalculateCaption();
        }

        public void UnSelectAll()
        {
            _updating = true;
            try
            {
                foreach (ListViewItem item in listView.CheckedItems)
                    item.Checked = false;
            }
            finally
            {
                _updating = false;
            }
            CalculateCaption();
        }

        /// <summary>False, with the box marked, when no item is checked.</summary>
        public bool IsItemsChecked()
        {
            bool any = listView.CheckedItems.Count > 0;
            txtCaption.BackColor = any ? SystemColors.Control : Color.MistyRose;
            return any;
        }

        /// <summary>Recomputes the shown text and SelectedRecords from the checked items.</summary>
        public void CalculateCaption()
        {
            var keys = new StringBuilder();
            var names = new StringBuilder();
            foreach (ListViewItem item in listView.CheckedItems)
            {
                if (keys.Length > 0)
                {
                    keys.Append(',');
                    names.Append(", ");
                }
                keys.Append(Convert.ToString(item.Tag));
                names.Append(item.Text);
            }
            _records = keys.ToString();

            if (listView.Items.Count == 0)
                txtCaption.Text = "None";
            else if (listView.CheckedItems.Count == 0)
                txtCaption.Text = ("Select " + _caption).Trim();
            else if (listView.CheckedItems.Count == listView.Items.Count)
                txtCaption.Text = "All";
            else
                txtCaption.Text = names.ToString();

            toolTip.SetToolTip(txtCaption, ShowToolTip ? names.ToString() : null);
        }

        public override string ToString()
        {
            return _caption;
        }

        /// <summary>Opens the list below the box on the form, or closes it.</summary>
        private void ToggleList()
        {
            if (pnlList.Visible)
            {
                pnlList.Visible = false;
                return;
            }
            Form form = FindForm();
            if (form == null)
                return;
            if (pnlList.Parent != form)
                form.Controls.Add(pnlList);
            Point location = form.PointToClient(this.Parent.PointToScreen(new Point(this.Left, this.Bottom)));
            pnlList.Location = location;
            pnlList.Width = Math.Max(this.Width, 250);
            pnlList.BringToFront();
            pnlList.Visible = true;
        }
    }
}
