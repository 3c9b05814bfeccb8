/*
 * Reads and writes the item texts of ComboBox controls, as one Caption per item keyed by a "key"
 * parameter. For bound lists, Read takes the key from the item's value member and the text from
 * its display member. For unbound lists, both come from the item's string form. Write finds the
 * item whose key matches and replaces its display text, so a caption can only be written back with
 * the key Read produced. Bound items are either DataRowView rows, read by column name, or plain
 * objects, read through a case-insensitive property lookup.
 */
namespace ValnoLia.Localization.Core
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Reflection;
    using System.Windows.Forms;

    internal class ControlProcessorCombo : ControlProcessor
    {
        #region Fields

        /// <summary>
        /// Built on the first call to GetRequestedTypes and reused afterwards.
        /// </summary>
        private Type[] _types;

        #endregion

        #region Constructors & Destructors

        internal ControlProcessorCombo(ControlProcessor next)
            : base(next)
        {
        }

        #endregion

        #region Properties & Events

        #endregion

        #region Methods

        internal override void WriteConcrete(Control control, Caption caption)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "control is null.");
            }

            if (caption == null)
            {
                throw new ArgumentException("caption is null or empty.", "caption");
            }

            ComboBox comboBox = control as ComboBox;

            if (comboBox == null)
            {
                throw new ArgumentException("control must be UltraComboEditor", "control");
            }

            // An empty list has nothing to localize, so the data source is never touched.
            if (comboBox.Items.Count == 0)
            {
                return;
            }

            // Captions without a "key" parameter are ignored for combo boxes.
            if (caption.Parameters.ContainsKey("key"))
            {
                string key = caption.Parameters["key"];
                // Any exception during lookup or assignment is swallowed, for example one caused
                // by a member name that matches no property. The combo then keeps its old text.
                try
                {
                    // Bound case: each item's value-member value is compared as a string with the
                    // key, and only the first match is updated.
                    if (comboBox.DataSource != null)
                    {
                        for (int i = 0; i < comboBox.Items.Count; i++)
                        {
                            object item = comboBox.Items[i];

                            if (item is DataRowView)
                            {
                                DataRowView rowView = item as DataRowView;
                                // Both sides are compared as strings, so the key "5" matches an
                                // integer column value of 5.
                                if (Convert.ToString(rowView[comboBox.ValueMember]) == key)
                                {
                                    rowView[comboBox.DisplayMember] = caption.Text;
                                    // Update asks the control to repaint, so the new row text
                                    // shows.
                                    comboBox.Update();
                                    // AcceptChanges commits the new display text to the row, so
                                    // the row is no longer marked as changed.
                                    rowView.Row.AcceptChanges();
                                    break;
                                }
                            }
                            else
                            {
                                // Property names are matched ignoring case, so a ValueMember of
                                // "id" finds a property named Id.
                                Type itemType = item.GetType();
                                if (Convert.ToString(GetPropertySafe(itemType, comboBox.ValueMember).GetValue(item, null)) == key)
                                {
                                    GetPropertySafe(itemType, comboBox.DisplayMember).SetValue(item, caption.Text, null);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Unbound case: items are matched by their string form, and the matching
                        // entry is replaced by the caption's text string rather than the original
                        // object.
                        for (int i = 0; i < comboBox.Items.Count; i++)
                        {
                            if (Convert.ToString(comboBox.Items[i]) == key)
                            {
                                comboBox.Items[i] = caption.Text;
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        internal override Caption[] ReadConcrete(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "control is null.");
            }

            ComboBox comboBox = control as ComboBox;

            if (comboBox == null)
            {
                throw new ArgumentException("control must be UltraComboEditor", "control");
            }

            // Capacity is sized to the item count; each item yields at most one caption.
            List<Caption> captions = new List<Caption>(comboBox.Items.Count);

            // An empty combo returns null rather than an empty array.
            if (comboBox.Items.Count == 0)
            {
                return null;
            }

            if (comboBox.DataSource != null)
            {
                // A combo bound to an ArrayList returns null and contributes no captions.
                if (comboBox.DataSource is ArrayList)
                {
                    return null;
                }

                // Every item is read, so one caption is produced for each item of a bound list.
                // Items whose members do not match a property are skipped.
                foreach (object item in comboBox.Items)
                {
                    if (item is DataRowView)
                    {
                        DataRowView row = item as DataRowView;
                        Caption caption = new Caption();
                        caption.Text = Convert.ToString(row[comboBox.DisplayMember]);
                        caption.Parameters.Add("key", Convert.ToString(row[comboBox.ValueMember]));
                        captions.Add(caption);
                    }
                    else
                    {
                        Type itemType = item.GetType();

                        PropertyInfo valueInfo = GetPropertySafe(itemType, comboBox.ValueMember);
                        PropertyInfo displayInfo = GetPropertySafe(itemType, comboBox.DisplayMember);

                        if (valueInfo == null || displayInfo == null)
                        {
                            continue;
                        }

                        object val = valueInfo.GetValue(item, null);
                        object disp = displayInfo.GetValue(item, null);

                        Caption caption = new Caption();
                        caption.Text = Convert.ToString(disp);
                        caption.Parameters.Add("key", Convert.ToString(val));
                        captions.Add(caption);

                    }
                }
            }
            else
            {
                // Text and key are both the item's string form. For example, item "Red" gives Text
                // "Red" and key "Red", and Write finds it again by that same string.
                foreach (object item in comboBox.Items)
                {
                    Caption caption = new Caption();
                    caption.Text = Convert.ToString(item);
                    caption.Parameters.Add("key", Convert.ToString(item));
                    captions.Add(caption);
                }
            }

            return captions.ToArray();
        }

        protected override Type[] GetRequestedTypes()
        {
            if (_types == null)
            {
                // Only ComboBox and types derived from it are claimed.
                _types = new[]
                {
                    typeof(ComboBox)
                };
            }

            return _types;
        }

        /// <summary>
        /// Scans the type's public properties and returns the first whose name matches ignoring
        /// case. Returns null when none matches, which includes a null member name.
        /// </summary>
        private PropertyInfo GetPropertySafe(Type type, string name)
        {
            foreach (PropertyInfo info in type.GetProperties())
            {
                if (string.Compare(info.Name, name, true) == 0)
                {
                    return info;
                }
            }

            return null;
        }

        #endregion
    }
}
