using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ValnoLia.Documents.Contract.SelectDocuments;

namespace ValnoLia.Documents.UI.Components.Document.PO.Forms
{
    /// <summary>
    /// Lets the user tick which of several child documents (a purchase order's bills, for one) to
    /// open. Each row shows the document's other columns as the service returned them; OK gives
    /// the ticked documents' header ids in SelectedDocIDs.
    /// </summary>
    public class DocsToOpenForm : Form
    {
        private CheckedListBox listDocuments;
        private Button buttonOK;
        private Button buttonCancel;
        private readonly List<Guid> documentIds = new List<Guid>();

        public DocsToOpenForm(string caption, LinkedDocumentsSchema.ChildDocumentsDataTable documents)
        {
            InitializeComponent();
            this.Text = caption;

            if (documents == null)
                return;

            foreach (LinkedDocumentsSchema.ChildDocumentsRow row in documents.Rows)
            {
                if (row.RowState == DataRowState.Deleted || row.IsNull(documents.DocHeaderIdColumn))
                    continue;

                this.documentIds.Add(row.DocHeaderId);
                this.listDocuments.Items.Add(DescribeRow(row, documents.DocHeaderIdColumn));
            }
        }

        /// <summary>
        /// Header ids of the ticked documents, in list order; null until OK is pressed.
        /// </summary>
        public List<Guid> SelectedDocIDs { get; private set; }

        /// <summary>
        /// The row's non-empty values other than its id, joined; the id itself when it has none.
        /// </summary>
        private static string DescribeRow(DataRow row, DataColumn idColumn)
        {
            List<string> parts = new List<string>();
            foreach (DataColumn column in row.Table.Columns)
            {
                if (column == idColumn || row.IsNull(column))
                    continue;

                string text = Convert.ToString(row[column]);
                if (!string.IsNullOrEmpty(text))
                    parts.Add(text);
            }
            return parts.Count > 0 ? string.Join("  ", parts.ToArray()) : Convert.ToString(row[idColumn]);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            List<Guid> selected = new List<Guid>();
            foreach (int index in this.listDocuments.CheckedIndices)
            {
                selected.Add(this.documentIds[index]);
            }
            this.SelectedDocIDs = selected;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.listDocuments = new CheckedListBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // listDocuments
            // 
            this.listDocuments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listDocuments.CheckOnClick = true;
            this.listDocuments.Location = new System.Drawing.Point(12, 12);
            this.listDocuments.Name = "listDocuments";
            this.listDocuments.Size = new System.Drawing.Size(360, 184);
            this.listDocuments.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Location = new System.Drawing.Point(216, 206);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(297, 206);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // DocsToOpenForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 241);
            this.Controls.Add(this.listDocuments);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "DocsToOpenForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
