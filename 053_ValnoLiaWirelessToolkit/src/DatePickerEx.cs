using System.Windows.Controls;

namespace ValnoLia.Wireless.Toolkit
{
    /// <summary>
    /// The toolkit's date picker: a DatePicker, with its look and behaviour, under the name the
    /// toolkit's screens use.
    /// </summary>
    public class DatePickerEx : DatePicker
    {
    }
}
