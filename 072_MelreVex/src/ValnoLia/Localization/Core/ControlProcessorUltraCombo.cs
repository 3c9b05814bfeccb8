/*
 * Localizes the item texts of UltraComboEditor controls, keyed by each item's data value converted
 * to a string. Read emits one Caption per ValueListItem, with DisplayText as text and the string
 * form of DataValue as "key". Write searches Items.All for the first item whose data value has
 * that same string form and sets its DisplayText. Captions without a key are ignored, and any
 * failure during the search or assignment is swallowed.
 */
namespace ValnoLia.Localization.Core
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class ControlProcessorUltraCombo : ControlProcessor
    {
        #region Fields

        private Type[] _types;

        #endregion

        #region Constructors & Destructors

        internal ControlProcessorUltraCombo(ControlProcessor next)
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

            UltraComboEditor ultraCombo = control as UltraComboEditor;

            if (ultraCombo == null)
            {
                throw new ArgumentException("control must be UltraComboEditor", "control");
            }

            // Keyless captions are skipped; there is no caption for the editor's own text here.
            if (caption.Parameters.ContainsKey("key"))
            {
                string key = caption.Parameters["key"];
                try
                {
                    // Matching uses string forms, so a DataValue of 3 matches the key "3". When
                    // nothing matches, Array.Find returns null, the next line throws into the
                    // empty catch, and the caption is dropped.
                    ValueListItem item = Array.Find(ultraCombo.Items.All, obj => Convert.ToString((obj as ValueListItem).DataValue) == key) as ValueListItem;
                    item.DisplayText = caption.Text;
                }
                catch { }
            }
        }

        internal override Caption[] ReadConcrete(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "control is null.");
            }

            UltraComboEditor ultraCombo = control as UltraComboEditor;

            if (!(control is UltraComboEditor))
            {
                throw new ArgumentException("control must be UltraComboEditor", "control");
            }

            // An editor with no items returns an empty array, not null.
            List<Caption> captions = new List<Caption>(ultraCombo.Items.Count);

            // The foreach casts every entry in Items to ValueListItem.
            foreach (ValueListItem item in ultraCombo.Items)
            {
                Caption caption = new Caption();
                caption.Text = item.DisplayText;
                caption.Parameters.Add("key", Convert.ToString(item.DataValue));
                captions.Add(caption);
            }

            return captions.ToArray();
        }

        protected override Type[] GetRequestedTypes()
        {
            if (_types == null)
            {
                _types = new[]
                {
                    typeof(UltraComboEditor)
                };
            }

            return _types;
        }

        #endregion
    }
}
