/*
 * Defines the commands of the WYSIWYG HTML template editor as services bound to an
 * HTMLEditorControl. Each service reaches the editor through its owner control and acts in Invoke
 * on the embedded DHTML edit control or its MSHTML DOM. Many services hook the editor's OnIdle
 * event in OnInitialized to refresh their Status. Status writes pass through
 * HTMLEditorServiceBase, which drops them unless the editor is in WYSYWIG mode.
 * DHTML2ServiceStatus turns the edit control's command flags into ServiceStatuses, and the font
 * combo services keep per-instance flags so idle refreshes and user edits of the combo do not feed
 * back into each other.
 */
using System;
using System.Runtime.InteropServices;
using ValnoLia.Client.CRM.TemplateEditor.Editors;
using ValnoLia.Client.CRM.TemplateEditor.Editors.HTML.Source;
using ValnoLia.Documents.UI;
using System.Windows.Forms;

namespace ValnoLia.Client.CRM.TemplateEditor.Editors.HTML
{
	/// <summary>
	/// Базовый сервис для сервисов редактора HTML
	/// </summary>
	/// <remarks>
	/// Описание смотреть в «Streamlight/Документация/Модуль «Редактор шаглонов»/Редактор шаблонов документов.htm»
	/// </remarks>
	internal class HTMLEditorServiceBase : ServiceBase
	{
		/// <summary>
		/// HTML редактор
		/// </summary>
		public HTMLEditorControl Editor
		{
			// Null when the owner control is missing or is not an HTMLEditorControl; the Status
			// setter allows that, but the other members of these services dereference it directly.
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
				// Writes are dropped while an editor exists and shows another mode, so idle
				// handlers of this family cannot change the status while the source view is
				// active; with no editor the value is stored as given.
				if (this.Editor != null
					&& this.Editor.Status != HTMLEditorControl.Statuses.WYSYWIG)
				{
					return;
				}
				base.Status = value;
			}
		}

