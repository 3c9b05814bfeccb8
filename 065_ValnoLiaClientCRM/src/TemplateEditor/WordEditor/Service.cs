/*
 * Toolbar commands for the Word editor that act on the Word objects held by
 * MicrosoftWordEditorControl: inserting a file, inserting a mail-merge field named by Tag, and
 * opening a debug screen.
 */
using System;
using System.Reflection;
using ValnoLia.Documents.UI;
using Microsoft.Office.Core;

namespace ValnoLia.Client.CRM.TemplateEditor.WordEditor
{
	internal class WordEditorServiceBase : ServiceBase
	{
		#region Public Properties

		public MicrosoftWordEditorControl Editor
		{
			get{ return OwnerControl as MicrosoftWordEditorControl; }
		}

		#endregion
	}

	internal class InsertTextFromFileService : WordEditorServiceBase
	{
		#region Public Methods

		public override void Invoke()
		{
			// Does nothing until NavigateComplete2 has captured both Word objects.
			if (Editor.WordApplication == null || Editor.WordDocument == null) {
				return;
			}

			// Word version 9 and earlier get no file insert.
			if (MicrosoftWordHelper.GetMicrosoftWordVersionInt() <= 9) {
				return;
			}

			FileDialog fileDialog = Editor.WordApplication.get_FileDialog(MsoFileDialogType.msoFileDialogOpen);
			
			fileDialog.InitialFileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			// A non-zero Show result means a file was chosen, and the first selected item is
			// inserted at the cursor.
			if (fileDialog.Show() != 0)  
			{  
				Object value = Missing.Value;
				Editor.WordApplication.Selection.InsertFile(fileDialog.SelectedItems.Item(1), ref value, ref value, ref value, ref value);
			}
		}

		#endregion
	}

	internal class InsertMergeFieldService : WordEditorServiceBase
	{
		#region Public Methods

		public override void Invoke()
		{
			if(Editor.WordApplication == null || Editor.WordDocument == null) {
				return;
			}

			Microsoft.Office.Interop.Word.Range range = Editor.WordApplication.Selection.Range;
			// Tag holds the field name set by the toolbar click handler; a Tag that is not a
			// string gives null.
			String key = Tag as String;
			Editor.WordDocument.MailMerge.Fields.Add(range, key);
		}

		#endregion
	}

	internal class ShowDebugScreenService : WordEditorServiceBase
	{
		#region Public Methods

		public override void Invoke()
		{
			// Each call opens a new, modeless debug window.
			var mailMergeTest =new MailMergeDebugScreen(Editor);
			mailMergeTest.Show();
		}

		#endregion
	}
}
