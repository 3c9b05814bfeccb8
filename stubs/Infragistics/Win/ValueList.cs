// Stand-in for the Infragistics WinForms controls (not the original library): ValueList, the list of
// data value / display text pairs that combo editors and grid columns show and pick from.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>A list that maps data values to display texts.</summary>
    public partial interface IValueList
    {
        string GetText(object dataValue, ref int index);
        object GetValue(string text, ref int index);

        /// <summary>The index of the item picked last (-1 when none).</summary>
        int SelectedItemIndex { get; set; }
    }

    public partial class ValueList : KeyedSubObjectBase, IValueList
    {
        private readonly ValueListItemsCollection items;

        public ValueList()
        {
            items = new ValueListItemsCollection(this);
        }

        /// <summary>The designer passes a number the grid columns built with the same number are linked by.</summary>
        public ValueList(int contextID) : this()
        {
            ContextID = contextID;
        }

        internal int? ContextID { get; }

        public ValueListItemsCollection ValueListItems => items;

        public Appearance Appearance { get; set; } = new Appearance();

        public ValueListDisplayStyle DisplayStyle { get; set; }

        public ValueListSortStyle SortStyle { get; set; }

        /// <summary>How the list's drop-down draws its items.</summary>
        public System.Windows.Forms.DrawMode DrawMode { get; set; }

        public int ItemCount => items.Count;

        /// <summary>The index of the item picked last from the list (-1 when none).</summary>
        public int SelectedItemIndex { get; set; } = -1;

        public ValueListItem SelectedItem
        {
            get => SelectedItemIndex >= 0 && SelectedItemIndex < items.Count ? items[SelectedItemIndex] : null;
            set => SelectedItemIndex = value == null ? -1 : items.IndexOf(value);
        }

        public ValueListItem FindByDataValue(object dataValue)
        {
            foreach (ValueListItem item in items)
            {
                if (Equals(item.DataValue, dataValue) ||
                    (item.DataValue != null && dataValue != null && item.DataValue.ToString() == dataValue.ToString()))
                    return item;
            }
            return null;
        }

        public string GetText(object dataValue, ref int index)
        {
            ValueListItem item = FindByDataValue(dataValue);
            index = item == null ? -1 : items.IndexOf(item);
            return item?.DisplayText;
        }

        public object GetValue(string text, ref int index)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (string.Equals(items[i].DisplayText, text, StringComparison.CurrentCultureIgnoreCase))
                {
                    index = i;
                    return items[i].DataValue;
                }
            }
            index = -1;
            return null;
        }

        public ValueList Clone()
        {
            var copy = new ValueList { Key = Key, Tag = Tag, DisplayStyle = DisplayStyle, SortStyle = SortStyle };
            foreach (ValueListItem item in items)
                copy.ValueListItems.Add(item.DataValue, item.DisplayText);
            return copy;
        }

        /// <summary>Raised when items are added or removed, so bound editors can refresh.</summary>
        internal event EventHandler ItemsChanged;

        internal void OnItemsChanged()
        {
            ItemsChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A data value with the text that shows it.</summary>
    public partial class ValueListItem : KeyedSubObjectBase
    {
        public ValueListItem()
        {
        }

        public ValueListItem(object dataValue) : this(dataValue, dataValue?.ToString())
        {
        }

        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; set; }

        private string displayText;

        public string DisplayText
        {
            get => displayText ?? DataValue?.ToString() ?? string.Empty;
            set => displayText = value;
        }

        public Appearance Appearance { get; set; } = new Appearance();

        /// <summary>The list object the item was made from when the list is filled from data.</summary>
        public object ListObject { get; internal set; }

        /// <summary>The value list that holds this item, if any.</summary>
        internal ValueList ValueList { get; set; }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    public partial class ValueListItemsCollection : KeyedSubObjectsCollectionBase, IEnumerable<ValueListItem>
    {
        private readonly ValueList owner;

        internal ValueListItemsCollection(ValueList owner)
        {
            this.owner = owner;
        }

        public ValueListItem this[int index] => (ValueListItem)Items[index];

        public ValueListItem Add(object dataValue)
        {
            return Add(new ValueListItem(dataValue));
        }

        public ValueListItem Add(object dataValue, string displayText)
        {
            return Add(new ValueListItem(dataValue, displayText));
        }

        public ValueListItem Add(ValueListItem item)
        {
            item.ValueList = owner;
            Items.Add(item);
            owner.OnItemsChanged();
            return item;
        }

        public void AddRange(ValueListItem[] items)
        {
            foreach (ValueListItem item in items)
            {
                item.ValueList = owner;
                Items.Add(item);
            }
            owner.OnItemsChanged();
        }

        public void Clear()
        {
            Items.Clear();
            owner.SelectedItemIndex = -1;
            owner.OnItemsChanged();
        }

        public bool Contains(ValueListItem item)
        {
            return Items.Contains(item);
        }

        public void Remove(ValueListItem item)
        {
            Items.Remove(item);
            if (owner.SelectedItemIndex >= Items.Count)
                owner.SelectedItemIndex = -1;
            owner.OnItemsChanged();
        }

        IEnumerator<ValueListItem> IEnumerable<ValueListItem>.GetEnumerator()
        {
            foreach (object item in Items.ToArray())
                yield return (ValueListItem)item;
        }
    }
}
