using System.Collections.ObjectModel;

namespace ValnoLia.Wireless.Toolkit
{
    /// <summary>
    /// The items of a toolkit combo box; bound lists follow additions and removals.
    /// </summary>
    public class ObservableComboItemList : ObservableCollection<ComboItem>
    {
    }
}
