/*
 * Edits one template row passed to the constructor. On Shown, an existing template is first
 * reloaded on a thread-pool worker while the UI thread pumps messages. An editor control is then
 * picked by template type and docked into panelEditor, and it signals back through DocumentLoaded
 * and CriticalErrorOccured. Toolbar button clicks are passed by key, with the service collection
 * built in Load, to ServiceHelper. The caption follows the name box and the document's changed
 * flag. Closing with unsaved changes can validate and save through the same "Save" service, and
 * cancels the close if saving fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using static ValnoLia.CRM.Contract.CRMFilters;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using ValnoLia.Client.CRM.TemplateEditor;

namespace ValnoLia.Client.CRM
{
	internal partial class TemplateEditorFrameForm : FormBase
	{
		private System.Windows.Forms.Panel panelBottom;
		private Infragistics.Win.Misc.UltraButton buttonSave;
		private Infragistics.Win.Misc.UltraButton buttonClose;
		private System.Windows.Forms.Panel panelTop;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManagerFrame;
		private System.Windows.Forms.Panel panelEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorTemplateName;
		private Infragistics.Win.Misc.UltraLabel labelLine;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormBase_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormBase_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormBase_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormBase_Toolbars_Dock_Area_Bottom;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// This one instance is shared with the editor control and the loading worker, and the
		/// Document property returns it.
		/// </summary>
		private TemplateDocument _document = new TemplateDocument();
		private object _syncObject = new object();
		private ServiceCollection _services;
		private TemplateEditorControlBase _control;
		private System.Windows.Forms.TableLayoutPanel layoutPanelInitializing;
		private Infragistics.Win.Misc.UltraLabel labelInitializing;
		private System.Windows.Forms.PictureBox pictureBox;
		private UltraToolTipManager toolTipValidation;
		/// <summary>
		/// The worker sets _loaded on success or _loadFailed on error, and the wait loop in Shown
		/// polls both.
		/// </summary>
		private bool _loaded;
		private bool _loadFailed;

		/// <summary>
		/// The row is stored before the form loads, so Shown can use Document.IsNew to tell a new
		/// template from one that must be reloaded.
		/// </summary>
		public TemplateEditorFrameForm(TemplatesRow template)
		{
			InitializeComponent();

			_document.Template = template;
		}
		/// <summary>
		/// Kept for the designer only; outside design mode it builds the controls and then throws.
		/// </summary>
		public TemplateEditorFrameForm()
		{
			InitializeComponent();

			if (!DesignMode) 
				throw new InvalidOperationException("Don't use the default ctor.");
		}

		private void TemplateEditorFrameForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				_services = new ServiceCollection(this);
				// The keys match the toolbar tool keys, and FormClosing looks up "Save" by the
				// same key.
				_services.Add("Save", new SaveTemplateService());
				_services.Add("InsertFromFile", new LoadFromFileTemplateService());
			}
			catch(Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}

			// The localized text replaces the tooltip text set in InitializeComponent.
			toolTipValidation.GetUltraToolTip(textEditorTemplateName).ToolTipText =
				GetLocalizedString("ValidationMsg");
		}

		private void TemplateEditorFrameForm_Shown(object sender, EventArgs e)
		{
			try
			{
				// A new template skips reloading and keeps the row given to the constructor.
				if (!Document.IsNew)
				{
					ThreadPool.QueueUserWorkItem(
						new WaitCallback(LoadTemplateProc), Document.Template.ID);
					
					// Pumps messages until the worker sets _loaded, so the window stays responsive
					// and the worker's Invoke of Shutdown can run on this thread. The loop ends
					// when _loaded becomes true or the load has failed.
					do { Application.DoEvents(); Thread.Sleep(10); }
					while (!_loaded && !_loadFailed);
					// After a failed load the worker has already invoked Shutdown, so the editor
					// is not built.
					if (!_loaded)
						return;
				}

				SetCaption(Document.Template.Name);
				// OnPropertyChanged writes each keystroke into the row's Name, which Validate and
				// SetCaption read.
				textEditorTemplateName.DataBindings.Add("Text", Document.Template, "Name", false, 
					DataSourceUpdateMode.OnPropertyChanged);

				_control = null;
				// For example, an SMS type creates SMSEditorControl; an unknown type throws, and
				// the catch below handles it and calls Shutdown.
				switch ((TemplateTypes)Document.Template.TemplateType)
				{
					case TemplateTypes.EMail:
						_control = new TemplateEditor.HTMLEditorControl();
						_control.Name = "HTMLEditorControl";
						break;
					case TemplateTypes.SMS:
						_control = new SMSEditorControl();
						_control.Name = "SMSEditorControl"; 
						break;
					case TemplateTypes.MailMerge:
						_control = new TemplateEditor.MicrosoftWordEditorControl();
						_control.Name = "MicrosoftWordEditorControl"; 
						break;
					default:
						throw new ArgumentException(
							string.Format("Unknown template type {0}", Document.Template.TemplateType));
				}
				RecursivelyFormatForWinXP(_control);
				Application.DoEvents();

				_control.Dock = DockStyle.Fill;
				_control.Visible = true;
				panelEditor.Controls.Add(_control);
				// Handlers are attached before OnLoadDocument runs, so events raised during that
				// call reach this form.
				_control.DocumentLoaded += new EventHandler(control_DocumentLoaded);
				_control.CriticalErrorOccured += new EventHandler(control_CriticalErrorOccured);
				_control.Document = Document;
				_control.OnLoadDocument();
				
				if (string.IsNullOrEmpty(textEditorTemplateName.Text))
					textEditorTemplateName.Focus();

				// Subscribed only after the editor has loaded; from then on each flip of the flag
				// rebuilds the caption with or without the trailing asterisk.
				Document.IsChangedChanged += new EventHandler(Document_IsChangedChanged);
			}
			catch(Exception ex)
			{
				WorkspaceCore.HandleException(ex);
				Shutdown(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread, with state holding the boxed template ID. On error,
		/// Shutdown is marshalled to the UI thread with Invoke, which can be processed because the
		/// Shown loop keeps calling DoEvents.
		/// </summary>
		void LoadTemplateProc(object state)
		{
			lock(_syncObject)
				try
				{
					TemplatesRow template = CRMManager.LoadTemplate((int)state);
					Document.Template = template;
					_loaded = true;
				}
				catch(Exception ex)
				{
					WorkspaceCore.HandleException(ex);
					_loadFailed = true;
					Invoke(new EventHandler(Shutdown), this, EventArgs.Empty);
				}
		}

		private void control_DocumentLoaded(object sender, EventArgs e)
		{
			// Once the editor reports its document loaded, the "Initializing" panel is animated
			// away and the toolbar appears.
			AnimatedWindowHelper.ShowHideAnimatedSimply(layoutPanelInitializing, true);
			toolbarsManagerFrame.Visible = true;
			layoutPanelInitializing.Visible = false;
		}

		private void control_CriticalErrorOccured(object sender, EventArgs e)
		{
			Shutdown(this, EventArgs.Empty);
		}

		/// <summary>
		/// Shut down the document, probably for a number of critical errors.
		/// </summary>
		public void Shutdown(object sender, EventArgs e)
		{
			// Close still raises FormClosing, so unsaved changes still get the save prompt.
			System.Windows.Forms.MessageBox.Show(Properties.Resources.TemplateEditorShutdownMessage,
				WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			Close();
		}

		private void TemplateEditorFrameForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Editor stays null when Shown failed or returned before creating the control.
			if (Editor != null)
				Editor.OnUninitilize();
		}

		private void TemplateEditorFrameForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Yes validates and saves, No closes without saving, and Cancel or a failed validation
			// or save keeps the form open.
			if (Document != null && Document.IsChanged)
			{
				DialogResult result = MessageBox.Show(FindForm(), Properties.Resources.TemplateEditorClosingConfirmation,
					WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if (result == DialogResult.Cancel)
					{ e.Cancel = true; return; }
				else if (result == DialogResult.Yes)
				{
					if (!Validate())
						{ e.Cancel = true; return; }

					_services["Save"].Invoke();
					// The save service reports success through Tag, which must hold a bool after
					// Invoke or the cast throws.
					if (!(bool)_services["Save"].Tag)
						{ MessageBox.Show(FindForm(), Properties.Resources.TemplateSavingFailed,
							WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information); e.Cancel = true; return; }
				}
			}

			// When the close goes ahead, the toolbar is hidden and the emptied, transparent
			// initializing panel covers the form before the closing animation.
			toolbarsManagerFrame.Visible = false;
			labelInitializing.Visible = false;
			pictureBox.Visible = false;
			layoutPanelInitializing.Visible = true;
			layoutPanelInitializing.BackColor = Color.Transparent;
			AnimatedWindowHelper.ShowHideAnimatedSimply(layoutPanelInitializing, false);
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		public event EventHandler DocumentSaved;

		/// <summary>
		/// Raises DocumentSaved with this form as the sender; nothing happens when no handler is
		/// attached.
		/// </summary>
		public void FireDocumentSaved()
		{
			if (DocumentSaved != null)
				DocumentSaved(this, EventArgs.Empty);
		}

		public TemplateDocument Document
		{
			get {return _document;}
		}

		public TemplateEditorControlBase Editor
		{
			get {return _control;}
		}

		/// <summary>
		/// Check if everything is entered. Return false if the validation fails.
		/// </summary>
		public bool Validate()
		{
			try
			{
				// A null or empty name shows the ValidationSign tool, focuses the box and pops the
				// tooltip. Otherwise the editor's OnValidate decides, and with no editor the name
				// check alone passes.
				if (string.IsNullOrEmpty(Document.Template.Name))
				{
					this.toolbarsManagerFrame.Tools["ValidationSign"].SharedProps.Visible = true;
					textEditorTemplateName.Focus();

					Point p = textEditorTemplateName.PointToScreen(Point.Empty);
					p.X += 23;// width of the area of the left
					toolTipValidation.ShowToolTip(textEditorTemplateName, p);

					return false;
				}
				else
				{
					if (Editor != null && !Editor.OnValidate())
						return false;
					return true;
				}
			}
			catch(Exception ex)
			{
				WorkspaceCore.HandleException(ex);
				return false;
			}
		}

		private void SetCaption(string caption)
		{
			// Returns without changing Text when the document is missing or not valid.
			if (caption == null)
				throw new ArgumentNullException("Caption can not be null");

			if (Document == null || !Document.IsValid)
				return;

			// For example, a changed new e-mail template named "Offer" gives the e-mail title, the
			// template word, the new word, ": Offer" and then "*". An unknown type adds no title
			// but keeps the leading space.
			StringBuilder sb = new StringBuilder(512);
			switch ((TemplateTypes)Document.Template.TemplateType)
			{
				case TemplateTypes.EMail: sb.Append(GetLocalizedString("EmailTitle")); break;
				case TemplateTypes.SMS: sb.Append(GetLocalizedString("SMSTitle")); break;
				case TemplateTypes.MailMerge: sb.Append(GetLocalizedString("MailMergeTitle")); break;
			}
			sb.Append(" ");
			sb.Append(GetLocalizedString("TemplateWord"));

			if (Document.IsNew)
			{
				sb.Append(" ");
				sb.Append(GetLocalizedString("NewWord"));
			}

			if (caption.Length > 0)
			{
				sb.Append(": ");
				sb.Append(caption);
			}

			if (Document.IsChanged)
				sb.Append("*");

			Text = sb.ToString();
		}

		/// <summary>
		/// Typing rebuilds the caption and clears the validation sign and tooltip shown by
		/// Validate.
		/// </summary>
		private void textEditorTemplateName_TextChanged(object sender, EventArgs e)
		{
			SetCaption(textEditorTemplateName.Text);
			this.toolbarsManagerFrame.Tools["ValidationSign"].SharedProps.Visible = false;
			toolTipValidation.HideToolTip();
		}

		private void Document_IsChangedChanged(object sender, EventArgs e)
		{
			SetCaption(textEditorTemplateName.Text);
		}

		private void toolbarsManagerFrame_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Only button tools are forwarded, and their keys select the services registered in
			// Load.
			if (!(e.Tool is ButtonTool))
				return;

			string key = e.Tool.Key;
			ServiceHelper.ToolbarHelperInvokeService(_services, key);
		}
	}
}
