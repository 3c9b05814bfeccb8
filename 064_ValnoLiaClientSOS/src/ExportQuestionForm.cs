/*
 * Asks the user whether to export the created documents as PDF, as Excel, or not at all, and then
 * runs the export. After Start is clicked, the form asks for a folder and asks for confirmation if
 * that folder already holds any files. The nested SmartExporter then writes one file per
 * CreatedDocuments row through DocumentReport. It raises a start event, one event per row and a
 * finish event, which the form uses to show and advance the progress bar and finally close. The
 * static rootFolder remembers the last chosen folder for every later instance in the process.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace ValnoLia.Client.SOS
{
	internal class ExportQuestionForm : WirelessClient.WirelessBaseForm
	{
		/// <summary>
		/// Format file for export.
		/// </summary>
		private enum FormatExport
		{
			PDF,
			Excel
		}

		/// <summary>
		/// Runs the whole export on the caller's thread and returns only after the finish event has
		/// fired.
		/// </summary>
		private class SmartExporter
		{
			private ValnoLia.Contract.SOS.CreatedDocumentsSchema _responce;
			internal event System.EventHandler OnStartExport;
			internal event System.EventHandler OnExport;
			internal event System.EventHandler OnFinishExport;

			/// <summary>
			/// Exporter.
			/// </summary>
			/// <param name="responce">Response data created documents.</param>
			internal SmartExporter(ValnoLia.Contract.SOS.CreatedDocumentsSchema responce)
			{
				_responce = responce;
			}

			/// <summary>
			/// Start of the export.
			/// </summary>
			/// <param name="format">Format export.</param>
			/// <param name="folder">Directory for export.</param>
			internal void Start(FormatExport format, string folder)
			{
				if (OnStartExport != null)
				{
					OnStartExport(this, new EventArgs());
				}
				ValnoLia.Documents.UI.Components.Document.PO.DocumentReport report = new ValnoLia.Documents.UI.Components.Document.PO.DocumentReport();

				foreach (ValnoLia.Contract.SOS.CreatedDocumentsSchema.CreatedDocumentsRow row in _responce.CreatedDocuments.Rows)
				{
					// The file name is prefix, number and extension: DocType 0 with DocNumber 1234
					// in PDF gives "PO_1234.pdf", and any other DocType gives an "ST" prefix.
					string fileName = string.Format("{0}_{1}.{2}",
						row.DocType == 0 ? "PO": "ST",
						row.DocNumber,
						format == FormatExport.PDF ? "pdf" : "xls");
					string tFile = Path.Combine(folder, fileName);

					if (format == FormatExport.PDF)
					{
						report.Export2PDF(row.DocId, tFile);
					}
					else if (FormatExport.Excel == format)
					{
						report.Export2Excel(row.DocId, tFile);
					}

					// Fires once after each row; the form's handler adds one to the progress bar,
					// so a bar whose Maximum is the row count ends full.
					OnExport(this, new EventArgs());
				}

				if (OnFinishExport != null)
				{
					OnFinishExport(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Shared by all instances; it starts from the static constructor's value and takes each
		/// folder the user confirms.
		/// </summary>
		private static string rootFolder;

		static ExportQuestionForm()
		{
			rootFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.Button btnAction;
		private System.Windows.Forms.Label bevel;
		private System.Windows.Forms.RadioButton rbtnExportPDF;
		private System.Windows.Forms.RadioButton rbtnExportExcel;
		private System.Windows.Forms.RadioButton rbtnExportNone;
		private System.Windows.Forms.ProgressBar prgsExport;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDlg;

		private ValnoLia.Contract.SOS.CreatedDocumentsSchema _responce;
		
		/// <summary>
		/// Execute question to export.
		/// </summary>
		/// <param name="responce">Response data created documents.</param>
		internal ExportQuestionForm(ValnoLia.Contract.SOS.CreatedDocumentsSchema responce)
		{
			InitializeComponent();
			// Shorter than the designer size, so the bottom-anchored button, bevel and progress
			// bar move up; OnStartExport raises the height to 206 when the bar is shown.
			Height = 176;
			_responce = responce;
		}
		
		/// <summary>
		/// Run export documents.
		/// </summary>
		/// <param name="sender">Source event.</param>
		/// <param name="e">Parameters.</param>
		private void btnAction_Click(object sender, EventArgs e)
		{
			// The None choice closes at once, without the folder dialog.
			if (rbtnExportNone.Checked)
			{
				Close();
				return;
			}

			// Built before the folder dialog; if the user cancels a later step, the exporter is
			// dropped unused.
			SmartExporter exporter = new SmartExporter(_responce);
			exporter.OnStartExport += new EventHandler(OnStartExport);
			exporter.OnExport += new EventHandler(OnExport);
			exporter.OnFinishExport += new EventHandler(OnFinishExport);
			
			folderBrowserDlg.Description = GetLocalizedString("ChooseDirectory");
			folderBrowserDlg.SelectedPath = rootFolder;
			folderBrowserDlg.ShowNewFolderButton = true;
			DialogResult result = folderBrowserDlg.ShowDialog(this);
			if (DialogResult.OK != result) 
			{
				Close();
				return;
			}
			rootFolder = folderBrowserDlg.SelectedPath;

			// The overwrite question appears when the folder holds any file at all, not only files
			// with the names the export will write.
			string[] files = System.IO.Directory.GetFiles(folderBrowserDlg.SelectedPath);
			if (files.Length > 0)
			{
				result = MessageBox.Show(this, 
					MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.MessagePathWillOverwritten), 
					MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Question);
				if (DialogResult.Cancel == result)
				{
					Close();
					return;
				}
			}

			// Blocks a second click while Start runs inside this handler; OnFinishExport then
			// closes the form.
			btnAction.Enabled = false;
			// Anything other than PDF is exported as Excel, because None has already returned.
			exporter.Start(rbtnExportPDF.Checked ? FormatExport.PDF : FormatExport.Excel, 
				folderBrowserDlg.SelectedPath);
		}

		private void OnStartExport(object sender, System.EventArgs e)
		{
            this.prgsExport.Minimum = 0;
			this.prgsExport.Step = 1;
			// One step per row; with zero rows the bar never advances before the finish message.
			this.prgsExport.Maximum = _responce.CreatedDocuments.Rows.Count;
			this.prgsExport.Visible = true;
			this.Height = 206;
		}

		/// <summary>
		/// Change of export setting.
		/// </summary>
		/// <param name="sender">Source event.</param>
		/// <param name="e">Parameters.</param>
		private void ChangeAction(object sender, EventArgs e)
		{
			// Wired to CheckedChanged on all three radio buttons, so it reads the current state
			// rather than the sender.
			if (rbtnExportNone.Checked)
			{
				btnAction.Text = GetLocalizedString("CloseAction");
				return;
			}

			btnAction.Text = GetLocalizedString("btnAction/");
		}

		private void OnExport(object sender, EventArgs e)
		{
			prgsExport.Value ++;
		}

		private void OnFinishExport(object sender, EventArgs e)
		{
			MessageBox.Show(this, 
				GetLocalizedString("ExportComplete"), 
				MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
				MessageBoxButtons.OK,
				MessageBoxIcon.Information);
			this.Close();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblCaption = new System.Windows.Forms.Label();
			this.btnAction = new System.Windows.Forms.Button();
			this.bevel = new System.Windows.Forms.Label();
			this.rbtnExportPDF = new System.Windows.Forms.RadioButton();
			this.rbtnExportExcel = new System.Windows.Forms.RadioButton();
			this.rbtnExportNone = new System.Windows.Forms.RadioButton();
			this.prgsExport = new System.Windows.Forms.ProgressBar();
			this.folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			// 
			// lblCaption
			// 
			this.lblCaption.AutoSize = true;
			this.lblCaption.Location = new System.Drawing.Point(12, 9);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(109, 13);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "Please choose action";
			// 
			// btnAction
			// 
			this.btnAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAction.Location = new System.Drawing.Point(108, 147);
			this.btnAction.Name = "btnAction";
			this.btnAction.Size = new System.Drawing.Size(75, 23);
			this.btnAction.TabIndex = 4;
			this.btnAction.Text = "Start";
			this.btnAction.UseVisualStyleBackColor = true;
			this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
			// 
			// bevel
			// 
			this.bevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.bevel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.bevel.Location = new System.Drawing.Point(15, 136);
			this.bevel.Name = "bevel";
			this.bevel.Size = new System.Drawing.Size(259, 2);
			this.bevel.TabIndex = 5;
			// 
			// rbtnExportPDF
			// 
			this.rbtnExportPDF.AutoSize = true;
			this.rbtnExportPDF.Checked = true;
			this.rbtnExportPDF.Location = new System.Drawing.Point(15, 32);
			this.rbtnExportPDF.Name = "rbtnExportPDF";
			this.rbtnExportPDF.Size = new System.Drawing.Size(95, 17);
			this.rbtnExportPDF.TabIndex = 6;
			this.rbtnExportPDF.TabStop = true;
			this.rbtnExportPDF.Text = "Export To PDF";
			this.rbtnExportPDF.UseVisualStyleBackColor = true;
			this.rbtnExportPDF.CheckedChanged += new System.EventHandler(this.ChangeAction);
			// 
			// rbtnExportExcel
			// 
			this.rbtnExportExcel.AutoSize = true;
			this.rbtnExportExcel.Location = new System.Drawing.Point(15, 56);
			this.rbtnExportExcel.Name = "rbtnExportExcel";
			this.rbtnExportExcel.Size = new System.Drawing.Size(100, 17);
			this.rbtnExportExcel.TabIndex = 7;
			this.rbtnExportExcel.Text = "Export To Excel";
			this.rbtnExportExcel.UseVisualStyleBackColor = true;
			this.rbtnExportExcel.CheckedChanged += new System.EventHandler(this.ChangeAction);
			// 
			// rbtnExportNone
			// 
			this.rbtnExportNone.AutoSize = true;
			this.rbtnExportNone.Location = new System.Drawing.Point(15, 80);
			this.rbtnExportNone.Name = "rbtnExportNone";
			this.rbtnExportNone.Size = new System.Drawing.Size(51, 17);
			this.rbtnExportNone.TabIndex = 8;
			this.rbtnExportNone.Text = "None";
			this.rbtnExportNone.UseVisualStyleBackColor = true;
			this.rbtnExportNone.CheckedChanged += new System.EventHandler(this.ChangeAction);
			// 
			// prgsExport
			// 
			this.prgsExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.prgsExport.Location = new System.Drawing.Point(15, 114);
			this.prgsExport.Name = "prgsExport";
			this.prgsExport.Size = new System.Drawing.Size(259, 16);
			this.prgsExport.TabIndex = 9;
			this.prgsExport.Visible = false;
			// 
			// ExportQuestionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(291, 179);
			this.Controls.Add(this.prgsExport);
			this.Controls.Add(this.rbtnExportNone);
			this.Controls.Add(this.rbtnExportExcel);
			this.Controls.Add(this.rbtnExportPDF);
			this.Controls.Add(this.bevel);
			this.Controls.Add(this.btnAction);
			this.Controls.Add(this.lblCaption);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportQuestionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export To";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
