/*
 * Static helpers for Infragistics editors. UltraComboBoxHelper fills combo items through
 * ValueListHelper, which may add marker items for all or null, and then selects or tests those
 * markers; UltraTextBoxHelper reads and writes the StateEditorButton expected as the editor's
 * first left button.
 */
using System;
using System.Collections;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
			
using MelreVex.Data;

namespace MelreVex.Wireless.UIP
{
    public sealed class UltraComboBoxHelper
    {
        public const string AllAvailable = "<All Available>";

        /// <summary>
        /// Maps the flag to All or None and otherwise behaves like the overload taking
        /// AdditionalElementType.
        /// </summary>
        [Obsolete("For compatible with previus code. ")]
        public static void FillCombo(UltraComboEditor cmb, ICollection items, bool createAllElement)
        {
            ValueListHelper.FillValueListItemsCollection(cmb.Items,items,
                (createAllElement) ? ValueListHelper.AdditionalElementType.All : ValueListHelper.AdditionalElementType.None);
            if ((cmb.Items.Count > 0) && (cmb.SelectedIndex == -1))
                cmb.SelectedItem = cmb.Items[0];
        }

        public static void FillCombo(UltraComboEditor cmb, ICollection items, ValueListHelper.AdditionalElementType addionalElements)
        {
            ValueListHelper.FillValueListItemsCollection(cmb.Items, items, addionalElements);

            // The first item is selected only when SelectedIndex is -1, so an existing selection
            // is left alone; with no items nothing is selected.
            if (cmb.Items.Count > 0 && cmb.SelectedIndex == -1)
                cmb.SelectedItem = cmb.Items[0];
        }

        public static void FillCombo(UltraComboEditor cmb, ICollection items, 
            ValueListHelper.AdditionalElementDescription addionalElementDescription)
        {
            ValueListHelper.FillValueListItemsCollection(cmb.Items, items, addionalElementDescription);
            if ((cmb.Items.Count > 0) && (cmb.SelectedIndex == -1))
                cmb.SelectedItem = cmb.Items[0];
        }
        
        public static bool HasNotSelectedItem(UltraComboEditor cmb)
        {
            return cmb.SelectedItem == null;
        }
        public static bool IsAllSelected(UltraComboEditor cmb)
        {
            // A combo with no selection counts as showing all items, so this is true for the All
            // marker and for null.
            return ValueListHelper.IsAllElement(cmb.SelectedItem) ||cmb.SelectedItem == null;
        }
        public static bool IsNullSelected(UltraComboEditor cmb)
        {
            return ValueListHelper.IsNullElement(cmb.SelectedItem);
        }
        /// <summary>
        /// Selects the first item ValueListHelper recognises as the All marker; returns false and
        /// keeps the current selection when there is none. SetNullSelected does the same for the
        /// null marker.
        /// </summary>
        public static bool SetAllSelected(UltraComboEditor cmb)
        {
            foreach (ValueListItem item in cmb.Items)
            {
                if (ValueListHelper.IsAllElement(item))
                {
                    cmb.SelectedItem = item;
                    return true;
                }
            }
            return false;
        }
        public static bool SetNullSelected(UltraComboEditor cmb)
        {
            foreach (ValueListItem item in cmb.Items)
            {
                if (ValueListHelper.IsNullElement(item))
                {
                    cmb.SelectedItem = item;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The selection changes only when ValueListHelper finds a matching item; otherwise the old
        /// selection stays and false is returned.
        /// </summary>
        public static bool SetCombo(UltraComboEditor cmb, object value, string itemKeyValue)
        {
            ValueListItem item=ValueListHelper.FindItem(cmb.Items, value, itemKeyValue);
            if (item != null)
            {
                cmb.SelectedItem = item;
                return true;
            }
            
            return false;
        }

    }
    
    

    public sealed class UltraTextBoxHelper
    {
        private UltraTextBoxHelper()
        {	
        }

        /// <summary>
        /// These helpers cast ButtonsLeft[0] to StateEditorButton without checking, so an editor
        /// without that button throws; IsEmpty checks first.
        /// </summary>
        public static void SetWithStateButton(UltraTextEditor txtEditor, string text, bool isChecked)
        {
            txtEditor.Text = text;
            ((StateEditorButton)txtEditor.ButtonsLeft[0]).Checked = isChecked;
        }
        public static void GetWithStateButton(UltraTextEditor txtEditor, out string text, out bool isChecked)
        {
            text = txtEditor.Text;
            isChecked = ((StateEditorButton)txtEditor.ButtonsLeft[0]).Checked;
        }
        public static bool GetState(UltraTextEditor txtEditor)
        {
            return ((StateEditorButton)txtEditor.ButtonsLeft[0]).Checked;
        }
        
        public static void SetStateEnabled(UltraTextEditor txtEditor, bool enabledStatus)
        {
            ((StateEditorButton)txtEditor.ButtonsLeft[0]).Enabled = enabledStatus;
        }


        /// <summary>
        /// With a state button, the editor is empty only when the button is checked and the trimmed
        /// text is blank: unchecked with "  " gives false, checked with "  " gives true. Without
        /// one, blank text alone decides.
        /// </summary>
        public static bool IsEmpty(UltraTextEditor txtEditor)
        {
            if (txtEditor.ButtonsLeft.Count > 0 && txtEditor.ButtonsLeft[0] is StateEditorButton)
            {
                return ((StateEditorButton)txtEditor.ButtonsLeft[0]).Checked && txtEditor.Text.Trim().Length == 0;
             }
            return txtEditor.Text.Trim().Length == 0;
        }
        
    }




}
