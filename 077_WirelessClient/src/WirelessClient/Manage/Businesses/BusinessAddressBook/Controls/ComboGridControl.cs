using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WirelessClient.Manage.Businesses.BusinessAddressBook.Controls
{
	/// <summary>
	/// A text box with a drop-down list of check boxes (the tax codes of a product or a
	/// department). The box shows the names of the checked items; SelectedRecords holds the
	/// Tags of the checked items, each one followed by Delimeter.
	/// </summary>
	public class ComboGridControl : UserControl
	{
		private readonly Label lblCaption;
		private readonly TextBox txtSelected;
		private readonly Button btnAll;
		private readonly Button btnDropDown;
		private readonly ListView listView1;
		private readonly Button btnSelectAll;
		private readonly Button btnUnSelectAll;
		private readonly Panel pnlDropDown;
		private readonly ToolStripDropDown dropDown;
		private readonly ToolTip toolTip;

		private string _caption = string.Empty;
		private string _selectCaption;
		private string _captionDelimeter = ", ";
		private string _delimeter = ",";
		private bool _useAllWord = true;
		private int _maxCheckedItems = 0;
		private bool _showToolTip = false;
		private object _dataSource;
		private string _dataMember = string.Empty;
		private bool _checking = false;

		/// <summary>
		/// Raised when the checked items change.
		/// </summary>
		public event EventHandler ItemChecked;

		/// <summary>
		/// Raised when SelectedRecords changes (lets a data binding on SelectedRecords write back).
		/// </summary>
		public event EventHandler SelectedRecordsChanged;

		public ComboGridControl()
		{
			lblCaption = new Label { AutoSize = false, Dock = DockStyle.Left, Width = 90, TextAlign = ContentAlignment.MiddleLeft };
			txtSelected = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
			btnAll = new Button { Text = "All", Dock = DockStyle.Right, Width = 36 };
			btnDropDown = new Button { Text = "v", Dock = DockStyle.Right, Width = 21 };

			listView1 = new ListView
			{
				CheckBoxes = true,
				FullRowSelect = true,
				View = View.Details,
				HeaderStyle = ColumnHeaderStyle.None,
				BorderStyle = BorderStyle.None,
				Dock = DockStyle.Fill
			};
			btnSelectAll = new Button { Text = "Select All", Dock = DockStyle.Left, Width = 100 };
			btnUnSelectAll = new Button { Text = "Unselect All", Dock = DockStyle.Fill };
			Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 26 };
			pnlButtons.Controls.Add(btnUnSelectAll);
			pnlButtons.Controls.Add(btnSelectAll);
			pnlDropDown = new Panel { Size = new Size(200, 200), BorderStyle = BorderStyle.FixedSingle };
			pnlDropDown.Controls.Add(listView1);
			pnlDropDown.Controls.Add(pnlButtons);

			ToolStripControlHost host = new ToolStripControlHost(pnlDropDown) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false };
			dropDown = new ToolStripDropDown { Padding = Padding.Empty };
			dropDown.Items.Add(host);
			toolTip = new ToolTip();

			Controls.Add(txtSelected);
			Controls.Add(btnDropDown);
			Controls.Add(btnAll);
			Controls.Add(lblCaption);
			Size = new Size(300, 21);

			btnDropDown.Click += btnDropDown_Click;
			btnAll.Click += delegate { SelectAll(); };
			btnSelectAll.Click += delegate { SelectAll(); };
			btnUnSelectAll.Click += delegate { UnSelectAll(); };
			listView1.ItemChecked += listView1_ItemChecked;
			listView1.ShowItemToolTips = false;
		}

		#region Properties

		/// <summary>
		/// The name of what the list holds ("Tax code"); shown beside the box.
		/// </summary>
		public string Caption
		{
			get { return _caption; }
			set
			{
				_caption = value ?? string.Empty;
				lblCaption.Text = _caption + ":";
				CalculateCaption();
			}
		}

		/// <summary>
		/// The text shown in the box while nothing is checked; "Select " + Caption when not set.
		/// </summary>
		public string SelectCaption
		{
			get { return _selectCaption ?? ("Select " + _caption); }
			set
			{
				_selectCaption = value;
				CalculateCaption();
			}
		}

		/// <summary>
		/// Separates the names of the checked items in the box.
		/// </summary>
		public string CaptionDelimeter
		{
			get { return _captionDelimeter; }
			set { _captionDelimeter = value ?? string.Empty; }
		}

		/// <summary>
		/// Follows each Tag in SelectedRecords.
		/// </summary>
		public string Delimeter
		{
			get { return _delimeter; }
			set { _delimeter = string.IsNullOrEmpty(value) ? "," : value; }
		}

		/// <summary>
		/// When every item is checked, the box shows "&lt; All Caption &gt;" instead of the names.
		/// </summary>
		public bool UseAllWord
		{
			get { return _useAllWord; }
			set { _useAllWord = value; }
		}

		/// <summary>
		/// Zero means no limit on checked items.
		/// </summary>
		public int MaxCheckedItems
		{
			get { return _maxCheckedItems; }
			set { _maxCheckedItems = value; }
		}

		public bool ShowToolTip
		{
			get { return _showToolTip; }
			set
			{
				_showToolTip = value;
				listView1.ShowItemToolTips = value;
			}
		}

		public object DataSource
		{
			get { return _dataSource; }
			set { _dataSource = value; }
		}

		public string DataMember
		{
			get { return _dataMember; }
			set { _dataMember = value ?? string.Empty; }
		}

		public bool AllButtonEnable
		{
			get { return btnAll.Enabled; }
			set { btnAll.Enabled = value; }
		}

		public bool AllButtonVisible
		{
			get { return btnAll.Visible; }
			set { btnAll.Visible = value; }
		}

		public bool EnabledSelectAllButton
		{
			get { return btnSelectAll.Enabled; }
			set { btnSelectAll.Enabled = value; }
		}

		/// <summary>
		/// The list of items; callers fill it with ListViewItems whose Tag is the record id.
		/// </summary>
		public ListView Control
		{
			get { return listView1; }
		}

		/// <summary>
		/// The checked items.
		/// </summary>
		[Browsable(false)]
		public ListView.CheckedListViewItemCollection SelectedItems
		{
			get { return listView1.CheckedItems; }
		}

		/// <summary>
		/// The Tags of the checked items, each followed by Delimeter ("3,7,"). Setting it checks
		/// the items whose Tag is in the list and unchecks the others.
		/// </summary>
		public string SelectedRecords
		{
			get
			{
				string records = string.Empty;
				foreach (ListViewItem item in listView1.CheckedItems)
					records += Convert.ToString(item.Tag) + _delimeter;
				return records;
			}
			set
			{
				List<string> ids = new List<string>();
				foreach (string id in (value ?? string.Empty).Split(new string[] { _delimeter, ";" }, StringSplitOptions.RemoveEmptyEntries))
				{
					if (id.Trim().Length > 0)
						ids.Add(id.Trim());
				}

				_checking = true;
				try
				{
					foreach (ListViewItem item in listView1.Items)
						item.Checked = ids.Contains(Convert.ToString(item.Tag));
				}
				finally
				{
					_checking = false;
				}
				CalculateCaption();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Creates the columns of the list, sharing its width.
		/// </summary>
		public void SetColum(string[] columNames)
		{
			listView1.Columns.Clear();
			if (columNames == null || columNames.Length == 0)
				return;

			int width = Math.Max(20, (pnlDropDown.Width - 18) / columNames.Length);
			foreach (string column in columNames)
				listView1.Columns.Add(column, width, HorizontalAlignment.Left);
		}

		/// <summary>
		/// Writes into the box the names of the checked items (or the select / all caption).
		/// </summary>
		public void CalculateCaption()
		{
			if (listView1.CheckedItems.Count == 0)
			{
				txtSelected.Text = SelectCaption;
			}
			else if (_useAllWord && listView1.CheckedItems.Count == listView1.Items.Count)
			{
				txtSelected.Text = string.Format("< All {0} >", _caption);
			}
			else
			{
				List<string> names = new List<string>();
				foreach (ListViewItem item in listView1.CheckedItems)
					names.Add(item.Text.Trim());
				txtSelected.Text = string.Join(_captionDelimeter, names.ToArray());
			}

			if (_showToolTip)
				toolTip.SetToolTip(txtSelected, txtSelected.Text);
		}

		/// <summary>
		/// Checks every item (only the first MaxCheckedItems when a limit is set).
		/// </summary>
		public void SelectAll()
		{
			SetAllChecked(true);
		}

		public void UnSelectAll()
		{
			SetAllChecked(false);
		}

		private void SetAllChecked(bool check)
		{
			_checking = true;
			try
			{
				foreach (ListViewItem item in listView1.Items)
				{
					if (check && _maxCheckedItems > 0 && item.Index >= _maxCheckedItems)
						item.Checked = false;
					else
						item.Checked = check;
				}
			}
			finally
			{
				_checking = false;
			}
			OnItemsChanged();
		}

		private void OnItemsChanged()
		{
			CalculateCaption();
			EventHandler itemChecked = ItemChecked;
			if (itemChecked != null)
				itemChecked(this, EventArgs.Empty);
			EventHandler recordsChanged = SelectedRecordsChanged;
			if (recordsChanged != null)
				recordsChanged(this, EventArgs.Empty);
		}

		private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (_checking)
				return;

			if (e.Item.Checked && _maxCheckedItems > 0 && listView1.CheckedItems.Count > _maxCheckedItems)
			{
				_checking = true;
				e.Item.Checked = false;
				_checking = false;
				return;
			}
			OnItemsChanged();
		}

		private void btnDropDown_Click(object sender, EventArgs e)
		{
			if (!Enabled)
				return;
			pnlDropDown.Width = Math.Max(txtSelected.Width + btnDropDown.Width, 150);
			dropDown.Show(txtSelected, new Point(0, txtSelected.Height));
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// A form that writes each child's Enabled back while this control is off (the product
			// editor's FormPresentationManager) leaves its box and button off: enabling it enables them.
			if (Enabled)
				txtSelected.Enabled = btnDropDown.Enabled = lblCaption.Enabled = true;
			if (!Enabled && dropDown.Visible)
				dropDown.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				dropDown.Dispose();
				toolTip.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
