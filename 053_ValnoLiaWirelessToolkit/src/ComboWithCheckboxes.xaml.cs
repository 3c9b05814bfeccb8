using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ValnoLia.Wireless.Toolkit
{
    /// <summary>
    /// A drop-down list whose entries are ticked with check boxes. The box shows the ticked
    /// texts, the all word when every entry is ticked, or DefaultText when none is.
    /// </summary>
    public partial class ComboWithCheckboxes : UserControl
    {
        private ObservableComboItemList _itemsSource;
        private string _defaultText = string.Empty;

        public ComboWithCheckboxes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The entries; their IsChecked is the selection.
        /// </summary>
        public ObservableComboItemList ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                _itemsSource = value;
                CheckableCombo.ItemsSource = value;
                SetText();
            }
        }

        /// <summary>
        /// The text shown while no entry is ticked.
        /// </summary>
        public string DefaultText
        {
            get { return _defaultText; }
            set
            {
                _defaultText = value ?? string.Empty;
                SetText();
            }
        }

        /// <summary>
        /// True when the list has entries and every one is ticked.
        /// </summary>
        public bool IsAllSelected
        {
            get { return _itemsSource != null && _itemsSource.IsAllSelected; }
        }

        /// <summary>
        /// The IDs of the ticked entries joined with ","; setting it ticks exactly those entries.
        /// Empty while there is no list.
        /// </summary>
        public string SelectedRecords
        {
            get { return _itemsSource != null ? _itemsSource.SelectedRecords : string.Empty; }
            set
            {
                if (_itemsSource != null)
                    _itemsSource.SelectedRecords = value;
                SetText();
            }
        }

        /// <summary>
        /// Raised when the user ticks or clears an entry; SelectAll and the SelectedRecords
        /// setter don't raise it.
        /// </summary>
        public event EventHandler SelectionChanged;

        public void SelectAll()
        {
            if (_itemsSource != null)
                _itemsSource.SelectAll();
            SetText();
        }

        private void SetText()
        {
            string text;
            if (IsAllSelected)
                text = Properties.Resources.AllWord;
            else
                text = _itemsSource != null ? _itemsSource.ToString() : string.Empty;
            CheckableCombo.Text = string.IsNullOrEmpty(text) ? _defaultText : text;
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            SetText();
            EventHandler handler = SelectionChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Entries are ticked, not picked: a picked entry is let go at once, and the text is set
        /// again once the combo has written its own, so the box keeps showing the ticked texts.
        /// </summary>
        private void CheckableCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            e.Handled = true;
            if (CheckableCombo.SelectedIndex != -1)
            {
                CheckableCombo.SelectedIndex = -1;
                Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(SetText));
            }
        }
    }
}
