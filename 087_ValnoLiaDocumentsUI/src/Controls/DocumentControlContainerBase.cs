using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Documents.UI.Controls
{
    /// <summary>
    /// Base for document field controls that host one editor (combo, currency, date, check box...).
    /// The derived control creates its editor and assigns it to EditControl; the enabled and
    /// read-only states of the container are passed on to that editor.
    /// </summary>
    public class DocumentControlContainerBase : DocumentControlBase
    {
        private Control editControl;

        public DocumentControlContainerBase()
            : base()
        {
        }

        /// <summary>
        /// The editor hosted by this container. Setting it applies the current enabled and
        /// read-only states to the editor.
        /// </summary>
        [Browsable(false)]
        public Control EditControl
        {
            get { return this.editControl; }
            set
            {
                this.editControl = value;
                ApplyState();
            }
        }

        [Browsable(false), ReadOnly(true)]
        public override bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                ApplyState();
            }
        }

        [Browsable(false), ReadOnly(true)]
        public override bool ReadOnly
        {
            get { return base.ReadOnly; }
            set
            {
                base.ReadOnly = value;
                ApplyState();
            }
        }

        /// <summary>
        /// The editor is enabled only while the container is enabled and not read-only.
        /// </summary>
        private void ApplyState()
        {
            if (this.editControl != null)
                this.editControl.Enabled = base.Enabled && !base.ReadOnly;
        }
    }
}