		/// <summary>
		/// Преобразовать состояние DHTMLEDLib.DHTMLEDITCMDF в ServiceStatuses
		/// </summary>
		/// <param name="status">Состояние DHTML2</param>
		/// <returns>Состояние VCS</returns>
		protected ServiceStatuses DHTML2ServiceStatus(DHTMLEDLib.DHTMLEDITCMDF status)
		{
			// Starts from Enable and adds flags for the DHTML bits found. Example: a status with
			// only DECMDF_DISABLED gives Enable | Disable, which the font services treat as
			// unusable because Disable is present.
			ServiceStatuses result = ServiceStatuses.Enable;
			if ((status & DHTMLEDLib.DHTMLEDITCMDF.DECMDF_DISABLED)
				== DHTMLEDLib.DHTMLEDITCMDF.DECMDF_DISABLED)
			{
				result |= ServiceStatuses.Disable;
			}
			if ((status & DHTMLEDLib.DHTMLEDITCMDF.DECMDF_ENABLED)
				== DHTMLEDLib.DHTMLEDITCMDF.DECMDF_ENABLED)
			{
				result |= ServiceStatuses.Enable;
				result ^= ServiceStatuses.Disable;
			}
			if ((status & DHTMLEDLib.DHTMLEDITCMDF.DECMDF_LATCHED)
				== DHTMLEDLib.DHTMLEDITCMDF.DECMDF_LATCHED)
			{
				// A latched command is in its toggled-on state, which maps to Checked.
				result |= ServiceStatuses.Checked;
			}
			if ((status & DHTMLEDLib.DHTMLEDITCMDF.DECMDF_NINCHED)
				== DHTMLEDLib.DHTMLEDITCMDF.DECMDF_NINCHED)
			{
				result |= ServiceStatuses.Unchecked;
				result ^= ServiceStatuses.Checked; 
			}
			return result;
		}
	}

	/// <summary>
	/// Простая операция
	/// </summary>
	internal class SimpleOperationService : HTMLEditorServiceBase
	{
		/// <summary>
		/// Null means no command, and then Invoke and the idle status check do nothing. Subclasses
		/// that use the parameterless constructor set it through the Command property in their own
		/// constructors.
		/// </summary>
		private DHTMLEDLib.DHTMLEDITCMDID? _command = null;
		/// <summary>
		/// When true, Invoke passes OLECMDEXECOPT_PROMPTUSER so the edit control may show its own
		/// dialog for the command.
		/// </summary>
		private bool _isuserprompt = false;

		public SimpleOperationService(DHTMLEDLib.DHTMLEDITCMDID command)
		{
			_command = command;
		}
		
		public SimpleOperationService(DHTMLEDLib.DHTMLEDITCMDID command,bool isuserprompt)
		{
			_command = command;
			_isuserprompt = isuserprompt;
		}

		public SimpleOperationService()
		{
		}

		protected override void OnInitialized()
		{
			// Status is polled on every editor idle; subclasses that override this method and call
			// base also get this subscription.
			this.Editor.OnIdle += new MethodInvoker(Editor_OnIdle);
		}

		public override void Invoke()
		{
			if (!_command.HasValue)
				return;

			// Missing.Value fills the optional COM argument, passed by reference as the interop
			// signature requires.
			object missing = System.Reflection.Missing.Value;
			if (_isuserprompt)
				this.Editor.EditorControl.ExecCommand(_command.Value,
					DHTMLEDLib.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref missing);
			else
				this.Editor.EditorControl.ExecCommand(_command.Value);

		}

		private void Editor_OnIdle()
		{
			if (!_command.HasValue)
				return;

			try
			{
				// Any exception from QueryStatus goes to WorkspaceCore.HandleException and does
				// not escape the idle event.
				DHTMLEDLib.DHTMLEDITCMDF status = this.Editor.EditorControl.QueryStatus(_command.Value);
				this.Status = this.DHTML2ServiceStatus(status);
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		/// <summary>
		/// Lets subclasses choose the command after construction; setting it to null turns off both
		/// Invoke and the idle refresh.
		/// </summary>
		protected DHTMLEDLib.DHTMLEDITCMDID? Command
		{
			get { return _command; }
			set { _command = value; }
		}

	}

	/// <summary>
	/// Печать
	/// </summary>
	internal class PrintService : HTMLEditorServiceBase
	{
		public override void Invoke()
		{
			// The argument is boxed into an object because the interop method takes it by
			// reference.
			object data = true;
			Editor.EditorControl.PrintDocument(ref data);
		}
	}

	/// <summary>
	/// Вставить картинку
	/// </summary>
	internal class InsertImageService : SimpleOperationService
	{
		public InsertImageService()
		{
			this.Command = DHTMLEDLib.DHTMLEDITCMDID.DECMD_IMAGE;
		}

		public override void Invoke()
		{
			object missing = System.Reflection.Missing.Value;
			// This Invoke always asks the control to prompt the user, unlike the base Invoke,
			// which prompts only when its prompt flag is set.
			Editor.EditorControl.ExecCommand(Command.Value, DHTMLEDLib.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref missing);
		}
	}

	internal class InsertTableService : SimpleOperationService
	{
		public InsertTableService()
		{
			this.Command = DHTMLEDLib.DHTMLEDITCMDID.DECMD_INSERTTABLE;
		}

		public override void Invoke()
		{
			// A null result ends the call with no table inserted.
			InsertEditTableForm.TableSlip tableSlip = InsertEditTableForm.GetTableParams();
			if (tableSlip == null)
				return;

			DHTMLEDLib.DEInsertTableParamClass param = new DHTMLEDLib.DEInsertTableParamClass();
			param.Caption = tableSlip.Caption;
			param.TableAttrs = tableSlip.TableAttributes;
			param.NumCols = tableSlip.NumCols;
			param.NumRows = tableSlip.NumRows;
			param.CellAttrs = tableSlip.CellAttributes;
			// The filled parameter object is boxed for the by-reference COM argument of the
			// insert-table command.
			object data = param;

			Editor.EditorControl.ExecCommand(
				Command.Value, DHTMLEDLib.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref data);
		}
	}

	internal class EditTableService : HTMLEditorServiceBase
	{
		private DHTMLHelper _dhtmlhelper;

		protected override void OnInitialized()
		{
			// The helper is built once from the edit control and reused by every Invoke to find
			// the selected element.
			_dhtmlhelper = new DHTMLHelper(Editor.EditorControl);
		}

		public override void Invoke()
		{
			mshtml.IHTMLElement element = this._dhtmlhelper.GetSelectedObject();
			if (element == null)
				return;

			mshtml.IHTMLElement selected = element;
			bool useparent = false;
			// Tag names are lowered first because the DOM may report them in upper case. The loop
			// climbs at most ten parents to reach an enclosing table: with a TD selected it visits
			// TR, then TBODY, then TABLE, which is edited. A null parent, or ten steps without a
			// table, ends the call.
			if (selected.tagName.ToLower() != "table")
			{
				for (int i = 0; i < 10; i++)
				{
					selected = selected.parentElement;
					if (selected == null)
						return;

					if (selected.tagName.ToLower() == "table")
					{
						useparent = true;
						break;
					}
				}
				if (!useparent)
					return;
			}
			InsertEditTableForm.EditTable(selected);
		}
	}

	internal class EditHTMLService : HTMLEditorServiceBase
	{
		private DHTMLHelper _dhtmlhelper;

		protected override void OnInitialized()
		{
			_dhtmlhelper = new DHTMLHelper(Editor.EditorControl);
		}

		public override void Invoke()
		{
			mshtml.IHTMLElement element = this._dhtmlhelper.GetSelectedObject();
			if (element == null)
				return;

			EditHTMLForm form = new EditHTMLForm(element);

			// A modal dialog cannot be an MDI child, so the form is detached before ShowDialog.
			form.MdiParent = null;

			form.ShowDialog();
			// Forms shown with ShowDialog are not disposed when they close, so the form is
			// released here.
			form.Dispose();
		}
	}

	internal class ShowGlyphsService : HTMLEditorServiceBase
	{
		protected override void OnInitialized()
		{
			// Status is read at start-up from ShowDetails; Invoke updates it on each toggle.
			this.Status = Editor.EditorControl.ShowDetails
				? ServiceStatuses.Enable | ServiceStatuses.Checked
				: ServiceStatuses.Enable | ServiceStatuses.Unchecked;
		}

		public override void Invoke()
		{
			Editor.EditorControl.ShowDetails = !Editor.EditorControl.ShowDetails;
			this.Status = Editor.EditorControl.ShowDetails
				? ServiceStatuses.Enable | ServiceStatuses.Checked
				: ServiceStatuses.Enable | ServiceStatuses.Unchecked;
		}
	}

	internal class RefreshService : HTMLEditorServiceBase
	{
		protected override void OnInitialized()
		{
			// Set once at start-up and not changed later in this class; the base setter drops it
			// if the editor is not in WYSYWIG mode at that moment.
			this.Status = ServiceStatuses.Enable;		
		}

		public override void Invoke()
		{
			this.Editor.EditorControl.Refresh();
		}
	}

	internal class FontNameService : SimpleOperationService
	{
		public FontNameService()
		{
			this.Command = DHTMLEDLib.DHTMLEDITCMDID.DECMD_SETFONTNAME;
		}

		protected override void OnInitialized()
		{
			// Wires the font-name combo to the editor in both directions. Leaving edit mode
			// applies the chosen name to the selection, and editor idle copies the selection's
			// font back into the combo. Calling base also subscribes the inherited idle status
			// check for DECMD_SETFONTNAME.
			this.Editor.FontNameComboControl.BeforeExitEditMode
				+= new Infragistics.Win.BeforeExitEditModeEventHandler(FontNameComboControl_BeforeExitEditMode);

			this.Editor.FontNameComboControl.KeyDown += new KeyEventHandler(FontNameComboControl_KeyDown);
			this.Editor.FontNameComboControl.AfterDropDown
				+= new EventHandler(FontNameComboControl_AfterDropDown);
			this.Editor.FontNameComboControl.AfterCloseUp
				+= new EventHandler(FontNameComboControl_AfterCloseUp);

			Editor.OnIdle += new MethodInvoker(Editor_OnIdle);
			base.OnInitialized();
		}

		/// <summary>
		/// _islocked is raised while the idle handler writes the combo value, so a
		/// BeforeExitEditMode raised during that write returns without touching the document.
		/// _isopened holds from drop-down to close-up so idle refreshes leave the open list alone.
		/// </summary>
		private bool _islocked = false;
		private bool _isopened = false;
		private void FontNameComboControl_BeforeExitEditMode(object sender, Infragistics.Win.BeforeExitEditModeEventArgs e)
		{
			try
			{
				if (_islocked)
					return;

				// The current selection as a text range; a control selection does not cast to
				// IHTMLTxtRange, so the call ends.
				mshtml.IHTMLTxtRange txtRange
					= this.Editor.EditorControl.DOM.selection.createRange() as mshtml.IHTMLTxtRange;
				if (txtRange == null)
					return;

				string fontname = Convert.ToString(this.Editor.FontNameComboControl.Value);
				// Applies the name to the selected text through the MSHTML FontName command, with
				// showUI false.
				txtRange.execCommand("FontName", false, fontname.ToString());
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		/// <summary>
		/// Empty, because the font is applied from the combo events and not from Invoke.
		/// </summary>
		public override void Invoke()
		{
		}

		private void FontNameComboControl_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.Editor.Focus();
			}
		}

		private void Editor_OnIdle()
		{
			try
			{
				// No refresh while the list is dropped down or the combo is being edited, so the
				// user's pending choice is not overwritten.
				if (_isopened)
					return;

				if (this.Editor.FontNameComboControl.IsInEditMode)
					return;
				DHTMLEDLib.DHTMLEDITCMDF status = this.Editor.EditorControl.QueryStatus(DHTMLEDLib.DHTMLEDITCMDID.DECMD_GETFONTNAME);
				ServiceStatuses newstatus = this.DHTML2ServiceStatus(status);
				// Continues only when Enable is set and Disable is not. Example: a DECMDF_DISABLED
				// result maps to Enable | Disable and is skipped.
				if ((newstatus & ServiceStatuses.Enable) == ServiceStatuses.Enable
					&& (newstatus & ServiceStatuses.Disable) != ServiceStatuses.Disable)
				{
					string value = Convert.ToString(
						this.Editor.EditorControl.ExecCommand(DHTMLEDLib.DHTMLEDITCMDID.DECMD_GETFONTNAME));
					try
					{
						_islocked = true;
						this.Editor.FontNameComboControl.Value = value;
					}
					finally
					{
						_islocked = false;
					}
				}
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}		
		}

		private void FontNameComboControl_AfterCloseUp(object sender, EventArgs e)
		{
			// Returns focus to the edit control after the list closes and allows idle refreshes
			// again.
			this.Editor.EditorControl.Focus();
			_isopened = false;
		}

		private void FontNameComboControl_AfterDropDown(object sender, EventArgs e)
		{
			_isopened = true;
		}
	}

	internal class FontSizeService : SimpleOperationService
	{
		public FontSizeService()
		{
			this.Command = DHTMLEDLib.DHTMLEDITCMDID.DECMD_GETFONTSIZE;
		}

		protected override void OnInitialized()
		{
			this.Editor.FontSizeComboSizes.BeforeExitEditMode
				+= new Infragistics.Win.BeforeExitEditModeEventHandler(FontNameComboControl_BeforeExitEditMode);
			this.Editor.FontSizeComboSizes.KeyDown += new KeyEventHandler(FontNameComboControl_KeyDown);
			this.Editor.FontSizeComboSizes.AfterDropDown
				+= new EventHandler(FontNameComboControl_AfterDropDown);
			this.Editor.FontSizeComboSizes.AfterCloseUp
				+= new EventHandler(FontNameComboControl_AfterCloseUp);

			Editor.OnIdle += new MethodInvoker(Editor_OnIdle);
			base.OnInitialized();
		}

		private void FontNameComboControl_BeforeExitEditMode(object sender, Infragistics.Win.BeforeExitEditModeEventArgs e)
		{
			try
			{
				mshtml.IHTMLTxtRange txtRange
					= this.Editor.EditorControl.DOM.selection.createRange() as mshtml.IHTMLTxtRange;

				string size = Convert.ToString(this.Editor.FontSizeComboSizes.Value);
				// Captures the run of leading digits in the combo text.
				System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(
					  "(\\d*)",
					  System.Text.RegularExpressions.RegexOptions.IgnoreCase
					| System.Text.RegularExpressions.RegexOptions.Multiline
					| System.Text.RegularExpressions.RegexOptions.Compiled
					| System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);

				System.Text.RegularExpressions.Match match = regex.Match(size);
				// Group 0 always exists, so this check passes for any input. Example: "3 (12pt)"
				// gives "3", which is passed to the FontSize command. Text that starts with a
				// non-digit yields an empty match, int.Parse throws, and the catch reports it.
				if (match.Groups.Count > 0)
				{
					int mtchsize = int.Parse(match.Groups[0].Value);
					txtRange.execCommand("FontSize", false, match.Groups[0].Value);
				}
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		public override void Invoke()
		{
		}

		private void FontNameComboControl_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.Editor.Focus();
			}
		}

		private void Editor_OnIdle()
		{
			try
			{
				// The same guards as the font-name refresh: skipped while the size list is open or
				// being edited.
				if (_isopened)
					return;

				if (this.Editor.FontSizeComboSizes.IsInEditMode)
					return;

				DHTMLEDLib.DHTMLEDITCMDF status = this.Editor.EditorControl.QueryStatus(DHTMLEDLib.DHTMLEDITCMDID.DECMD_GETFONTSIZE);
				ServiceStatuses newstatus = this.DHTML2ServiceStatus(status);
				if ((newstatus & ServiceStatuses.Enable) == ServiceStatuses.Enable
					&& (newstatus & ServiceStatuses.Disable) != ServiceStatuses.Disable)
				{
				
					string value = Convert.ToString(
						this.Editor.EditorControl.ExecCommand(DHTMLEDLib.DHTMLEDITCMDID.DECMD_GETFONTSIZE));
					try
					{
						_islocked = true;
						this.Editor.FontSizeComboSizes.Value = value;
					}
					finally
					{
						_islocked = false;
					}
				}
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}


		/// <summary>
		/// These flags play the same roles as in FontNameService; each service keeps its own pair.
		/// </summary>
		private bool _islocked = false;
		private bool _isopened = false;
		private void FontNameComboControl_AfterCloseUp(object sender, EventArgs e)
		{
			this.Editor.EditorControl.Focus();
			_isopened = false;
		}

		private void FontNameComboControl_AfterDropDown(object sender, EventArgs e)
		{
			_isopened = true;
		}
	}

	internal class InsertMacrosService : HTMLEditorServiceBase
	{
		public override void Invoke()
		{
			try
			{
				mshtml.IHTMLTxtRange txtRange
					= this.Editor.EditorControl.DOM.selection.createRange() as mshtml.IHTMLTxtRange;
				// Replaces the selected text with the Tag wrapped in hashes; e.g. Tag "ClientName"
				// inserts "#ClientName#". A null Tag inserts "##", since Convert.ToString returns
				// an empty string for null.
				if (txtRange != null)
					txtRange.text = string.Format("#{0}#", Convert.ToString(this.Tag));
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}		
		}
	}

	/// <summary>
	/// Вставить элемент из панели инструменты.
	/// </summary>
	internal class InsertToolService : HTMLEditorServiceBase
	{
		public override void Invoke()
		{
			try
			{
				mshtml.IHTMLTxtRange txtRange
					= this.Editor.EditorControl.DOM.selection.createRange() as mshtml.IHTMLTxtRange;
				// pasteHTML inserts markup rather than plain text, so the snippet the editor
				// returns for this service's Key keeps its tags; a control selection yields no
				// text range and nothing is pasted.
				if (txtRange != null)
					txtRange.pasteHTML(this.Editor.GetToolHtml(Key));
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}
	}

	/// <summary>
	/// Сохранить шаблон в указанном файле
	/// </summary>
	internal class SaveFileService : HTMLEditorServiceBase
	{
		public override void Invoke()
		{
			try
			{
				SaveFileDialog dlg = new SaveFileDialog();

				dlg.Filter = "html files (*.html)|*.html|txt files (*.txt)|*.txt|All files (*.*)|*.*";
				dlg.FilterIndex = 0;

				dlg.RestoreDirectory = true;

				// Cancelling the dialog ends the call with no message.
				if (dlg.ShowDialog() != DialogResult.OK)
					return;

				// Writes the control's current DocumentHTML. Any exception from the dialog onward
				// is reported and then shown as a save-failed message.
				System.IO.File.WriteAllText(
					dlg.FileName, Editor.EditorControl.DocumentHTML);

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
	/// Внешний просмотр шадлона
	/// </summary>
	internal class ExternalPreviewService : HTMLEditorServiceBase
	{
		#region Вызов исполняемого файла

		[System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "ShellExecute")]
		private static extern IntPtr ShellExecute(
			IntPtr hwnd,
			string lpOperation,
			string lpFile,
			string lpParameters,
			string lpDirectory,
			ShowCommands nShowCmd
			);

		/// <summary>
		/// These values mirror the Win32 show-window constants; several names are aliases with the
		/// same value, such as SW_NORMAL and SW_SHOWNORMAL.
		/// </summary>
		public enum ShowCommands : int
		{
			SW_HIDE = 0,
			SW_SHOWNORMAL = 1,
			SW_NORMAL = 1,
			SW_SHOWMINIMIZED = 2,
			SW_SHOWMAXIMIZED = 3,
			SW_MAXIMIZE = 3,
			SW_SHOWNOACTIVATE = 4,
			SW_SHOW = 5,
			SW_MINIMIZE = 6,
			SW_SHOWMINNOACTIVE = 7,
			SW_SHOWNA = 8,
			SW_RESTORE = 9,
			SW_SHOWDEFAULT = 10,
			SW_FORCEMINIMIZE = 11,
			SW_MAX = 11
		}

		#endregion

	
		public override void Invoke()
		{
			try
			{
				// GetTempFileName creates an empty temporary file. Appending ".html" gives a new
				// path whose extension lets the shell pick the program associated with HTML, and
				// the document is written there.
				string filename = System.IO.Path.GetTempFileName() + ".html";
				System.IO.File.WriteAllText(filename, Editor.EditorControl.DocumentHTML);

				// Uses the "open" verb with no owner window; parameters and working directory are
				// left null for a document file.
				ShellExecute(
					IntPtr.Zero, "open", filename, null, 
					null, ShowCommands.SW_SHOW);
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}	
		}
	}

	/// <summary>
	/// Сервис проверки измения HTML редактора
	/// </summary>
	internal class IsChangedService : HTMLEditorServiceBase
	{
		protected override void OnInitialized()
		{
			Editor.OnIdle += new MethodInvoker(Editor_OnIdle);
		}

		private void Editor_OnIdle()
		{
			try
			{
				// Copies the edit control's dirty flag into the document on every idle, so the
				// document's changed state follows the editor.
				this.Editor.Document.IsChanged = this.Editor.EditorControl.IsDirty;
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}
	}
}
