/*
 * Dialog that exports every document row of a CommonDocumentSchema to PDF or Excel files in a
 * folder the user picks. btnAction_Click asks for the folder, confirms a non-empty one, then runs
 * SmartExporter on the UI thread. The exporter's start, per-row and finish events size and advance
 * the progress bar, then show a message and close the form. Choosing None, cancelling the folder
 * dialog or declining the warning closes the form without exporting.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Documents.Contract.SelectDocuments;
using ValnoLia.Documents.UI.Components.Document.PO;
using MelreVex.Wireless.Client;
using ValnoLia.Localization;

namespace ValnoLia.Documents.UI.Components.DocFinder.Forms
{
	internal partial class ExportQuestionForm : LocalizationFormBase
	{
        private enum FormatExport
        {
            PDF = 0,
            Excel = (PDF + 1)
        }

        /// <summary>
        /// Writes one file per row with DocumentReport and raises an event before the loop, after
        /// every row and after the loop, so the form can drive its progress bar.
        /// </summary>
        private class SmartExporter
        {
            private CommonDocumentSchema _response = null;
            internal event EventHandler OnStartExport;
            internal event EventHandler OnExport;
            internal event EventHandler OnFinishExport;

            internal SmartExporter(CommonDocumentSchema response)
            {
                _response = response;
            }

            internal void Start(FormatExport format, string folder)
            {
                if (OnStartExport != null) OnStartExport(this, new EventArgs());
                DocumentReport report = new DocumentReport();
                foreach (CommonDocumentSchema.CommonDocumentRow row in _response.CommonDocument.Rows)
                {
                    // The name is prefix, number and extension: a row with DocumentTypeId 0 and
                    // DocumentNumber 123 exported as PDF becomes "PO_123.pdf"; any other type id
                    // gives "ST_", and Excel gives ".xls".
                    string fileName = string.Format("{0}_{1}.{2}", (row.DocumentTypeId == 0) ? "PO" : "ST", row.DocumentNumber, (format == FormatExport.PDF) ? "pdf" : "xls");
                    string filePath = System.IO.Path.Combine(folder, fileName);
                    
                    if (format == FormatExport.PDF)
                    {
                        report.Export2PDF(new Guid(row.ID), filePath);
                    }
                    else if (format == FormatExport.Excel)
                    {
                        report.Export2Excel(new Guid(row.ID), filePath);
                    }
                    OnExport(this, new EventArgs());
                    // Lets pending messages run between rows so the progress bar repaints during
                    // the synchronous export.
                    Application.DoEvents();
                }
                if (OnFinishExport != null) OnFinishExport(this, new EventArgs());
            }
        }
        /// <summary>
        /// Static, so the folder chosen last becomes the starting folder for every later dialog in
        /// the process.
        /// </summary>
        private static string rootFolder;
        private CommonDocumentSchema _response;

        static ExportQuestionForm()
        {
            rootFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
        }

        internal ExportQuestionForm(CommonDocumentSchema response)
		{			
			InitializeComponent();
            // Compact height while the progress bar is hidden; OnStartExport adds 30 when the bar
            // is shown.
            Height = 176;
            _response = response;
        }

        private void btnAction_Click(object sender, EventArgs e)
        {
            if (rbtnExportNone.Checked)
            {
                Close();
                return;
            }
            SmartExporter sexporter = new SmartExporter(_response);
            sexporter.OnStartExport += new EventHandler(OnStartExport);
            sexporter.OnExport += new EventHandler(OnExport);
            sexporter.OnFinishExport += new EventHandler(OnFinishExport);

            folderBrowserDlg.Description = GetLocalizedString("ChooseDirectoryForExportWords");
            folderBrowserDlg.SelectedPath = rootFolder;
            folderBrowserDlg.ShowNewFolderButton = true;
            DialogResult result = folderBrowserDlg.ShowDialog(this);
            if (result != DialogResult.OK)
            {
                Close();
                return;
            }
            else
            {
                rootFolder = folderBrowserDlg.SelectedPath;
                string[] files = System.IO.Directory.GetFiles(folderBrowserDlg.SelectedPath);
                if (files.Length > 0)
                {
                    result = MessageBox.Show(this, ResManager.GetString(ResourceMessage.Question_SourceDirIsNotEmpty), ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (DialogResult.Cancel == result)
                    {
                        Close();
                        return;
                    }
                }
            }
            // Disabled because the DoEvents calls during Start could otherwise process a second
            // click and start another export.
            btnAction.Enabled = false;

            sexporter.Start(rbtnExportPDF.Checked ? FormatExport.PDF : FormatExport.Excel, folderBrowserDlg.SelectedPath);
        }

        private void OnStartExport(object sender, EventArgs e)
        {
            prgsExport.Minimum = 0;
            prgsExport.Step = 1;
            // One step per row, so the OnExport increments reach Maximum exactly on the last row.
            prgsExport.Maximum = _response.CommonDocument.Rows.Count;
            prgsExport.Visible = true;
            Height = 176 + 30;

        }

        /// <summary>
        /// Handles CheckedChanged for all three radio buttons, labelling the button Close for None
        /// and Start otherwise.
        /// </summary>
        private void ChangeAction(object sender, EventArgs e)
        {
            if (rbtnExportNone.Checked)
            {
                this.btnAction.Text = GetLocalizedString("CloseWord");
            }
            else
            {
                this.btnAction.Text = GetLocalizedString("StartWord");
            }
        }

        private void OnExport(object sender, EventArgs e)
        {
            prgsExport.Value++;
        }

        /// <summary>
        /// Raised after the loop; closes the dialog once the user acknowledges the message.
        /// </summary>
        private void OnFinishExport(object sender, EventArgs e)
        {
            MessageBox.Show(this, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.MessageForExportWords),
                                  MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                                  MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
	}
}
