using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM.TemplateEditor.Editors.SMS
{
	/// <summary>
	/// Shows the length of the SMS text on the "Characters" label of the editor's toolbar,
	/// updated on every change of the text.
	/// </summary>
	internal class CharactersCounter : SMSEditorServiceBase
	{
		protected override void OnInitialized()
		{
			Editor.EditorControl.TextChanged += EditorControl_TextChanged;
			ShowCount();
		}

		private void EditorControl_TextChanged(object sender, EventArgs e)
		{
			ShowCount();
		}

		private void ShowCount()
		{
			try
			{
				Editor.ToolbarControl.Tools[Key].SharedProps.Caption =
					string.Format("Characters: {0}", Editor.EditorControl.TextLength);
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}
	}

	/// <summary>
	/// Prints the SMS text after the print dialog.
	/// </summary>
	internal class PrintService : SMSEditorServiceBase
	{
		public override void Invoke()
		{
			string text = Editor.EditorControl.Text;
			using (PrintDocument document = new PrintDocument())
			using (PrintDialog dialog = new PrintDialog())
			{
				dialog.Document = document;
				dialog.UseEXDialog = true;
				if (dialog.ShowDialog() != DialogResult.OK)
					return;

				Font font = Editor.EditorControl.Font;
				document.PrintPage += delegate(object sender, PrintPageEventArgs e)
				{
					e.Graphics.DrawString(text, font, Brushes.Black, e.MarginBounds);
					e.HasMorePages = false;
				};
				document.Print();
			}
		}
	}

	/// <summary>
	/// Saves the SMS text to a file the user picks.
	/// </summary>
	internal class SaveFileService : SMSEditorServiceBase
	{
		public override void Invoke()
		{
			try
			{
				SaveFileDialog dlg = new SaveFileDialog();
				dlg.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
				dlg.FilterIndex = 0;
				dlg.RestoreDirectory = true;

				if (dlg.ShowDialog() != DialogResult.OK)
					return;

				System.IO.File.WriteAllText(dlg.FileName, Editor.EditorControl.Text);

				MessageBox.Show(
					Properties.Resources.HTMLSaveFileMessageOK,
					WorkspaceCore.MessageBoxCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);

				MessageBox.Show(
					Properties.Resources.HTMLSaveFileMessageFailed,
					WorkspaceCore.MessageBoxCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}

	/// <summary>
	/// Mirrors the editor's modified flag into the document, so the frame marks the caption and
	/// asks before closing.
	/// </summary>
	internal class IsChangedService : SMSEditorServiceBase
	{
		protected override void OnInitialized()
		{
			Editor.EditorControl.ModifiedChanged += EditorControl_ModifiedChanged;
			Editor.EditorControl.TextChanged += EditorControl_ModifiedChanged;
		}

		private void EditorControl_ModifiedChanged(object sender, EventArgs e)
		{
			try
			{
				if (Editor.Document != null)
					Editor.Document.IsChanged = Editor.EditorControl.Modified;
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}
	}
}
