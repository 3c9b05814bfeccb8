/*
 * Localizes the option texts of UltraOptionSet controls, keyed by each item's data value converted
 * to a string. Read emits one Caption per ValueListItem, with DisplayText as text and the string
 * form of DataValue as "key". Write finds the first item whose data value has the same string form
 * and replaces its DisplayText. Captions without a key are ignored, and failures during lookup or
 * assignment are swallowed, so an unmatched key leaves the option set unchanged.
 */
namespace ValnoLia.Localization.Core
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class ControlProcessorUltraRadio : ControlProcessor
    {
        #region Fields

        private Type[] _types;

        #endregion

        #region Constructors & Destructors

        internal ControlProcessorUltraRadio(ControlProcessor next)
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

            UltraOptionSet ultraRadio = control as UltraOptionSet;

            if (ultraRadio == null)
            {
                throw new ArgumentException("control must be UltraOptionSet", "control");
            }

            // Keyless captions do nothing; the option set has no single text localized here.
            if (caption.Parameters.ContainsKey("key"))
            {
                string key = caption.Parameters["key"];
                try
                {
                    // Compares string forms, so a DataValue of 1 matches the key "1". Array.Find
                    // returns null when nothing matches, and the following assignment then throws
                    // into the empty catch.
                    ValueListItem item = Array.Find(ultraRadio.Items.All, obj => Convert.ToString((obj as ValueListItem).DataValue) == key) as ValueListItem;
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

            UltraOptionSet ultraRadio = control as UltraOptionSet;

            if (!(control is UltraOptionSet))
            {
                throw new ArgumentException("control must be UltraOptionSet", "control");
            }

            // Capacity equals the item count, since each option yields exactly one caption.
            List<Caption> captions = new List<Caption>(ultraRadio.Items.Count);

            // Every entry in Items is cast to ValueListItem. An empty option set returns an empty
            // array rather than null.
            foreach (ValueListItem item in ultraRadio.Items)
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
                    typeof(UltraOptionSet)
                };
            }

            return _types;
        }

        #endregion
    }
}
