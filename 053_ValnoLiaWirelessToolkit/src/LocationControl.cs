using System;
using System.ComponentModel;
using System.Windows.Controls;
using MelreVex.Wireless.Business;
using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Wireless.Toolkit
{
    /// <summary>
    /// A drop-down of the company's active stores, ticked with check boxes. The stores are read
    /// from the client's store dictionary when the control is made (not in the designer).
    /// </summary>
    public class LocationControl : UserControl, IDisposable
    {
        private readonly ComboWithCheckboxes _combo = new ComboWithCheckboxes();
        private bool _disposed;

        public LocationControl()
        {
            Content = _combo;
            _combo.SelectionChanged += Combo_SelectionChanged;

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                LocationsSource = LoadLocations();
            }
        }

        /// <summary>
        /// The stores; their IsChecked is the selection and SelectedRecords their ticked IDs.
        /// </summary>
        public ObservableComboItemList LocationsSource
        {
            get { return _combo.ItemsSource; }
            set { _combo.ItemsSource = value; }
        }

        /// <summary>
        /// The text shown while no store is ticked.
        /// </summary>
        public string LocationDefaultText
        {
            get { return _combo.DefaultText; }
            set { _combo.DefaultText = value; }
        }

        /// <summary>
        /// True when there are stores and every one is ticked.
        /// </summary>
        public bool IsAllSelected
        {
            get { return _combo.IsAllSelected; }
        }

        /// <summary>
        /// The IDs of the ticked stores joined with ","; setting it ticks exactly those stores.
        /// </summary>
        public string SelectedRecords
        {
            get { return _combo.SelectedRecords; }
            set { _combo.SelectedRecords = value; }
        }

        /// <summary>
        /// Raised when the user ticks or clears a store.
        /// </summary>
        public event EventHandler SelectionChanged;

        public void SelectAll()
        {
            _combo.SelectAll();
        }

        /// <summary>
        /// Lets the store list go and stops forwarding the selection; the control is not used
        /// after this.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
                return;
            _disposed = true;
            _combo.SelectionChanged -= Combo_SelectionChanged;
            _combo.ItemsSource = null;
            SelectionChanged = null;
        }

        private void Combo_SelectionChanged(object sender, EventArgs e)
        {
            EventHandler handler = SelectionChanged;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// One entry per active store (ID and display name). A failed read is logged and leaves
        /// the list empty.
        /// </summary>
        private static ObservableComboItemList LoadLocations()
        {
            var list = new ObservableComboItemList();
            try
            {
                LocationItem[] stores = DictionarySource.GetStoreList();
                if (stores != null)
                {
                    foreach (LocationItem store in stores)
                        list.Add(new ComboItem(store.ID, store.DisplayName, store));
                }
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
            return list;
        }
    }
}
