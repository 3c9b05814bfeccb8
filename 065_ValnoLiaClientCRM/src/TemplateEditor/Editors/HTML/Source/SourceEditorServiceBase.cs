/*
 * Defines the commands of the plain-text source view of the HTML template editor as services. Each
 * one acts on the editor's SourceControl in Invoke and keeps its Status current from
 * SelectionChanged or the editor's OnIdle event, hooked in OnInitialized. Status writes pass
 * through SourceEditorServiceBase, which drops them unless the editor is in Source mode. This
 * mirrors the WYSIWYG services, so neither family overwrites the other's status.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Client.CRM.TemplateEditor.Editors;
using ValnoLia.Documents.UI;
using ValnoLia.Documents;

namespace ValnoLia.Client.CRM.TemplateEditor.Editors.HTML.Source
{
	/// <summary>
	/// Базовый сервис для сервисов текстового редактора источник шаблона
	/// </summary>
	/// <remarks>
	/// Описание смотреть в «Streamlight/Документация/Модуль «Редактор шаглонов»/Редактор шаблонов документов.htm»
	/// </remarks>
	internal class SourceEditorServiceBase : ServiceBase
	{
		/// <summary>
		/// HTML редактор
		/// </summary>
		public HTMLEditorControl Editor
		{
			get { return this.OwnerControl as HTMLEditorControl; }
		}

		/// <summary>
		/// Состояние
		/// </summary>
		public override ServiceStatuses Status
		{
			get
			{
				return base.Status;
			}
			set
			{
				// With an editor in any mode other than Source the write is discarded; with no
				// editor it is stored.
				if (this.Editor != null
					&& this.Editor.Status != HTMLEditorControl.Statuses.Source)
				{
					return;
				}
				base.Status = value;
			}
		}
	}

	/// <summary>
	/// Копировать в буфер
	/// </summary>
	internal class CopyService : SourceEditorServiceBase
	{
		protected override void OnInitialized()
		{
			// Enablement follows the selection: copying is available only while at least one
			// character is selected.
			this.Editor.SourceControl.SelectionChanged += new EventHandler(SourceControl_SelectionChanged);
		}
		
		public override void Invoke()
		{
			this.Editor.SourceControl.Copy();
		}

		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		private void SourceControl_SelectionChanged(object sender, EventArgs e)
		{
			this.Status = Editor.SourceControl.SelectionLength > 0
				? ServiceStatuses.Enable : ServiceStatuses.Disable;
		}
	}

	internal class PasteService : SourceEditorServiceBase
	{
		/// <summary>
		/// Restricting paste to the text format means clipboard data is inserted as plain text, and
		/// CanPaste checks that format only.
		/// </summary>
		private DataFormats.Format _format = DataFormats.GetFormat(DataFormats.Text);

		protected override void OnInitialized()
		{
			this.Editor.OnIdle += new MethodInvoker(Editor_OnIdle);
			// Paste shortcuts are caught on the source control so they go through Invoke and the
			// text-only format.
			this.Editor.SourceControl.KeyDown += new KeyEventHandler(Editor_KeyDown);
		}

		public override void Invoke()
		{
			this.Editor.SourceControl.Paste(_format);
		}

		/// <summary>
		/// Обработка нажатия клавиши
		/// </summary>
		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		/// <remarks>Сочетание Shift + Ins для вставки</remarks>
		public void Editor_KeyDown(object sender, KeyEventArgs e)
		{
			// && binds tighter than ||, so this is Shift+Insert or Ctrl+V. When the service is
			// disabled the key passes through untouched; otherwise SuppressKeyPress stops the
			// control from pasting a second time.
			if (e.Shift && e.KeyCode == Keys.Insert
				||e.Control && e.KeyCode == Keys.V)
			{
				if (ServiceStatusesHelper.IsEnabled(this.Status))
				{
					this.Invoke();
					e.SuppressKeyPress = true;
				}
			}	
		}

		private void Editor_OnIdle()
		{
			this.Status = Editor.SourceControl.CanPaste(_format)
					? ServiceStatuses.Enable : ServiceStatuses.Disable;
		}
	}

	internal class CutService : SourceEditorServiceBase
	{
		protected override void OnInitialized()
		{
			this.Editor.SourceControl.SelectionChanged += new EventHandler(SourceControl_SelectionChanged);
		}

		public override void Invoke()
		{
			this.Editor.SourceControl.Cut();
		}

		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		private void SourceControl_SelectionChanged(object sender, EventArgs e)
		{
			this.Status = Editor.SourceControl.SelectionLength > 0
				? ServiceStatuses.Enable : ServiceStatuses.Disable;
		}
	}

	internal class DeleteService : SourceEditorServiceBase
	{
		protected override void OnInitialized()
		{
			this.Editor.SourceControl.SelectionChanged += new EventHandler(SourceControl_SelectionChanged);
		}

		public override void Invoke()
		{
			// Assigning an empty string replaces the selection, which removes the selected text;
			// the status is enabled only for a non-empty selection.
			this.Editor.SourceControl.SelectedText = string.Empty;
		}

		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		private void SourceControl_SelectionChanged(object sender, EventArgs e)
		{
			this.Status = Editor.SourceControl.SelectionLength > 0
				? ServiceStatuses.Enable : ServiceStatuses.Disable;
		}
	}


	internal class UndoService : SourceEditorServiceBase
	{
		/// <summary>
		/// Undo and Redo poll CanUndo or CanRedo on each editor idle instead of listening to
		/// selection changes.
		/// </summary>
		protected override void OnInitialized()
		{
			this.Editor.OnIdle += new MethodInvoker(Editor_OnIdle);
		}

		public override void Invoke()
		{

			this.Editor.SourceControl.Undo();
		}

		private void Editor_OnIdle()
		{
			this.Status = Editor.SourceControl.CanUndo
				? ServiceStatuses.Enable : ServiceStatuses.Disable;
		}
	}

	internal class RedoService : SourceEditorServiceBase
	{
		protected override void OnInitialized()
		{
			this.Editor.OnIdle += new MethodInvoker(Editor_OnIdle);
		}

		public override void Invoke()
		{
			this.Editor.SourceControl.Redo();
		}

		private void Editor_OnIdle()
		{
			this.Status = Editor.SourceControl.CanRedo
				? ServiceStatuses.Enable : ServiceStatuses.Disable;
		}
	}

	internal class SelectAllService : SourceEditorServiceBase
	{
		protected override void OnInitialized()
		{
			this.Editor.SourceControl.SelectionChanged += new EventHandler(SourceControl_SelectionChanged);
		}

		public override void Invoke()
		{
			// Selects the whole text from start 0 with a length equal to Text.Length; e.g. 120
			// characters gives a selection covering positions 0 through 119.
			this.Editor.SourceControl.SelectionStart = 0;
			this.Editor.SourceControl.SelectionLength = this.Editor.SourceControl.Text.Length;
		}

		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		private void SourceControl_SelectionChanged(object sender, EventArgs e)
		{
			// Any selection change enables Select All, and nothing in this class disables it.
			this.Status = ServiceStatuses.Enable;
		}
	}

	internal class InsertMacrosSourceService : SourceEditorServiceBase
	{
		public override void Invoke()
		{
			try
			{
				// Replaces the current selection with the Tag between hashes, e.g. "Date" becomes
				// "#Date#"; a null Tag inserts "##".
				Editor.SourceControl.SelectedText = string.Format("#{0}#", Convert.ToString(this.Tag));
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}

		}
	}	
}
