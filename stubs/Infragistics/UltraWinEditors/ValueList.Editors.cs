// Stand-in for the Infragistics WinForms controls (not the original library): the members of the
// shared ValueList types that the editor controls' callers need.
namespace Infragistics.Win
{
    public partial class ValueListItemsCollection
    {
        public void RemoveAt(int index)
        {
            Remove(this[index]);
        }

        /// <summary>Puts a new item at the given position.</summary>
        public ValueListItem Insert(int index, object dataValue, string displayText)
        {
            var item = new ValueListItem(dataValue, displayText);
            Add(item);
            Items.Remove(item);
            Items.Insert(index, item);
            item.ValueList?.OnItemsChanged();
            return item;
        }
    }
}
