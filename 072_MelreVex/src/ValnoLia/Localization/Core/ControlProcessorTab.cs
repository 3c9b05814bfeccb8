/*
 * Localizes the page titles of a standard TabControl. Read emits one Caption per tab page, with
 * the page's Text as text and its Name as the "key" parameter. Write finds the page by that key
 * through the TabPages string indexer and sets its Text. Captions without a key are ignored.
 * Exceptions from the page lookup are caught, so an unmatched key does not reach the caller.
 */
namespace ValnoLia.Localization.Core
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class ControlProcessorTab : ControlProcessor
    {
        #region Fields

        private Type[] _types;

        #endregion

        #region Constructors & Destructors

        internal ControlProcessorTab(ControlProcessor next)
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

            TabControl tabControl = control as TabControl;

            if (tabControl == null)
            {
                throw new ArgumentException("control must be TabControl", "control");
            }

            // Only keyed captions address a page; the tab control's own Text is not localized by
            // this processor.
            if (caption.Parameters.ContainsKey("key"))
            {
                string key = caption.Parameters["key"];
                try
                {
                    // The key must equal the page Name as Read produced it. An unmatched key makes
                    // this line throw, and the catch below absorbs it.
                    tabControl.TabPages[key].Text = caption.Text;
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

            TabControl tabControl = control as TabControl;

            if (!(control is TabControl))
            {
                throw new ArgumentException("control must be TabControl", "control");
            }

            // Capacity equals the page count, since every page yields exactly one caption.
            List<Caption> captions = new List<Caption>(tabControl.TabPages.Count);

            // Each page is emitted, including pages with an empty Name, which then carry an empty
            // key.
            foreach (TabPage tab in tabControl.TabPages)
            {
                Caption caption = new Caption();
                caption.Text = tab.Text;
                caption.Parameters.Add("key", tab.Name);
                captions.Add(caption);
            }

            return captions.ToArray();
        }

        /// <summary>
        /// Only TabControl and types derived from it are claimed.
        /// </summary>
        protected override Type[] GetRequestedTypes()
        {
            if (_types == null)
            {
                _types = new[]
                {
                    typeof(TabControl)
                };
            }

            return _types;
        }

        #endregion
    }
}
