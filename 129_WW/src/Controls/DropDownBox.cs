using System;
using System.Windows.Forms;

namespace WW.Controls
{
    /// <summary>
    /// A drop-down list whose selection is read and set by key: the item's value (ValueMember) when
    /// the list is bound with a value member, else the item's position.
    /// </summary>
    public class DropDownBox : ComboBox
    {
        /// <summary>
        /// The key of the selected item (-1 when nothing is selected). Setting a key that no item has
        /// clears the selection.
        /// </summary>
        public long SelectedKey
        {
            get
            {
                if (SelectedIndex < 0)
                {
                    return -1;
                }

                if (HasValueMember)
                {
                    object value = SelectedValue;
                    return value == null || value is DBNull ? -1 : Convert.ToInt64(value);
                }

                return SelectedIndex;
            }
            set
            {
                if (HasValueMember)
                {
                    for (int i = 0; i < Items.Count; i++)
                    {
                        object itemValue = FilterItemOnProperty(Items[i], ValueMember);
                        if (itemValue != null && !(itemValue is DBNull) && Convert.ToInt64(itemValue) == value)
                        {
                            SelectedIndex = i;
                            return;
                        }
                    }

                    SelectedIndex = -1;
                }
                else
                {
                    SelectedIndex = value >= 0 && value < Items.Count ? (int)value : -1;
                }
            }
        }

        private bool HasValueMember
        {
            get { return DataSource != null && !string.IsNullOrEmpty(ValueMember); }
        }
    }
}
