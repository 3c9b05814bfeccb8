using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace ValnoLia.Wireless.Toolkit
{
    /// <summary>
    /// The items of a toolkit combo box; bound lists follow additions and removals. In a combo
    /// with check boxes, the ticked items are the selection.
    /// </summary>
    public class ObservableComboItemList : ObservableCollection<ComboItem>
    {
        /// <summary>
        /// The IDs of the ticked items, joined with ","; e.g. IDs 3 and 7 give "3,7", none gives
        /// an empty string. Setting it ticks exactly the items whose ID is in the list (null or
        /// empty ticks none).
        /// </summary>
        public string SelectedRecords
        {
            get
            {
                return string.Join(",", this.Where(item => item.IsChecked).Select(item => item.ID.ToString()));
            }
            set
            {
                var ids = (value ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(id => id.Trim())
                    .ToList();
                foreach (var item in this)
                    item.IsChecked = ids.Contains(item.ID.ToString());
            }
        }

        /// <summary>
        /// True when there is at least one item and every item is ticked.
        /// </summary>
        public bool IsAllSelected
        {
            get { return this.Count > 0 && this.All(item => item.IsChecked); }
        }

        public void SelectAll()
        {
            foreach (var item in this)
                item.IsChecked = true;
        }

        /// <summary>
        /// The texts of the ticked items, joined with ", "; e.g. "A, B".
        /// </summary>
        public override string ToString()
        {
            return string.Join(", ", this.Where(item => item.IsChecked).Select(item => item.ToString()));
        }
    }
}
