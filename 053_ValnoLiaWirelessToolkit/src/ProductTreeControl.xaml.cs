/*
 * Wraps a checkable combo box over a product tree loaded from ProductViewModel and keeps a summary
 * string in Text. Assigning ItemsSource, DefaultText or SelectedRecords, or calling SelectAll,
 * refreshes Text through SetText. A checkbox click also refreshes it and then raises
 * SelectionChanged. Changing OnlyCellPhone loads a new tree, so earlier check states are replaced.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows;

namespace ValnoLia.Wireless.Toolkit
{
    /// <summary>
    /// Interaction logic for ProductTreeControl.xaml
    /// </summary>
    public partial class ProductTreeControl : UserControl, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// No change callback is registered, so the extra work in the CLR setters below runs only
        /// when those wrappers are assigned, not when a value is set through SetValue elsewhere.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(ObservableProductItemList), typeof(ProductTreeControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty OnlyCellPhoneProperty = DependencyProperty.Register("OnlyCellPhone", typeof(bool), typeof(ProductTreeControl), new UIPropertyMetadata(false));

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(ProductTreeControl), new UIPropertyMetadata(string.Empty));
        public static readonly DependencyProperty DefaultTextProperty = DependencyProperty.Register("DefaultText", typeof(string), typeof(ProductTreeControl), new UIPropertyMetadata(string.Empty));

        #endregion

        public ProductTreeControl()
        {
            InitializeComponent();

            // Outside the designer the tree is loaded using OnlyCellPhone's default of false; a
            // later OnlyCellPhone assignment loads it again.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.ItemsSource = ProductViewModel.GetProductTree(this.OnlyCellPhone);
            }
        }

        #region Properties

        public ObservableProductItemList ItemsSource
        {
            get { return (ObservableProductItemList)GetValue(ItemsSourceProperty); }
            set
            {
                // The combo gets the same list reference, so checks made in the combo show up in
                // this list's ToString and SelectedRecords.
                CheckableCombo.ItemsSource = value;                
                SetValue(ItemsSourceProperty, value);                
                SetText();
            }
        }

        public bool OnlyCellPhone
        {
            get { return (bool)GetValue(OnlyCellPhoneProperty); }
            set
            {
                SetValue(OnlyCellPhoneProperty, value);
                this.ItemsSource = ProductViewModel.GetProductTree(value);
            }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public string DefaultText
        {
            get { return (string)GetValue(DefaultTextProperty); }
            set 
            {
                SetValue(DefaultTextProperty, value);
                SetText();
            }
        }

        #endregion

        private void SetText()
        {
            // Text falls back to DefaultText when there is no tree, and also when the summary is
            // null or empty.
            this.Text = this.ItemsSource != null ? this.ItemsSource.ToString() : this.DefaultText;
            if (String.IsNullOrEmpty(this.Text))
                this.Text = this.DefaultText;
        }

        void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            SetText();
            if (SelectionChanged != null)
                SelectionChanged(this, new EventArgs());
        }

        public event EventHandler SelectionChanged;

        public void SelectAll()
        {
            this.ItemsSource.SelectAll();
            SetText();
        }

        public string SelectedRecords
        {
            get { return this.ItemsSource.SelectedRecords; }
            set
            {
                this.ItemsSource.SelectedRecords = value;
                SetText();
            }
        }
        
        public bool IsAllSelected
        {
            // True only when the summary equals AllWord, meaning at least one type-4 item exists
            // and each one is checked or indeterminate.
            get { return Properties.Resources.AllWord.Equals(this.ItemsSource.ToString()); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // Copied to a local before the null check so that a handler removed between the check
            // and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }
    }
}
