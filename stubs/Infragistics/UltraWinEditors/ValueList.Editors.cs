// Stand-in for the Infragistics WinForms controls (not the original library): the members of the
// shared ValueList types that the editor controls need.
namespace Infragistics.Win
{
    public partial class ValueListItemsCollection
    {
        public void RemoveAt(int index)
        {
            Remove(this[index]);
        }
    }
}
