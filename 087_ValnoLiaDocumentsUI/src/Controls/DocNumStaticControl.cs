using System;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Documents.Client.Management;
using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Documents.UI.Controls
{
    /// <summary>
    /// Read-only field beside the document number: it shows the number title of the document
    /// type the document is bound to (its BindingMember names the document type id).
    /// </summary>
    [ToolboxBitmap(typeof(Label))]
    public class DocNumStaticControl : EditorControl
    {
        public DocNumStaticControl()
            : base()
        {
            this.Name = "DocNumStaticControl";
            base.ReadOnly = true;
            if (this.TextEditor != null)
                this.TextEditor.TabStop = false;
        }

        public override bool ReadOnly
        {
            get { return true; }
            set { base.ReadOnly = true; }
        }

        public override void OnBindDocument()
        {
            if (DesignMode)
                return;

            // The document type id is only read: the shown text is the type's number title.
            try
            {
                object documentTypeId = this.Value;
                DocumentType documentType = documentTypeId == null ? null :
                    DictionarySource.LookupDictionaryObject("DocumentTypes", documentTypeId, false) as DocumentType;
                this.Text = documentType == null ? string.Empty : documentType.NumberTitle;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
    }
}
