/*
 * Localizes the tab texts of an UltraTabControl. Read emits one Caption per tab, with the tab's
 * Text as text and its Key as the "key" parameter. Write looks that key up in the Tabs collection
 * and sets the tab's Text when a tab with that key exists. Captions without a key are ignored, and
 * other exceptions during the assignment are caught so they do not reach the caller.
 */
namespace ValnoLia.Localization.Core
{
    using Infragistics.Win.UltraWinTabControl;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class ControlProcessorUltraTab : ControlProcessor
    {
        #region Fields

        private Type[] _types;

        #endregion

        #region Constructors & Destructors

        internal ControlProcessorUltraTab(ControlProcessor next)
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

            UltraTabControl tabControl = control as UltraTabControl;

            if (tabControl == null)
            {
                throw new ArgumentException("control must be UltraTabControl", "control");
            }

            // Only keyed captions address a tab; the control's own text is not handled here.
            if (caption.Parameters.ContainsKey("key"))
            {
                string key = caption.Parameters["key"];
                try
                {
                    // Exists is checked first, so an unknown key is skipped without going through
                    // the catch.
                    if (tabControl.Tabs.Exists(key))
                    {
                        tabControl.Tabs[key].Text = caption.Text;
                    }
                }
                catch
                {
                    string.Format("Tab page localization failed: {0} [{1}] --> {2}"
                        , control.Name
                        , key
                        , caption.Text);
                }
            }
        }

        internal override Caption[] ReadConcrete(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "control is null.");
            }

            UltraTabControl tabControl = control as UltraTabControl;

            if (!(control is UltraTabControl))
            {
                throw new ArgumentException("control must be UltraTabControl", "control");
            }

            // Capacity equals the tab count, since every tab yields exactly one caption.
            List<Caption> captions = new List<Caption>(tabControl.Tabs.Count);

            // Every tab is emitted whatever its Key, so Write can only reach tabs whose Key passes
            // the Exists check.
            foreach (UltraTab tab in tabControl.Tabs)
            {
                Caption caption = new Caption();
                caption.Text = tab.Text;
                caption.Parameters.Add("key", tab.Key);
                captions.Add(caption);
            }

            return captions.ToArray();
        }

        /// <summary>
        /// Only UltraTabControl and types derived from it are claimed.
        /// </summary>
        protected override Type[] GetRequestedTypes()
        {
            if (_types == null)
            {
                _types = new[]
                {
                    typeof(UltraTabControl)
                };
            }

            return _types;
        }

        #endregion
    }
}
