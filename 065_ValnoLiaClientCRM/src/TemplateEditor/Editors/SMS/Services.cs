/*
 * Clipboard, undo, selection and macro-insert commands for the SMS template editor, each one a
 * service that acts on the editor's inner text control. Each service hooks, in OnInitialized,
 * either the control's SelectionChanged event or the editor's OnIdle callback, and recomputes its
 * Enable or Disable status there. Invoke performs the action itself. Every status write goes
 * through the shared base setter, which ignores it while the editor reports a non-zero status.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM.TemplateEditor.Editors.SMS
{
	internal class SMSEditorServiceBase : ServiceBase
	{
		#region Public Properties

		/// <summary>
		/// Gets editor
		/// </summary>
		public SMSEditorControl Editor
		{
			// Null when the owner control is not an SMSEditorControl; the derived services assume
			// it is set.
			get { return OwnerControl as SMSEditorControl;}
		}

		/// <summary>
		/// Gets or sets current status for specified service
		/// </summary>
		/// <returns>One of the <see cref="ServiceStatuses"/> values.</returns>
		public override ServiceStatuses Status
		{
			get{ return base.Status; }
			set
			{
				// While the editor's own Status is anything but zero, every assignment is dropped,
				// so each service keeps the status it had; with no editor the value is stored
				// normally.
				if (Editor != null && Editor.Status != 0)
					return;
				
				base.Status = value;
			}
		}

		#endregion
	}

	internal class CopyService : SMSEditorServiceBase
	{
		#region Protected Methods

		protected override void OnInitialized()
		{
			Editor.EditorControl.SelectionChanged += EditorControl_SelectionChanged;
			// Starts disabled because no selection is known until the first SelectionChanged
			// arrives.
			Status = ServiceStatuses.Disable;
		}

		#endregion

		#region Public Methods

		public override void Invoke()
		{
			Editor.EditorControl.Copy();
		}

		#endregion

		#region Editor Events Handlers

		void EditorControl_SelectionChanged(object sender, EventArgs e)
		{
			// Enabled only for a non-empty selection: SelectionLength 0 disables the command, 3
			// enables it.
			Status = Editor.EditorControl.SelectionLength > 0
				? ServiceStatuses.Enable
				: ServiceStatuses.Disable;
		}

		#endregion
	}

	internal class PasteService : SMSEditorServiceBase
	{
		#region Private Fields

		/// <summary>
		/// The same clipboard format is used for the CanPaste check and for Paste, so only plain
		/// text is offered and pasted.
		/// </summary>
		private DataFormats.Format _format = DataFormats.GetFormat(DataFormats.Text);
		#endregion

		#region Protected Methods

		protected override void OnInitialized()
		{
			// No initial status is set here; the first idle pass decides it.
			Editor.OnIdle += Editor_OnIdle;
			Editor.EditorControl.KeyDown += Editor_KeyDown;
		}

		#endregion

		#region Public Methods

		public override void Invoke()
		{
			Editor.EditorControl.Paste(_format);
		}
		#endregion


		public void Editor_KeyDown(object sender, KeyEventArgs e)
		{
			// Shift+Insert and Ctrl+V are routed through Invoke so that a keyboard paste uses the
			// same text format as the command.
			if((e.Shift && e.KeyCode == Keys.Insert) || (e.Control && e.KeyCode == Keys.V)) {
				if(ServiceStatusesHelper.IsEnabled(Status)) {
					Invoke();
					// Stops the control's own handling of the keystroke so the text is not pasted
					// twice; when the service is disabled, the key is left alone.
					e.SuppressKeyPress = true;
				}
			}
		}

		#region Editor Events Handlers

		void Editor_OnIdle()
		{
			// Polled on idle, so the state follows clipboard contents that change without any
			// editor event.
			Status = Editor.EditorControl.CanPaste(_format)
				? ServiceStatuses.Enable
				: ServiceStatuses.Disable;
		}

		#endregion
	}

	internal class CutService : SMSEditorServiceBase
	{
		#region Protected Methods

		protected override void OnInitialized()
		{
			Editor.EditorControl.SelectionChanged += EditorControl_SelectionChanged;
			Status = ServiceStatuses.Disable;
		}

		#endregion

		#region Public Methods

		public override void Invoke()
		{
			Editor.EditorControl.Cut();
		}

		#endregion

		#region Editor Events Handlers

		void EditorControl_SelectionChanged(object sender, EventArgs e)
		{
			Status = Editor.EditorControl.SelectionLength > 0
				? ServiceStatuses.Enable
				: ServiceStatuses.Disable;
		}

		#endregion
	}

	internal class DeleteService : SMSEditorServiceBase
	{
		#region Protected Methods

		protected override void OnInitialized()
		{
			Editor.EditorControl.SelectionChanged += EditorControl_SelectionChanged;
			Status = ServiceStatuses.Disable;
		}

		#endregion
		#region Public Methods

		public override void Invoke()
		{
			// Assigning an empty string replaces the selection, which deletes it.
			Editor.EditorControl.SelectedText = String.Empty;
		}
		#endregion

		#region Editor Events Handlers

		void EditorControl_SelectionChanged(object sender, EventArgs e)
		{
			Status = Editor.EditorControl.SelectionLength > 0
				? ServiceStatuses.Enable
				: ServiceStatuses.Disable;
		}

		#endregion
	}

	internal class UndoService : SMSEditorServiceBase
	{
		#region Protected Methods

		protected override void OnInitialized()
		{
			// The enable state mirrors CanUndo at each idle pass, and there is no status until the
			// first one.
			Editor.OnIdle += Editor_OnIdle;
		}

		#endregion

		#region Public Methods

		public override void Invoke()
		{
			Editor.EditorControl.Undo();
		}

		#endregion

		#region Editor Events Handlers

		void Editor_OnIdle()
		{
			Status = Editor.EditorControl.CanUndo
				? ServiceStatuses.Enable
				: ServiceStatuses.Disable;
		}

		#endregion
	}

	internal class RedoService : SMSEditorServiceBase
	{
		#region Protected Methods

		protected override void OnInitialized()
		{
			Editor.OnIdle += Editor_OnIdle;
		}

		#endregion


		#region Public Methods

		public override void Invoke()
		{
			Editor.EditorControl.Redo();
		}

		#endregion

		#region Editor Event Handlers

		void Editor_OnIdle()
		{
			Status = Editor.EditorControl.CanRedo
				? ServiceStatuses.Enable
				: ServiceStatuses.Disable;
		}

		#endregion

	}

	internal class SelectAllService : SMSEditorServiceBase
	{
		#region Protected Methods

		protected override void OnInitialized()
		{
			Editor.EditorControl.SelectionChanged += EditorControl_SelectionChanged;
			Status = ServiceStatuses.Disable;
		}

		#endregion


		#region Public Methods

		public override void Invoke()
		{
			// The start is set before the length so that the selection spans the whole text, e.g.
			// 0 to 42 for 42 characters.
			Editor.EditorControl.SelectionStart = 0;
			Editor.EditorControl.SelectionLength = Editor.EditorControl.Text.Length;
		}

		#endregion

		#region Editor Event Handlers

		void EditorControl_SelectionChanged(object sender, EventArgs e)
		{
			// Any selection change enables the command, whatever the selection; only the initial
			// state is disabled.
			Status = ServiceStatuses.Enable;
		}
		#endregion
	}

	internal class InsertMacrosSourceService : SMSEditorServiceBase
	{
		#region Public Methods

		public override void Invoke()
		{
			try {
				// A Tag of Name inserts #Name# in place of the selection; a null Tag gives ##.
				Editor.EditorControl.SelectedText = String.Format("#{0}#", Convert.ToString(Tag));
			} catch(Exception ex) {
				// Failures go to the workspace handler instead of escaping Invoke.
				WorkspaceCore.HandleException(ex);
			}
		}
		#endregion
	}
}
