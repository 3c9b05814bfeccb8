using System;
using System.Data;
using System.Windows.Forms;

using ValnoLia.Documents.Client.Common.LinkedDocuments;

namespace ValnoLia.Documents.UI.Components.LinkedDocuments
{
    /// <summary>
    /// Shows the documents linked to a document (its parents and children, as the linked
    /// documents service returns them) in a list; double-clicking a row opens that document in
    /// its editor.
    /// </summary>
    public static class LinkedDocumentsComponent
    {
        /// <summary>Name of the column that holds the id of a listed document.</summary>
        private const string DocumentIdColumn = "DocHeaderId";

        public static void ShowLinkedDocuments(WirelessDocument document)
        {
            ShowLinkedDocuments(document, null);
        }

        /// <summary>
        /// Asks the server for the documents linked to <paramref name="document"/> and shows them
        /// in a window of the workspace (FormBase makes it a child of the main window), else one
        /// owned by <paramref name="owner"/>. A null document shows nothing.
        /// </summary>
        public static void ShowLinkedDocuments(WirelessDocument document, IWin32Window owner)
        {
            if (document == null)
                return;

            DataSet linked = LinkedDocumentsManager.GetLinkedDocument(document.ID);

            Form form = new ValnoLia.Documents.UI.Core.FormBase();
            form.Text = "Linked Documents - " + document.DocumentNumber;
            form.StartPosition = FormStartPosition.CenterParent;
            form.Size = new System.Drawing.Size(640, 360);
            form.ShowInTaskbar = false;

            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            if (linked != null && linked.Tables.Count > 0)
            {
                grid.DataSource = linked.Tables[0];
            }
            grid.DataBindingComplete += delegate
            {
                if (grid.Columns.Contains(DocumentIdColumn))
                    grid.Columns[DocumentIdColumn].Visible = false;
            };
            grid.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e)
            {
                OpenLinkedDocument(grid, e.RowIndex);
            };
            form.Controls.Add(grid);

            if (form.MdiParent == null && owner is Form)
            {
                form.Owner = (Form)owner;
            }
            form.Show();
        }

        /// <summary>
        /// Opens the document of the double-clicked row, when the row carries a document id.
        /// </summary>
        private static void OpenLinkedDocument(DataGridView grid, int rowIndex)
        {
            if (rowIndex < 0 || !grid.Columns.Contains(DocumentIdColumn))
                return;

            object value = grid.Rows[rowIndex].Cells[DocumentIdColumn].Value;
            if (value == null || value == DBNull.Value)
                return;

            try
            {
                Guid documentId = value is Guid ? (Guid)value : new Guid(value.ToString());
                ValnoLia.Documents.UI.Components.Document.DocumentFactory.OpenDocumentEditor(documentId);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
    }
}
