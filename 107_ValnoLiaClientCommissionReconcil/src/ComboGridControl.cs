using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValnoLia.Contract.CommissionReconciliationManager;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	/// <summary>
	/// A drop-down list of check boxes for a multi-value filter. The checked keys are held in
	/// SelectedRecords as one comma separated string, which BindToSource binds to a property of
	/// the request. An Item gives its Id as key and its Value as text; any other element is its
	/// own key and text. No key checked means no filter.
	/// </summary>
	internal class ComboGridControl : UserControl
	{
		private const string Splitter = ",";

		private TextBox _text;
		private Button _dropButton;
		private CheckedListBox _list;
		private ToolStripDropDown _dropDown;
		private Button _allButton;
		private ToolTip _toolTip;

		private object _dataSource;
		private string _dataMember = string.Empty;
		private string _caption = string.Empty;
		private string _selectedRecords = string.Empty;
		private int _maxCheckedItems;
		private bool _showToolTip;
		private bool _enabledSelectAllButton = true;
		private bool _filling;

		/// <summary>
		/// Raised when the checked keys change, so a binding writes them back at once.
		/// </summary>
		public event EventHandler SelectedRecordsChanged;

		public ComboGridControl()
		{
			_text = new TextBox();
			_text.ReadOnly = true;
			_text.Dock = DockStyle.Fill;
			_text.Click += delegate { ShowDropDown(); };

			_dropButton = new Button();
			_dropButton.Text = "...";
			_dropButton.Width = 22;
			_dropButton.Dock = DockStyle.Right;
			_dropButton.Click += delegate { ShowDropDown(); };

			_list = new CheckedListBox();
			_list.CheckOnClick = true;
			_list.IntegralHeight = false;
			_list.Dock = DockStyle.Fill;
			_list.ItemCheck += List_ItemCheck;

			_allButton = new Button();
			_allButton.Text = "All";
			_allButton.Dock = DockStyle.Bottom;
			_allButton.Visible = false;
			_allButton.Click += delegate { SelectAll(); };

			Panel dropPanel = new Panel();
			dropPanel.Size = new System.Drawing.Size(250, 160);
			dropPanel.Controls.Add(_list);
			dropPanel.Controls.Add(_allButton);

			ToolStripControlHost host = new ToolStripControlHost(dropPanel);
			host.Margin = Padding.Empty;
			host.Padding = Padding.Empty;
			_dropDown = new ToolStripDropDown();
			_dropDown.Padding = Padding.Empty;
			_dropDown.Items.Add(host);

			_toolTip = new ToolTip();

			Controls.Add(_text);
			Controls.Add(_dropButton);
			Size = new System.Drawing.Size(271, 22);
		}

		#region Properties

		/// <summary>
		/// Text shown while nothing is checked.
		/// </summary>
		public string Caption
		{
			get { return _caption; }
			set { _caption = value ?? string.Empty; UpdateText(); }
		}

		/// <summary>
		/// The list of elements to choose from (an IList, or an IListSource).
		/// </summary>
		public object DataSource
		{
			get { return _dataSource; }
			set { _dataSource = value; Rebuild(); }
		}

		public string DataMember
		{
			get { return _dataMember; }
			set { _dataMember = value ?? string.Empty; }
		}

		/// <summary>
		/// The checked keys joined by commas; empty when nothing is checked.
		/// </summary>
		[Bindable(true)]
		public string SelectedRecords
		{
			get { return _selectedRecords; }
			set
			{
				string records = value ?? string.Empty;
				if (records == _selectedRecords)
					return;
				_selectedRecords = records;
				CheckItems();
				UpdateText();
				OnSelectedRecordsChanged();
			}
		}

		/// <summary>
		/// The most keys that may be checked; 0 for no limit.
		/// </summary>
		public int MaxCheckedItems
		{
			get { return _maxCheckedItems; }
			set { _maxCheckedItems = value; }
		}

		/// <summary>
		/// Whether the "All" button of the list can be pressed.
		/// </summary>
		public bool AllButtonEnable
		{
			get { return _allButton.Enabled; }
			set { _allButton.Enabled = value; }
		}

		/// <summary>
		/// Whether the list shows an "All" button.
		/// </summary>
		public bool AllButtonVisible
		{
			get { return _allButton.Visible; }
			set { _allButton.Visible = value; }
		}

		/// <summary>
		/// Whether SelectAll may check every element.
		/// </summary>
		public bool EnabledSelectAllButton
		{
			get { return _enabledSelectAllButton; }
			set { _enabledSelectAllButton = value; }
		}

		/// <summary>
		/// Whether the control shows the chosen texts as a tool tip.
		/// </summary>
		public bool ShowToolTip
		{
			get { return _showToolTip; }
			set { _showToolTip = value; UpdateText(); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Takes the elements of the source and binds SelectedRecords to the target's member.
		/// </summary>
		public void BindToSource(object source, object target, string member)
		{
			DataSource = source;
			// No key checked goes back as null, the request's "no filter".
			Binding binding = new Binding("SelectedRecords", target, member, true, DataSourceUpdateMode.OnPropertyChanged);
			binding.Parse += delegate(object sender, ConvertEventArgs e)
			{
				if (string.IsNullOrEmpty(e.Value as string))
					e.Value = null;
			};
			DataBindings.Add(binding);
		}

		/// <summary>
		/// Fills the list again from the data source (after the source changed in place) and
		/// drops checked keys that are no longer in it.
		/// </summary>
		public void Rebuild()
		{
			// The bound value may have been changed in code (the request raises no change
			// events), so it is read again first.
			Binding binding = DataBindings["SelectedRecords"];
			if (binding != null)
				binding.ReadValue();

			_filling = true;
			try
			{
				_list.Items.Clear();
				foreach (object element in GetElements())
				{
					_list.Items.Add(new ListEntry(element));
				}
			}
			finally
			{
				_filling = false;
			}

			List<string> kept = new List<string>();
			foreach (string key in SplitRecords(_selectedRecords))
			{
				if (IndexOfKey(key) >= 0)
					kept.Add(key);
			}
			string records = string.Join(Splitter, kept.ToArray());
			if (records != _selectedRecords)
			{
				_selectedRecords = records;
				OnSelectedRecordsChanged();
			}
			CheckItems();
			UpdateText();
		}

		public void SelectAll()
		{
			if (!_enabledSelectAllButton)
				return;
			List<string> keys = new List<string>();
			foreach (ListEntry entry in _list.Items)
			{
				if (_maxCheckedItems > 0 && keys.Count >= _maxCheckedItems)
					break;
				keys.Add(entry.Key);
			}
			SelectedRecords = string.Join(Splitter, keys.ToArray());
		}

		public void UnSelectAll()
		{
			SelectedRecords = string.Empty;
		}

		#endregion

		#region Private

		protected virtual void OnSelectedRecordsChanged()
		{
			EventHandler handler = SelectedRecordsChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (!Enabled)
				_dropDown.Close();
		}

		private void ShowDropDown()
		{
			if (!Enabled)
				return;
			_dropDown.Items[0].Size = new System.Drawing.Size(Math.Max(Width, 150), 160);
			_dropDown.Show(this, 0, Height);
		}

		private IEnumerable GetElements()
		{
			object source = _dataSource;
			IListSource listSource = source as IListSource;
			if (listSource != null)
				source = listSource.GetList();
			IEnumerable elements = source as IEnumerable;
			if (elements == null || source is string)
				return new object[0];
			return elements;
		}

		private void List_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (_filling)
				return;

			List<string> keys = new List<string>();
			for (int i = 0; i < _list.Items.Count; i++)
			{
				bool isChecked = i == e.Index ? e.NewValue == CheckState.Checked : _list.GetItemChecked(i);
				if (isChecked)
					keys.Add(((ListEntry)_list.Items[i]).Key);
			}
			if (_maxCheckedItems > 0 && keys.Count > _maxCheckedItems)
			{
				e.NewValue = e.CurrentValue;
				return;
			}

			_selectedRecords = string.Join(Splitter, keys.ToArray());
			UpdateText(e.Index, e.NewValue == CheckState.Checked);
			OnSelectedRecordsChanged();
		}

		private void CheckItems()
		{
			_filling = true;
			try
			{
				List<string> keys = new List<string>(SplitRecords(_selectedRecords));
				for (int i = 0; i < _list.Items.Count; i++)
				{
					_list.SetItemChecked(i, keys.Contains(((ListEntry)_list.Items[i]).Key));
				}
			}
			finally
			{
				_filling = false;
			}
		}

		private int IndexOfKey(string key)
		{
			for (int i = 0; i < _list.Items.Count; i++)
			{
				if (((ListEntry)_list.Items[i]).Key == key)
					return i;
			}
			return -1;
		}

		private void UpdateText()
		{
			UpdateText(-1, false);
		}

		/// <summary>
		/// Shows the texts of the checked elements; changingIndex is an element whose check is
		/// about to change to changingValue.
		/// </summary>
		private void UpdateText(int changingIndex, bool changingValue)
		{
			List<string> texts = new List<string>();
			for (int i = 0; i < _list.Items.Count; i++)
			{
				bool isChecked = i == changingIndex ? changingValue : _list.GetItemChecked(i);
				if (isChecked)
					texts.Add(_list.Items[i].ToString());
			}
			string text = texts.Count == 0 ? _caption : string.Join(", ", texts.ToArray());
			_text.Text = text;
			_toolTip.SetToolTip(_text, _showToolTip ? text : string.Empty);
		}

		private static IEnumerable<string> SplitRecords(string records)
		{
			if (string.IsNullOrEmpty(records))
				yield break;
			foreach (string key in records.Split(new string[] { Splitter }, StringSplitOptions.RemoveEmptyEntries))
			{
				yield return key.Trim();
			}
		}

		/// <summary>
		/// One element of the list with its key and text.
		/// </summary>
		private class ListEntry
		{
			public readonly string Key;
			private readonly string _text;

			public ListEntry(object element)
			{
				Item item = element as Item;
				if (item != null)
				{
					Key = item.Id.ToString(System.Globalization.CultureInfo.InvariantCulture);
					_text = item.Value;
				}
				else
				{
					Key = Convert.ToString(element, System.Globalization.CultureInfo.InvariantCulture);
					_text = Key;
				}
			}

			public override string ToString()
			{
				return _text;
			}
		}

		#endregion
	}
}
