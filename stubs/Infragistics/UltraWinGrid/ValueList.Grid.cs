// Stand-in for the Infragistics WinForms controls (not the original library): what grid cells need of a
// value list besides the core's (added here by the grid): the data value at an index.
namespace Infragistics.Win
{
    public partial class ValueList
    {
        public object GetValue(int index) => ValueListItems[index].DataValue;
    }
}
