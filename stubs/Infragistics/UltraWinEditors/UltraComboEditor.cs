// Stand-in for the Infragistics WinForms controls (not the original library): UltraComboEditor, a
// WinForms ComboBox whose items are the ValueListItems of a ValueList (filled by code or from a bound
// DataSource), with an object Value that is the selected item's DataValue.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraComboEditor : ComboBox, ISupportInitialize
    {
        private readonly AppearanceHolder appearance;
        private ValueList valueList;
        private object dataSource;
        private string displayMember = string.Empty;
        private string valueMember = string.Empty;
        private Infragistics.Win.DropDownStyle dropDownStyle = Infragistics.Win.DropDownStyle.Default;
        private Infragistics.Win.AutoCompleteMode autoCompleteMode;
        private bool syncing;
        private object pendingValue;
        private bool readOnly;
        private int initializing;

        public UltraComboEditor()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            appearance = new AppearanceHolder(() => EditorLook.Apply(this, appearance.Value));
            ValueList = new ValueList();
        }

        /// <summary>The list the items come from.</summary>
        public ValueList ValueList
        {
            get => valueList;
            set
            {
                if (valueList != null)
                    valueList.ItemsChanged -= OnValueListChanged;
                valueList = value ?? new ValueList();
                valueList.ItemsChanged += OnValueListChanged;
                SyncItems();
            }
        }

        public new ValueListItemsCollection Items => valueList.ValueListItems;

        public new ValueListItem SelectedItem
        {
            get => base.SelectedItem as ValueListItem;
            set
            {
                SyncItems();
                base.SelectedItem = value;
            }
        }

        /// <summary>The selected item's index; one past the items (0 of an empty list: 034's DocChooserForm shows a vendor without documents so) selects none.</summary>
        public new int SelectedIndex
        {
            get => base.SelectedIndex;
            set
            {
                SyncItems();
                base.SelectedIndex = value < base.Items.Count ? value : -1;
            }
        }

        /// <summary>The selected item's DataValue; the typed text when nothing is selected in a DropDown style editor.</summary>
        [Bindable(true)]
        public object Value
        {
            get
            {
                if (base.SelectedItem is ValueListItem item)
                    return item.DataValue;
                if (DropDownStyle != Infragistics.Win.DropDownStyle.DropDownList && !string.IsNullOrEmpty(Text))
                    return Text;
                return null;
            }
            set
            {
                SyncItems();
                ValueListItem item = value == null || value is DBNull ? null : valueList.FindByDataValue(value);
                pendingValue = item == null && value != null && !(value is DBNull) ? value : null;
                if (item != null)
                {
                    base.SelectedItem = item;
                    return;
                }
                base.SelectedIndex = -1;
                if (DropDownStyle != Infragistics.Win.DropDownStyle.DropDownList)
                    Text = value == null || value is DBNull ? string.Empty : value.ToString();
            }
        }

        public new Infragistics.Win.DropDownStyle DropDownStyle
        {
            get => dropDownStyle;
            set
            {
                dropDownStyle = value;
                base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        /// <summary>How typed text is completed from the items.</summary>
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode
        {
            get => autoCompleteMode;
            set
            {
                autoCompleteMode = value;
                switch (value)
                {
                    case Infragistics.Win.AutoCompleteMode.Append: base.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append; break;
                    case Infragistics.Win.AutoCompleteMode.Suggest: base.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest; break;
                    case Infragistics.Win.AutoCompleteMode.SuggestAppend: base.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend; break;
                    default: base.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None; break;
                }
                if (base.AutoCompleteMode != System.Windows.Forms.AutoCompleteMode.None)
                    base.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
        }

        public new object DataSource
        {
            get => dataSource;
            set { dataSource = value; DataBind(); }
        }

        public new string DisplayMember
        {
            get => displayMember;
            set { displayMember = value ?? string.Empty; DataBind(); }
        }

        public new string ValueMember
        {
            get => valueMember;
            set { valueMember = value ?? string.Empty; DataBind(); }
        }

        /// <summary>Refills the items from DataSource: one item per list row, DataValue from ValueMember, text from DisplayMember.</summary>
        public void DataBind()
        {
            if (initializing > 0)
                return;
            // A list bound from a worker thread (034's DocChooserForm loader) fills the items on the control's own thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(DataBind));
                return;
            }
            if (dataSource == null)
            {
                if (Items.Count > 0 && Items[0].ListObject != null)
                    Items.Clear();
                return;
            }
            IList list = ListBindingHelper.GetList(dataSource, null) as IList;
            var items = new System.Collections.Generic.List<ValueListItem>();
            if (list != null)
            {
                PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(list);
                PropertyDescriptor valueProperty = string.IsNullOrEmpty(valueMember) ? null : properties.Find(valueMember, true);
                PropertyDescriptor textProperty = string.IsNullOrEmpty(displayMember) ? null : properties.Find(displayMember, true);
                foreach (object row in list)
                {
                    object dataValue = valueProperty != null ? valueProperty.GetValue(row) : row;
                    object text = textProperty != null ? textProperty.GetValue(row) : dataValue;
                    items.Add(new ValueListItem(dataValue, text?.ToString()) { ListObject = row });
                }
            }
            object current = Value;
            syncing = true;
            try
            {
                Items.Clear();
                Items.AddRange(items.ToArray());
            }
            finally
            {
                syncing = false;
            }
            SyncItems();
            if (current != null)
                Value = current;
        }

        /// <summary>Shows the value list's current items in the combo box.</summary>
        public void RefreshList()
        {
            SyncItems();
        }

        private void OnValueListChanged(object sender, EventArgs e)
        {
            if (!syncing)
                SyncItems();
        }

        private void SyncItems()
        {
            if (valueList == null)
                return;
            ComboBox.ObjectCollection shown = base.Items;
            var wanted = new System.Collections.Generic.List<ValueListItem>(valueList.ValueListItems);
            if (valueList.SortStyle != ValueListSortStyle.None)
            {
                wanted.Sort((a, b) => string.Compare(a.DisplayText, b.DisplayText, StringComparison.CurrentCultureIgnoreCase));
                if (valueList.SortStyle == ValueListSortStyle.Descending)
                    wanted.Reverse();
            }
            bool same = shown.Count == wanted.Count;
            for (int i = 0; same && i < shown.Count; i++)
                same = ReferenceEquals(shown[i], wanted[i]);
            if (same)
                return;
            object selected = base.SelectedItem;
            string text = Text;
            BeginUpdate();
            try
            {
                shown.Clear();
                foreach (ValueListItem item in wanted)
                    shown.Add(item);
            }
            finally
            {
                EndUpdate();
            }
            ValueListItem pending = pendingValue == null ? null : valueList.FindByDataValue(pendingValue);
            if (pending != null)
            {
                pendingValue = null;
                base.SelectedItem = pending;
            }
            else if (selected != null && shown.Contains(selected))
                base.SelectedItem = selected;
            else if (base.DropDownStyle != ComboBoxStyle.DropDownList)
                Text = text;
        }

        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            if (e.ListItem is ValueListItem item)
                e.Value = item.DisplayText;
            else
                base.OnFormat(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            SyncItems();
            var cancel = new CancelEventArgs();
            BeforeDropDown?.Invoke(this, cancel);
            base.OnDropDown(e);
            if (cancel.Cancel || readOnly)
                BeginInvoke((MethodInvoker)(() => DroppedDown = false));
            else
                AfterDropDown?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (base.SelectedIndex >= 0)
                pendingValue = null;
            base.OnSelectedIndexChanged(e);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            if (base.SelectedIndex < 0)
                ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (readOnly)
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            SyncItems();
        }

        public bool ReadOnly
        {
            get => readOnly;
            set => readOnly = value;
        }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        /// <summary>The width of the list; 0 or less keeps the editor's width.</summary>
        public int DropDownListWidth
        {
            get => DropDownWidth;
            set => DropDownWidth = value > 0 ? value : Math.Max(1, Width);
        }

        public string NullText { get; set; }

        public bool HideSelection { get; set; }

        public AlphaBlendMode AlphaBlendMode { get; set; }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public DropDownListAlignment DropDownListAlignment { get; set; }

        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

        public UIElementButtonStyle ButtonStyle { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        public bool UseAppStyling { get; set; }

        public bool SupportThemes { get; set; }

        public DefaultableBoolean UseFlatMode { get; set; }

        public bool FlatMode { get; set; }

        public UIElementBorderStyle BorderStyle { get; set; }

        public bool ShowOverflowIndicator { get; set; }

        public ValueListSortStyle SortStyle
        {
            get => valueList.SortStyle;
            set
            {
                valueList.SortStyle = value;
                SyncItems();
            }
        }

        public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }

        /// <summary>True while the editor has the focus.</summary>
        public bool IsInEditMode => ContainsFocus;

        public event BeforeExitEditModeEventHandler BeforeExitEditMode;

        protected override void OnValidating(CancelEventArgs e)
        {
            var args = new BeforeExitEditModeEventArgs(false, false);
            BeforeExitEditMode?.Invoke(this, args);
            e.Cancel |= args.Cancel;
            base.OnValidating(e);
        }

        /// <summary>Opens the list, as a click on the drop-down arrow does.</summary>
        public new void DropDown()
        {
            DroppedDown = true;
        }

        public event EventHandler AfterDropDown;
        public event EventHandler AfterCloseUp;

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            AfterCloseUp?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler ValueChanged;
        public event EventHandler SelectionChanged;
        public event CancelEventHandler BeforeDropDown;

        public void BeginInit()
        {
            initializing++;
        }

        public void EndInit()
        {
            if (--initializing == 0 && dataSource != null)
                DataBind();
        }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>How typed text filters the suggested items.</summary>
    public enum AutoSuggestFilterMode { Default, Contains }
}
