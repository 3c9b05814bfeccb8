/*
 * Provides an HTML template editor with three tabbed modes: a WYSIWYG DHTML editor, a plain source
 * text box, and a browse-mode preview that reuses the same editor control. All three work on one
 * stored text, which holds a subject line and an HTML body. OnLoadDocument must run first. It
 * builds one keyed service collection per mode, splits the template into subject and body, and
 * starts a background idle loop. Toolbar clicks and context menus go to the service with the
 * tool's key in the current mode's collection, and service status changes flow back to the tool
 * with that key. Switching tabs drives the Status setter, which copies the body between the editor
 * and the source box, moves the editor control between pages and enables only the new mode's
 * services.
 */
namespace ValnoLia.Client.CRM.TemplateEditor
{
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;

	using Infragistics.Win;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.UltraWinToolTip;
	using Infragistics.Win.UltraWinGrid;

	using ValnoLia.Client.CRM.TemplateEditor.Editors.HTML;
	using ValnoLia.Client.CRM.TemplateEditor.Editors.HTML.Source;
    using ValnoLia.Documents.UI.Base;
    using ValnoLia.Documents.UI;

    using ValnoLia.CRM.Contract;

	/// <summary>
	/// Выводит и позволяет редактировать содержимое HTML-шаблона.
	/// </summary>
	internal partial class HTMLEditorControl : TemplateEditorControlBase
	{
		#region Дополнительные типы

		/// <summary>
		/// The member order must match the tab order set up in InitializeComponent (Editor, Source,
		/// Preview), because the tab-change handler casts the tab index straight to this enum:
		/// index 0 is WYSYWIG, 1 is Source and 2 is Preview.
		/// </summary>
		public enum Statuses
		{
			WYSYWIG,
            Source,
            Preview,
		}
		#endregion

		#region Поля

        /// <summary>
        /// Created once by InitIdleProcessing and never replaced, so the null check there keeps a
        /// second OnLoadDocument call from starting another loop.
        /// </summary>
        private System.Threading.Thread _idleprocessingthread;
        /// <summary>
        /// Starts as WYSYWIG, so until the first tab change CurrentServiceCollection returns the
        /// editor-mode collection.
        /// </summary>
        private Statuses _status = Statuses.WYSYWIG;

		// for generation unique Id's in the scope of a document
		private int _uniquehtmlid;

        // все сервисы работают в контексте документа
        private ServiceCollection _services_editor;
        /// <summary>
        /// Source-mode services act on the source text box rather than the DHTML editor; this
        /// collection has far fewer keys than the editor-mode one.
        /// </summary>
        private ServiceCollection _services_source;
        /// <summary>
        /// Preview-mode services; this collection has no InsertMacros entry, so macro clicks do
        /// nothing while the preview is shown.
        /// </summary>
        private ServiceCollection _services_preview;

		// используем для:
		//	- передачи в DHTML Editor
		//	- создания временных файлов для сохранения во внешний файл
		private FilesHelper	_filehelper;

        // помощник для определения объекта из DHTML Editor'а. ( Оптимизировать с EditorControl )
		private DHTMLHelper _dhtmlhelper;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds every toolbar, menu and popup tool. A tool's Key is the same string as the key of
        /// the service it triggers in the current collection.
        /// </summary>
        private ValnoLia.Client.CRM.TemplateEditor.TemplateFieldsToolbarControl toolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateEditorControlBase_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateEditorControlBase_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateEditorControlBase_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateEditorControlBase_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControlFrame;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageControlEditor;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageControlSource;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageControlPreview;
        private Infragistics.Win.UltraWinEditors.UltraFontNameEditor fontNameEditor;
        private ValnoLia.Client.CRM.TemplateEditor.Editors.HTML.HTMLSyntaxColoringRichEditControl textEditorSource;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorFontSizes;
        private Label labelSourceCounter;
        /// <summary>
        /// This one control is reparented between the Editor and Preview tab pages by the Status
        /// setter, so both tabs show the same document instance.
        /// </summary>
        private AxDHTMLEDLib.AxDHTMLEdit editorControl;
        private SplitContainer splitContainerSource;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorSubject;
        private UltraToolTipManager toolTipValidation;

        #endregion

        #region ITemplateEditControl
        /// <summary>
        /// Инициализация визуализации и данных.
        /// </summary>
        public override void OnLoadDocument()
        {
            // All three service collections and the content split below need a document, so the
            // method stops before touching any state when none is set.
            if (Document == null)
            {
                throw new System.InvalidOperationException("Document isn't defined yet.");
            }

            // The field toolbar is prepared for the template's customer type before the services
            // are registered; no tool state is set from services yet.
            toolbarsManager.Init(Document.Template.CustomerType);
            // Fills the font name combo with the installed fonts before the FontName service can
            // read or set it.
            this.FontNameComboControl.RefreshList();

            #region Service collection edit mode
            // Every collection reports status changes to the same handler, which looks tools up by
            // the service key, so the strings passed to Add must equal the toolbar tool keys.
            _services_editor = new ServiceCollection(this);
            _services_editor.ServiceStatusChanged += 
                new System.EventHandler(this.Services_ServiceStatusChanged);

            // Text Formatting
            _services_editor.Add("Bold", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_BOLD));
            // Each SimpleOperationService wraps one DHTML edit command ID and is registered under
            // the tool key that runs it.
            _services_editor.Add("Italic", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_ITALIC));
            _services_editor.Add("Underline", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_UNDERLINE));
            _services_editor.Add("Left", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_JUSTIFYLEFT));
            _services_editor.Add("Center", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_JUSTIFYCENTER));
            _services_editor.Add("Right", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_JUSTIFYRIGHT));
                                                  
            // Edition
            _services_editor.Add("Cut", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_CUT));
            _services_editor.Add("Copy", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_COPY));
            _services_editor.Add("Paste", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_PASTE));
            _services_editor.Add("Delete", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_DELETE));
            _services_editor.Add("Undo", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_UNDO));
            _services_editor.Add("Redo", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_REDO));
                                                  
            // Formatting             
            _services_editor.Add("Font", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_FONT, true));
            // These formatting entries pass true as a second constructor argument, unlike the
            // plain text-style commands above.
            _services_editor.Add("NumberedList", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_ORDERLIST, true));
            _services_editor.Add("BulletedList", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_UNORDERLIST, true));
            _services_editor.Add("IncreaseIndent", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_INDENT, true));
            _services_editor.Add("DecreaseIndent", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_OUTDENT, true));

            // Misc
            _services_editor.Add("Find", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_FINDTEXT, true));
            _services_editor.Add("SelectAll", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_SELECTALL));
            // Print, the table and HTML editing entries, glyph display, refresh, font and save are
            // custom service classes rather than single DHTML command wrappers.
            _services_editor.Add("Print", new PrintService());

            // HTML services
            _services_editor.Add("InsertImage", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_IMAGE));
            _services_editor.Add("InsertAnchor", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_HYPERLINK));
            _services_editor.Add("RemoveFormat", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_REMOVEFORMAT));
            _services_editor.Add("InsertTable", new InsertTableService());
            _services_editor.Add("InsertCell", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_INSERTCELL));
            _services_editor.Add("InsertRow", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_INSERTROW));
            _services_editor.Add("InsertCol", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_INSERTCOL));
            _services_editor.Add("DeleteRows", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_DELETEROWS));
            _services_editor.Add("DeleteCols", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_DELETECOLS));
            _services_editor.Add("DeleteCells", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_DELETECELLS));
            _services_editor.Add("MergeCells", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_MERGECELLS));
            _services_editor.Add("SplitCell", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_SPLITCELL));
            _services_editor.Add("EditTable", new EditTableService());
            _services_editor.Add("EditHTML", new EditHTMLService());
            _services_editor.Add("MakeAbsolute", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_MAKE_ABSOLUTE));
            _services_editor.Add("LockElement", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_LOCK_ELEMENT));
            _services_editor.Add("SendToBack", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_SEND_TO_BACK));
            _services_editor.Add("BringToFront", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_BRING_TO_FRONT));
            _services_editor.Add("SendBackward", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_SEND_BACKWARD));
            _services_editor.Add("SendForward", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_BRING_FORWARD));
            _services_editor.Add("ShowGlyphs", new ShowGlyphsService());
                                                  
            // File
            _services_editor.Add("Refresh", new RefreshService());

            // FontName and FontSize are bound to the combo controls hosted in the FormatBar, whose
            // tool keys are also FontName and FontSize.
            _services_editor.Add("FontName", new FontNameService());
            _services_editor.Add("FontSize", new FontSizeService());

            // Insert
            _services_editor.Add("InsertMacros", new InsertMacrosService());
            // Each Insert* key gets its own InsertToolService instance. GetToolHtml below returns
            // markup for the same key strings, and returns an empty string for any key it lacks a
            // case for.
            _services_editor.Add("InsertForm", new InsertToolService());
            _services_editor.Add("InsertPassword", new InsertToolService());
            _services_editor.Add("InsertFile", new InsertToolService());
            _services_editor.Add("InsertSubmit", new InsertToolService());
            _services_editor.Add("InsertReset", new InsertToolService());
            _services_editor.Add("InsertLabel", new InsertToolService());
            _services_editor.Add("InsertEdit", new InsertToolService());
            _services_editor.Add("InsertTextArea", new InsertToolService());
            _services_editor.Add("InsertButton", new InsertToolService());
            _services_editor.Add("InsertChoice", new InsertToolService());
            _services_editor.Add("InsertCheckBox", new InsertToolService());
            _services_editor.Add("InsertOption", new InsertToolService());
            _services_editor.Add("InsertList", new InsertToolService());
            _services_editor.Add("InsertFrame", new InsertToolService());
            _services_editor.Add("InsertImageBox", new InsertToolService());
            _services_editor.Add("Save", new SaveFileService());
            _services_editor.Add("ExternalPreview", new ExternalPreviewService());
            _services_editor.Add("IsChanged", new IsChangedService());
            #endregion

            #region Service collection source mode
            // Source mode registers its own clipboard, undo and select services, which work on the
            // rich text source box instead of DHTML commands.
            _services_source = new ServiceCollection(this);
            _services_source.ServiceStatusChanged += 
                new System.EventHandler(this.Services_ServiceStatusChanged);
            // Keys missing from the active collection, such as Bold in Source mode, leave those
            // tools without a service while that mode is active.
            _services_source.Add("Copy",		new CopyService());
            _services_source.Add("Paste",		new PasteService());
            _services_source.Add("Cut",			new CutService());
            _services_source.Add("Delete",		new DeleteService());
            _services_source.Add("Undo",		new UndoService());
            _services_source.Add("Redo",		new RedoService());
            _services_source.Add("SelectAll",   new SelectAllService());
            // Insert
            _services_source.Add("InsertMacros", new InsertMacrosSourceService());
            #endregion

            #region Service collection preview mode
            // Preview shares Refresh, ExternalPreview, Print and Save with editor mode, but each
            // collection gets its own service instances.
            _services_preview = new ServiceCollection(this);
            _services_preview.ServiceStatusChanged += 
                new System.EventHandler(this.Services_ServiceStatusChanged);
            // File
            _services_preview.Add("Refresh", new RefreshService());
            _services_preview.Add("ExternalPreview", new ExternalPreviewService());
            // Edit
            _services_preview.Add("Copy", new SimpleOperationService(
                DHTMLEDLib.DHTMLEDITCMDID.DECMD_COPY));
            // Misc
            _services_preview.Add("Print", new PrintService());
            // File
            _services_preview.Add("Save", new SaveFileService());
            #endregion

            // Text editor content

            // Extracting 
            string text = this.Document.Template.Data;
            // The whole stored text defaults to being the subject, so a template without any
            // newline loads with an empty body.
            string subject = text;
            string body = string.Empty;


            // The stored layout is subject, first '\n', then body. For "Hi\n<p>x</p>" the index is
            // 2, the subject is "Hi" and the body is "<p>x</p>". With "\r\n" line breaks the '\r'
            // stays at the end of the subject.
            var firstLineEndPosition = text.IndexOf('\n');

            if (firstLineEndPosition >= 0)
            {
                subject = text.Substring(0, firstLineEndPosition);
                body = text.Substring(firstLineEndPosition + 1);
            }
                        
            // The body is loaded into both the editor and the source box, so either mode starts
            // with the same HTML even before the first tab change.
            this.editorControl.DocumentHTML = body;
            this.textEditorSource.Text = body;
            this.textEditorSubject.Text = subject;

            // The line number label takes the source box's font family one point larger (plus a
            // small fraction), so its line pitch lines up with the text lines.
            this.labelSourceCounter.Font = new
                System.Drawing.Font(this.SourceControl.Font.FontFamily,
                this.SourceControl.Font.Size + 1.019f);
            // Started only after the controls hold content, since the idle handlers run against
            // the loaded document on the UI thread.
            InitIdleProcessing();

            // Raised after all collections exist and content is loaded, so listeners can query
            // services and text.
            FireOnLoaded();

            // HTMLEditorControl Validation. Offer
            this.toolTipValidation.GetUltraToolTip(this.textEditorSubject).ToolTipText 
                = GetLocalizedString("ValidationText");
        }

        /// <summary>
        /// Импортирует HTML из выбранного файла.
        /// </summary>
        public override void OnImportExternalFile()
        {
            // The dialog is created per call and never disposed here. If ReadAllText throws, the
            // exception goes to the caller because nothing in this method catches it.
            System.Windows.Forms.OpenFileDialog importFileDialog = new OpenFileDialog();
            importFileDialog.Filter = "html files (*.html)|*.html|txt files (*.txt)|*.txt|All files (*.*)|*.*";
            importFileDialog.FilterIndex = 0;
            importFileDialog.RestoreDirectory = true;
            if (importFileDialog.ShowDialog() == DialogResult.OK)
            {
                string importFileContent = System.IO.File.ReadAllText(importFileDialog.FileName);

                // The file goes to whichever control owns the body in the current mode. Preview
                // shares the DHTML editor, so it is handled like WYSYWIG.
                switch (this.Status)
                {
                    case HTMLEditorControl.Statuses.WYSYWIG:
                    case HTMLEditorControl.Statuses.Preview:

                        // NewDocument is called before the HTML is set, so the imported markup
                        // replaces the editor content rather than being merged with the old
                        // document.
                        this.EditorControl.NewDocument();
                        this.EditorControl.DocumentHTML = importFileContent;
                        break;

                    case HTMLEditorControl.Statuses.Source:
                        
                        // Clearing undo afterwards stops Undo from returning the source box to the
                        // text it held before the import.
                        this.SourceControl.Text = importFileContent;
                        this.SourceControl.ClearUndo();          
                        break;
                }
            }
        }

        /// <summary>
        /// Сохраняет содержимое документа
        /// </summary>
        public override void OnSaveDocument()
        {
            // Writes the same layout that OnLoadDocument splits: subject, '\n', body. A subject
            // that itself contains '\n' would move its tail into the body on the next load. Size
            // is the character count of the combined string. In Source mode the body is the
            // source text, which reaches the editor only on leaving Source.
            Document.Template.Data = textEditorSubject.Text + '\n' + (Status == Statuses.Source ? textEditorSource.Text : EditorControl.DocumentHTML);
            Document.Template.Size = Document.Template.Data.Length;
            EditorControl.DocumentHTML = EditorControl.DocumentHTML;
        }
        #endregion

        #region Внутренние методы

        /// <summary>
        /// создает превью окна DHTMLEditor'а
        /// </summary>
        /// <returns>
        /// encound64 данные
        /// </returns>
        private string GetThumbnail()
        {
            // Any failure while capturing, filtering or encoding is reported through
            // HandleException, and the method returns an empty string instead of throwing.
            try
            {
                //Получаем контрол
                System.IntPtr controlHandle = this.EditorControl.Handle;

                // A zero handle means there is no window to capture, so an empty string is
                // returned, the same result as the error path.
                if (controlHandle == System.IntPtr.Zero)
                {
                    return string.Empty;
                }

                //Захватываем окно контрола и создаем миниатюру
                using (System.Drawing.Bitmap img = (System.Drawing.Bitmap)GDIHelper.CaptureWindow(controlHandle))
                using (System.Drawing.Image thumbnail = GDIHelper.MakeThumbnail(img, 400, 300))
                {

                //Применяем фильтры к изображению
                CSharpFilters.BitmapFilter.Sharpen(thumbnail as System.Drawing.Bitmap, 8);

                //Уменьшаем качество и размер
                System.Drawing.Imaging.Encoder enc = System.Drawing.Imaging.Encoder.Quality;

                //EncoderParameter for your Quality
                var qualityParam = new System.Drawing.Imaging.EncoderParameter(enc, 70L);
                var encoderParams = new System.Drawing.Imaging.EncoderParameters(1);
                encoderParams.Param[0] = qualityParam;

                //Сохраняем изображение в MemoryStream
                var msTemp = new MemoryStream(); 
                // The thumbnail of at most 400 by 300 is encoded as PNG into the memory stream.
                // The returned string is the Base64 text of those bytes.
                thumbnail.Save(msTemp, System.Drawing.Imaging.ImageFormat.Png);

                //Конвертируем MemoryStream.ToByteArray() в string.
                string Thumbnail = System.Convert.ToBase64String(msTemp.ToArray());

                return Thumbnail;
                }
            }
            catch (System.Exception e)
            {
                WorkspaceCore.HandleException(e);
                return string.Empty;
            }
        }
        #endregion

        #region Редактирование темы документа (validation) 
        public override bool OnValidate()
        {
            // Only the subject is checked, and a null or empty subject fails. A subject of spaces
            // passes.
            if (string.IsNullOrEmpty(this.textEditorSubject.Text))
            {
                // SubjectSign is a hidden marker tool next to the subject box in SubjectBar. It is
                // shown here and hidden again by the subject's TextChanged handler.
                this.toolbarsManager.Tools["SubjectSign"].SharedProps.Visible = true;

                this.textEditorSubject.Focus();

                // The tooltip is placed 23 pixels right of the subject box's top-left corner on
                // screen. For a box whose corner is at (100, 200), the tooltip appears at (123,
                // 200).
                System.Drawing.Point p = this.textEditorSubject.PointToScreen(System.Drawing.Point.Empty);
                p.X += 23;

                this.toolTipValidation.ShowToolTip(this.textEditorSubject, p);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Any edit of the subject, even one that leaves it empty, hides the marker and tooltip
        /// until OnValidate runs again.
        /// </summary>
        void textEditorSubject_TextChanged(object sender, System.EventArgs e)
        {
            this.toolbarsManager.Tools["SubjectSign"].SharedProps.Visible = false;

            this.toolTipValidation.HideToolTip();
        }
        #endregion

        /// <summary>
        /// Temp files made through the file helper are deleted here. A failure is reported and not
        /// rethrown, so teardown continues.
        /// </summary>
        public override void OnUninitilize()
		{
			try
			{
				_filehelper.SweepTempFiles();
			}
			catch (System.Exception exception)
			{
                WorkspaceCore.HandleException(exception);
			}
        }

        #region Отслеживание состояния сервиса
        /// <summary>
        /// Status changes raised by anything other than a ServiceBase are ignored.
        /// </summary>
        private void Services_ServiceStatusChanged(object sender, System.EventArgs e)
        {
            ServiceBase service = sender as ServiceBase;

            if (service == null)
            {
                return;
            }

            try
            {
                // A service whose key has no toolbar tool is skipped. This is allowed, for example
                // for IsChanged.
                if (this.toolbarsManager.Tools.Exists(service.Key))
                {
                    // The tool is marked as updating while its state is changed from code. If that
                    // change raises ToolClick, the click handler sees the flag and does not invoke
                    // the service again.
                    ServiceHelper.SetToolUpdating(this.toolbarsManager.Tools[service.Key]);

                    ServiceHelper.ToolbarHandlerServiceStatusChanged(this.toolbarsManager, service);
                }
            }
            finally
            {
                // The flag is reset in finally so that a failure while updating cannot leave the
                // tool blocked from ever running its service. Errors during the reset itself are
                // swallowed.
                try
                {
                    if (this.toolbarsManager.Tools.Exists(service.Key))
                    {
                        ServiceHelper.ResetToolUpdating(this.toolbarsManager.Tools[service.Key]);
                    }
                }
                catch
                { }
            }
        }
        #endregion

        #region UI Event handlers
        private void toolbarsManager_ToolClick(object sender, 
            Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                if (e.Tool == null)
                {
                    return;
                }

                string key = e.Tool.Key;

                // Clicks caused by ServiceStatusChanged updating this tool are ignored, which
                // breaks the loop of tool state to service to tool state.
                if (ServiceHelper.IsUpdatingTool(e.Tool))
                {
                    return;
                }

                // Keys starting with '#' are field macros, not service keys. For "#Name" the
                // InsertMacros service of the current mode gets Tag "Name" and is invoked.
                if ((key.Length > 0) && (key[0] == '#'))
                {
                    string subkey = key.Substring(1);

                    // Preview mode has no InsertMacros service, so macro clicks there do nothing.
                    if (this.CurrentServiceCollection.ContainsKey("InsertMacros"))
                    {
                        ServiceBase service = this.CurrentServiceCollection["InsertMacros"];

                        service.Tag = subkey;
                        service.Invoke();
                    }
                }
                else
                {
                    // All other keys are looked up in the collection of the current Status, so the
                    // same tool does different work in Editor and Source modes.
                    ServiceHelper.ToolbarHelperInvokeService(this.CurrentServiceCollection, key);
                }
            }
            catch (System.Exception exception)
            {
                WorkspaceCore.HandleException(exception);
            }
        }
        #endregion
        #region Context Menu
        /// <summary>
        /// The popup is picked only in WYSYWIG mode. In Source and Preview, tool stays null and no
        /// popup opens here. The source box has its own PopupSource menu assigned in
        /// InitializeComponent.
        /// </summary>
        private void editorControl_ShowContextMenu(object sender,
            AxDHTMLEDLib._DHTMLEditEvents_ShowContextMenuEvent e)
        {
            PopupMenuTool tool = null;

            if (this.Status == Statuses.WYSYWIG)
            {
                // With nothing selected the handler returns without showing any menu.
                mshtml.IHTMLElement element = _dhtmlhelper.GetSelectedObject();

                if (element == null)
                {
                    return;
                }

                // Tag names are compared in lower case, so "TD" and "td" both pick the cell menu.
                switch (element.tagName.ToLower())
                {
                    case "td":
                        tool = this.toolbarsManager.Tools["PopupCell"] as PopupMenuTool;
                        break;

                    case "table":
                        tool = this.toolbarsManager.Tools["PopupTable"] as PopupMenuTool;
                        break;

                    // Form controls, images, embedded objects and layout blocks all share the
                    // control popup, which offers positioning and z-order commands.
                    case "button":
                    case "div":
                    case "embed":
                    case "hr":
                    case "iframe":
                    case "img":
                    case "input":
                    case "marquee":
                    case "object":
                    case "select":
                    case "span":
                    case "textarea":
                    case "fieldset":
                        tool = this.toolbarsManager.Tools["PopupControl"] as PopupMenuTool;
                        break;

                    // Any other element, for example a paragraph or plain text, gets the default
                    // cut, copy and paste menu.
                    default:
                        tool = this.toolbarsManager.Tools["PopupDefault"] as PopupMenuTool;
                        break;
                }
            }

            if (tool != null)
            {
                tool.ShowPopup();
            }
        }
        #endregion

        #region Idle processing

        private void InitIdleProcessing()
        {
            // Guard so the loop is started at most once per control instance.
            if (_idleprocessingthread != null)
            {
                return;
            }

            _idleprocessingthread = new System.Threading.Thread(IdleProc);
            // As a background thread it does not keep the process alive after the main window
            // closes.
            _idleprocessingthread.IsBackground = true;
            _idleprocessingthread.Priority = System.Threading.ThreadPriority.Lowest;
            _idleprocessingthread.Start();
        }

        /// <summary>
        /// The loop ends silently when Invoke throws InvalidOperationException, which includes
        /// ObjectDisposedException and covers the case where the control has no handle or has been
        /// disposed. Any other exception is reported and also ends the loop.
        /// </summary>
        private void IdleProc(object state)
        {
            try
            {
                while (true)
                {
                    // Invoke is synchronous, so each tick waits for the UI thread to finish the
                    // handlers. The real period is 100 ms plus the handler time, and ticks never
                    // queue up.
                    System.Threading.Thread.Sleep(100);

                    this.Invoke((MethodInvoker)(() =>
                    {
                        // Toolbar updates from idle handlers are batched between BeginUpdate and
                        // EndUpdate. EndUpdate sits in finally so a failing handler cannot leave
                        // the toolbars suspended.
                        this.toolbarsManager.BeginUpdate();
                        try
                        {
                            if (this.OnIdle != null)
                            {
                                this.OnIdle();
                            }
                        }
                        finally
                        {
                            this.toolbarsManager.EndUpdate();
                        }
                    }));
                }
            }
            catch (System.InvalidOperationException)
            {
            }
            catch (System.Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
        }

        /// <summary>
        /// Raised about every 100 ms on the UI thread once OnLoadDocument has started the idle
        /// loop.
        /// </summary>
        public event MethodInvoker OnIdle;

        #endregion

        #region Public properties

        /// <summary>
        /// Дает доступ к EditorControl (AxDHTMLEdit).
        /// </summary>
        public AxDHTMLEDLib.AxDHTMLEdit EditorControl
        {
            get
            {
                return this.editorControl;
            }
        }

        /// <summary>
        /// Дает доступ к SourceControl.
        /// </summary>
        public ValnoLia.Client.CRM.TemplateEditor.Editors.HTML.HTMLSyntaxColoringRichEditControl SourceControl
        {
            get
            {
                return this.textEditorSource;
            }
        }

        /// <summary>
        /// Дает доступ к FontNameComboControl
        /// </summary>
        public UltraFontNameEditor FontNameComboControl
        {
            get
            {
                return this.fontNameEditor;
            }
        }

        /// <summary>
        ///  Дает доступ к FontSizeControl
        /// </summary>
        public UltraComboEditor FontSizeComboSizes
        {
            get
            {
                return this.comboEditorFontSizes;
            }
        }

        #endregion

        #region Handlers Source and label(line) Text source.
        private void textEditorSource_TextChanged(object sender, System.EventArgs e)
        {
            // Line numbers are redrawn after text changes. Setting Text from code, on load or on a
            // mode switch, also raises this event.
            this.SourceControl.UpdateNumberLabel(this.labelSourceCounter);
        }

        private void textEditorSource_Resize(object sender, System.EventArgs e)
        {
            this.SourceControl.UpdateNumberLabel(this.labelSourceCounter);
        }

        private void textEditorSource_VScroll(object sender, System.EventArgs e)
        {
            // The label is shifted by how far the first line is scrolled off a whole line pitch of
            // Font.Height + 1. With a pitch of 14 and the first character at Y = -30, -30 % 14 is
            // -2, so the label moves up 2 pixels.
            int yOffset = this.SourceControl.GetPositionFromCharIndex(0).Y % 
                (this.SourceControl.Font.Height + 1);

            this.labelSourceCounter.Location = new System.Drawing.Point(0, yOffset);
            
            this.SourceControl.UpdateNumberLabel(this.labelSourceCounter);
        }
        #endregion

        #region Смена режимов Editor -> Source -> Preview.
        
        public Statuses Status
        {
            set
            {
                // All toolbar changes of a mode switch are batched. EndUpdate runs in finally even
                // when a step fails.
                this.toolbarsManager.BeginUpdate();
                try
                {
                    // Null before OnLoadDocument, when no collections exist yet. The tab handler
                    // can then still switch modes without touching any service.
                    if (this.CurrentServiceCollection != null)
                    {
                        try
                        {
                            foreach (ServiceBase service in this.CurrentServiceCollection)
                            {
                                // The services of the mode being left are disabled first. This
                                // runs while _status still holds the old mode, so
                                // CurrentServiceCollection returns the old collection.
                                service.Status |= ServiceStatuses.Disable;
                            }
                        }
                        catch
                        {
                        }
                    }

                    switch (value)
                    {
                        case Statuses.WYSYWIG:
#region Mode Editor
                            // Content is copied into the editor only when leaving Source, since in
                            // Editor and Preview the editor already holds the current body.
                            if (_status == Statuses.Source)
                            {
                                this.editorControl.NewDocument();
                                try
                                {
                                    // If loading the HTML fails, the error is reported and the
                                    // switch goes on, so the editor may be left with the empty
                                    // document from NewDocument.
                                    this.editorControl.DocumentHTML = textEditorSource.Text;
                                }
                                catch (System.Exception exception)
                                {
                                    WorkspaceCore.HandleException(exception);
                                }
                                this.editorControl.Focus();
                            }

                            // FieldBar is disabled in Preview, so it is turned back on in both
                            // editing modes.
                            foreach (var tool in this.toolbarsManager.Toolbars["FieldBar"].Tools)
                            {
                                tool.SharedProps.Enabled = true;
                            }


                            // mov editor control to needed location
                            if (this.tabPageControlPreview.Controls.Contains(this.editorControl))
                            {
                                this.tabPageControlPreview.Controls.Remove(this.editorControl);
                                this.tabPageControlEditor.Controls.Add(this.editorControl);
                            }

                            // управление видимостью dom-объектов
                            this.editorControl.BrowseMode = false;
                            break;
#endregion

                        case Statuses.Source:
#region Mode Source
                            // Source always takes the editor's current HTML. Edits left in the
                            // source box from an earlier visit are overwritten.
                            try
                            {
                                this.textEditorSource.Text = this.editorControl.DocumentHTML;
                            }
                            catch (System.Exception exception)
                            {
                                WorkspaceCore.HandleException(exception);
                            }
                            // The source box starts unmodified and with no undo history, so Undo
                            // cannot go back past the copied HTML.
                            this.textEditorSource.Modified = false;
                            this.textEditorSource.ClearUndo();

                            foreach (var tool in this.toolbarsManager.Toolbars["FieldBar"].Tools)
                            {
                                tool.SharedProps.Enabled = true;
                            }

                            this.textEditorSource.Focus();
                            break;
#endregion

                        case Statuses.Preview:
#region Mode Preview
                            // From WYSYWIG the editor already holds the body. From Source the
                            // edited text is loaded into the editor before it is shown.
                            if (_status == Statuses.Source)
                            {
                                try
                                {
                                    this.editorControl.NewDocument();
                                    this.editorControl.DocumentHTML = this.textEditorSource.Text;
                                }
                                catch (System.Exception exception)
                                {
                                    WorkspaceCore.HandleException(exception);
                                }
                            }

                            //mov editor control to needed location
                            if (this.tabPageControlEditor.Controls.Contains(this.editorControl))
                            {
                                this.tabPageControlEditor.Controls.Remove(this.editorControl);
                                this.tabPageControlPreview.Controls.Add(this.editorControl);
                            }

                            //управление видимостью dom-объектов
                            this.editorControl.BrowseMode = true;

                            foreach (var tool in this.toolbarsManager.Toolbars["FieldBar"].Tools)
                            {
                                tool.SharedProps.Enabled = false;
                            }

                            this.editorControl.Focus();
                            break;
#endregion

                    }

                    // _status is set only after the content moves, so CurrentServiceCollection
                    // returns the new mode's collection from here on.
                    _status = value;

                    // установка режимов и обновление доступности сервисов
                    if (this.CurrentServiceCollection != null)
                    {
                        try
                        {
                            // Every service of the new mode gets Enable set and Disable cleared.
                            // The other two collections keep the Disable flag from earlier
                            // switches.
                            foreach (ServiceBase service in this.CurrentServiceCollection)
                            {
                                service.Status |= ServiceStatuses.Enable;
                                service.Status &= ~ServiceStatuses.Disable;
                            }
                        }
                        catch (System.Exception exception)
                        {
                            WorkspaceCore.HandleException(exception);
                        }
                    }
                }
                catch (System.Exception exception)
                {
                    WorkspaceCore.HandleException(exception);
                }
                finally
                {
                    this.toolbarsManager.EndUpdate();
                }
            }
            get
            {
                return _status;
            }
        }
         
        // Смена вкладки
        private void tabControlFrame_ActiveTabChanged(object sender, 
            Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
        {
            // Relies on the tab index matching the enum order (0 Editor, 1 Source, 2 Preview).
            // Reordering either one breaks the mapping.
            this.Status = (Statuses)e.Tab.Index;  
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// Picks the service collection from the current Status. Any value outside the three modes
        /// returns null.
        /// </summary>
        private ServiceCollection CurrentServiceCollection
        {
            get
            {
                switch (this.Status)
                {
                    case Statuses.WYSYWIG:
                        return _services_editor;

                    case Statuses.Source:
                        return _services_source;

                    case Statuses.Preview:
                        return _services_preview;

                    default:
                        return null;
                }
            }
        }
        #endregion

        /// <summary>
        /// Возвращает HTML для указанного тэга
        /// </summary>
        public string GetToolHtml(string key)
        {
            // Null or empty keys throw. Unknown non-empty keys return an empty string.
            if (string.IsNullOrEmpty(key))
            {
                throw new System.ArgumentException("Key must be valid string.");
            }

            // Stays empty for any key without a case below.
            string html = string.Empty;

#region The markup of each insert key
            switch (key)
            {
                case "InsertForm":
                    html = string.Format(
                        "<FORM name=form1 method=post><P><INPUT type=submit value=Submit name=submit1><INPUT type=reset value=Reset name=reset1></P><P></FORM>&nbsp;</P><P>&nbsp;</P>");
                    break;

                case "InsertPassword":
                    // The per-control counter goes up after each use and is shared by all keys. If
                    // InsertEdit is used first it gets "TEXT0", and a following InsertPassword
                    // gets "TEXT1".
                    html = string.Format("<input type=password id=\"TEXT{0}\">", _uniquehtmlid++);
                    break;

                case "InsertFile":   
                    html = string.Format("<input type=file id=\"LABEL{0}\">", _uniquehtmlid++);
                    break;

                case "InsertSubmit":
                    html = string.Format("<input type=submit value=\"Submit\" id=\"LABEL{0}\" >", _uniquehtmlid++);
                    break;

                case "InsertReset":
                    html = string.Format("<input type=reset value=\"Reset\" id=\"LABEL{0}\">", _uniquehtmlid++);
                    break;

                case "InsertLabel":
                    html = string.Format("<span id=\"LABEL{0}\" >Label</span>", _uniquehtmlid++);
                    break;

                case "InsertEdit":
                    html = string.Format("<input type=\"text\" id=\"TEXT{0}\">", _uniquehtmlid++);
                    break;

                case "InsertTextArea":
                    html = string.Format("<textarea id=\"TEXT{0}\"></textarea>", _uniquehtmlid++);
                    break;

                case "InsertButton":
                    html = string.Format("<button id=\"BUTTON{0}\">Button</button>", _uniquehtmlid++);
                    break;

                case "InsertChoice":
                    html = string.Format("<select ID=\"CHOICE{0}\" SIZE=1><option value=\"1\"></select>", _uniquehtmlid++);
                    break;

                case "InsertCheckBox":
                    html = string.Format("<input id=\"CHECKBOX{0}\" type=\"checkbox\">", _uniquehtmlid++);
                    break;

                case "InsertOption":
                    html = string.Format("<input id=\"OPTION{0}\" type=\"RADIO\">", _uniquehtmlid++);
                    break;

                case "InsertList":
                    html = string.Format("<select id=\"LIST{0}\" size=5><option value=\"1\"></select>", _uniquehtmlid++);
                    break;

                case "InsertFrame":
                    html = string.Format("<hr id=\"FRAME{0}\" style=\"WIDTH: 50px; HEIGHT: 50px\">", _uniquehtmlid++);
                    break;
            }
#endregion

            return html;
        }

        /// <summary>
        /// Инициализация control'а
        /// </summary>
        public HTMLEditorControl()
        {

            // Created before InitializeComponent. DHTMLHelper is created after it because it needs
            // the editorControl instance made there.
            _filehelper = new FilesHelper();
            InitializeComponent();
            _dhtmlhelper = new DHTMLHelper(this.editorControl);
        }

        /// <summary>
        /// Освобождает все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the validation tooltip manager and is disposed only
            // for an explicit dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("You should enter subject.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HTMLEditorControl));
            Infragistics.Win.UltraWinToolbars.UltraToolbar FieldBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("FieldBar");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar FormatBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("FormatBar");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool FilePopup = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FilePopup");
            Infragistics.Win.UltraWinToolbars.ButtonTool Cut = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool Copy = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool Paste = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool Undo = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.UltraWinToolbars.ButtonTool Redo = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool FontName = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("FontName");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool FontSize = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("FontSize");
            Infragistics.Win.UltraWinToolbars.ButtonTool Font = new Infragistics.Win.UltraWinToolbars.ButtonTool("Font");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Left = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Left", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.StateButtonTool Center = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Center", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.StateButtonTool Right = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Right", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.StateButtonTool Bold = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.StateButtonTool Italic = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.StateButtonTool Underline = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.StateButtonTool NumberedList = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NumberedList", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.StateButtonTool BulletedList = new Infragistics.Win.UltraWinToolbars.StateButtonTool("BulletedList", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.ButtonTool DecreaseIndent = new Infragistics.Win.UltraWinToolbars.ButtonTool("DecreaseIndent");
            Infragistics.Win.UltraWinToolbars.ButtonTool IncreaseIndent = new Infragistics.Win.UltraWinToolbars.ButtonTool("IncreaseIndent");
            Infragistics.Win.UltraWinToolbars.ButtonTool Find = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            Infragistics.Win.UltraWinToolbars.StateButtonTool ShowGlyphs = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ShowGlyphs", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.PopupMenuTool EditPopup = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditPopup");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool InsertPopup = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("InsertPopup");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool FormatPopup = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FormatPopup");
            Infragistics.Win.UltraWinToolbars.UltraToolbar MenuBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MenuBar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool FilePopup1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FilePopup");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool EditPopup1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditPopup");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool InsertPopup1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("InsertPopup");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool FormatPopup1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FormatPopup");
            Infragistics.Win.UltraWinToolbars.UltraToolbar SubjectBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("SubjectBar");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool SubjectLabel = new Infragistics.Win.UltraWinToolbars.LabelTool("SubjectLabel");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool Subject = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Subject");
            Infragistics.Win.UltraWinToolbars.LabelTool SubjectSign = new Infragistics.Win.UltraWinToolbars.LabelTool("SubjectSign");
            Infragistics.Win.UltraWinToolbars.LabelTool Empty = new Infragistics.Win.UltraWinToolbars.LabelTool("Empty");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Underline1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.StateButtonTool Bold1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.StateButtonTool Italic1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.ControlContainerTool FontName1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("FontName");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Left1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Left", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.StateButtonTool Center1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Center", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.StateButtonTool Right1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Right", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.ButtonTool Cut1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool Copy1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool Paste1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool Undo1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.UltraWinToolbars.ButtonTool Redo1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            Infragistics.Win.UltraWinToolbars.ButtonTool Font1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Font");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NumberedList1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NumberedList", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.StateButtonTool BulletedList1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("BulletedList", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.ButtonTool DecreaseIndent1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DecreaseIndent");
            Infragistics.Win.UltraWinToolbars.ButtonTool IncreaseIndent1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IncreaseIndent");
            Infragistics.Win.UltraWinToolbars.ButtonTool Find1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool FilePopup2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FilePopup");
            Infragistics.Win.UltraWinToolbars.ButtonTool Save = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool Print = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool EditPopup2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditPopup");
            Infragistics.Win.UltraWinToolbars.ButtonTool Undo2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.UltraWinToolbars.ButtonTool Redo2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            Infragistics.Win.UltraWinToolbars.ButtonTool Cut2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool Copy2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool Paste2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool SelectAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelectAll");
            Infragistics.Win.UltraWinToolbars.StateButtonTool MakeAbsolute = new Infragistics.Win.UltraWinToolbars.StateButtonTool("MakeAbsolute", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.ButtonTool BringToFront = new Infragistics.Win.UltraWinToolbars.ButtonTool("BringToFront");
            Infragistics.Win.UltraWinToolbars.ButtonTool SendToBack = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendToBack");
            Infragistics.Win.UltraWinToolbars.ButtonTool SendBackward = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendBackward");
            Infragistics.Win.UltraWinToolbars.ButtonTool SendForward = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendForward");
            Infragistics.Win.UltraWinToolbars.StateButtonTool ShowGlyphs1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ShowGlyphs", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.ButtonTool Find2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            Infragistics.Win.UltraWinToolbars.ButtonTool Save1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool Print1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool SelectAll1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelectAll");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool InsertPopup2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("InsertPopup");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertAnchor = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertAnchor");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertTable = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertForm = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertForm");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertButton");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertSubmit = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertSubmit");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertReset = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertReset");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertFile = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertPassword = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertPassword");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertLabel = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertLabel");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertTextArea = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertTextArea");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertCheckBox = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertCheckBox");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertFrame = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertFrame");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertList = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertList");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertOption = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertOption");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool FormatPopup2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FormatPopup");
            Infragistics.Win.UltraWinToolbars.ButtonTool Font2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Font");
            Infragistics.Win.UltraWinToolbars.ButtonTool RemoveFormat = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveFormat");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertImage = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertImage");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertAnchor1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertAnchor");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool RemoveFormat1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveFormat");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertTable1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertTable");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool FontSize1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("FontSize");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupDefault = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupDefault");
            Infragistics.Win.UltraWinToolbars.ButtonTool Cut3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool Copy3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool Paste3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool SelectAll2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool RemoveFormat2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveFormat");
            Infragistics.Win.UltraWinToolbars.ButtonTool Font3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Font");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertTable2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool EditHTML = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditHTML");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertRow = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertRow");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertCol = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertCol");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteRows = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteRows");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteCols = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteCols");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool MergeCells = new Infragistics.Win.UltraWinToolbars.ButtonTool("MergeCells");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool SplitCell = new Infragistics.Win.UltraWinToolbars.ButtonTool("SplitCell");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertCell = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertCell");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteCells = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteCells");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupTable = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool Cut4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool Copy4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool Paste4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool SelectAll3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelectAll");
            Infragistics.Win.UltraWinToolbars.StateButtonTool MakeAbsolute1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("MakeAbsolute", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.ButtonTool LockElement = new Infragistics.Win.UltraWinToolbars.ButtonTool("LockElement");
            Infragistics.Win.UltraWinToolbars.ButtonTool SendForward1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendForward");
            Infragistics.Win.UltraWinToolbars.ButtonTool SendBackward1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendBackward");
            Infragistics.Win.UltraWinToolbars.ButtonTool BringToFront1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BringToFront");
            Infragistics.Win.UltraWinToolbars.ButtonTool SendToBack1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendToBack");
            Infragistics.Win.UltraWinToolbars.ButtonTool EditTable = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool EditHTML1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditHTML");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupCell = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupCell");
            Infragistics.Win.UltraWinToolbars.ButtonTool Cut5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool Copy5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool Paste5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool SelectAll4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool RemoveFormat3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveFormat");
            Infragistics.Win.UltraWinToolbars.ButtonTool Font4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Font");
            Infragistics.Win.UltraWinToolbars.ButtonTool EditTable1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool EditHTML2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditHTML");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertTable3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertRow1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertRow");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertCol1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertCol");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertCell1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertCell");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteRows1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteRows");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteCols1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteCols");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteCells1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteCells");
            Infragistics.Win.UltraWinToolbars.ButtonTool MergeCells1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MergeCells");
            Infragistics.Win.UltraWinToolbars.ButtonTool SplitCell1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SplitCell");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertImage1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertImage");
            Infragistics.Win.UltraWinToolbars.ButtonTool EditTable2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditTable");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool EditHTML3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditHTML");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool LockElement1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LockElement");
            Infragistics.Win.UltraWinToolbars.ButtonTool SendToBack2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendToBack");
            Infragistics.Win.UltraWinToolbars.ButtonTool BringToFront2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BringToFront");
            Infragistics.Win.UltraWinToolbars.ButtonTool SendBackward2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendBackward");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool SendForward2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendForward");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool MakeAbsolute2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("MakeAbsolute", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.StateButtonTool ShowGlyphs2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ShowGlyphs", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupControl = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupControl");
            Infragistics.Win.UltraWinToolbars.ButtonTool Cut6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool Copy6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool Paste6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool SelectAll5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool RemoveFormat4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveFormat");
            Infragistics.Win.UltraWinToolbars.ButtonTool Font5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Font");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertTable4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertTable");
            Infragistics.Win.UltraWinToolbars.StateButtonTool MakeAbsolute3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("MakeAbsolute", global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle);
            Infragistics.Win.UltraWinToolbars.ButtonTool LockElement2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LockElement");
            Infragistics.Win.UltraWinToolbars.ButtonTool SendForward3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendForward");
            Infragistics.Win.UltraWinToolbars.ButtonTool SendBackward3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendBackward");
            Infragistics.Win.UltraWinToolbars.ButtonTool BringToFront3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BringToFront");
            Infragistics.Win.UltraWinToolbars.ButtonTool SendToBack3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendToBack");
            Infragistics.Win.UltraWinToolbars.ButtonTool EditHTML4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditHTML");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupSource = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupSource");
            Infragistics.Win.UltraWinToolbars.ButtonTool Cut7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool Copy7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool Paste7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool SelectAll6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool Refresh = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupPreview = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupPreview");
            Infragistics.Win.UltraWinToolbars.ButtonTool Refresh1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExternalPreview = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExternalPreview");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExternalPreview1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExternalPreview");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertForm1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertForm");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertPassword1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertPassword");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertFile1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertSubmit1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertSubmit");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertReset1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertReset");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertLabel1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertLabel");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertEdit1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertTextArea1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertTextArea");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertButton");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertChoice = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertChoice");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertCheckBox1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertCheckBox");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertOption1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertOption");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertList1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertList");
            Infragistics.Win.UltraWinToolbars.ButtonTool InsertFrame1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertFrame");
            Infragistics.Win.UltraWinToolbars.LabelTool SubjectLabel1 = new Infragistics.Win.UltraWinToolbars.LabelTool("SubjectLabel");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool Subject1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Subject");
            Infragistics.Win.UltraWinToolbars.LabelTool SubjectSign1 = new Infragistics.Win.UltraWinToolbars.LabelTool("SubjectSign");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool Empty1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Empty");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab Editor = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab Source = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab Preview = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.fontNameEditor = new Infragistics.Win.UltraWinEditors.UltraFontNameEditor();
            this.comboEditorFontSizes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.textEditorSubject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tabPageControlEditor = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.editorControl = new AxDHTMLEDLib.AxDHTMLEdit();
            this.tabPageControlSource = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.splitContainerSource = new System.Windows.Forms.SplitContainer();
            this.labelSourceCounter = new System.Windows.Forms.Label();
            this.textEditorSource = new ValnoLia.Client.CRM.TemplateEditor.Editors.HTML.HTMLSyntaxColoringRichEditControl();
            this.tabPageControlPreview = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.toolbarsManager = new ValnoLia.Client.CRM.TemplateEditor.TemplateFieldsToolbarControl();
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tabControlFrame = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.toolTipValidation = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fontNameEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorFontSizes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorSubject)).BeginInit();
            this.tabPageControlEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editorControl)).BeginInit();
            this.tabPageControlSource.SuspendLayout();
            this.splitContainerSource.Panel1.SuspendLayout();
            this.splitContainerSource.Panel2.SuspendLayout();
            this.splitContainerSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlFrame)).BeginInit();
            this.tabControlFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // fontNameEditor
            // 
            this.fontNameEditor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.fontNameEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.fontNameEditor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fontNameEditor.Location = new System.Drawing.Point(-10000, -10000);
            this.fontNameEditor.Name = "fontNameEditor";
            this.fontNameEditor.Size = new System.Drawing.Size(163, 22);
            this.fontNameEditor.SupportThemes = false;
            this.fontNameEditor.TabIndex = 14;
            // 
            // comboEditorFontSizes
            // 
            this.comboEditorFontSizes.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.comboEditorFontSizes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboEditorFontSizes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "8";
            valueListItem2.DataValue = 2;
            valueListItem2.DisplayText = "10";
            valueListItem3.DataValue = 3;
            valueListItem3.DisplayText = "12";
            valueListItem4.DataValue = 4;
            valueListItem5.DataValue = 5;
            valueListItem6.DataValue = 6;
            valueListItem7.DataValue = 7;
            this.comboEditorFontSizes.Items.Add(valueListItem1);
            this.comboEditorFontSizes.Items.Add(valueListItem2);
            this.comboEditorFontSizes.Items.Add(valueListItem3);
            this.comboEditorFontSizes.Items.Add(valueListItem4);
            this.comboEditorFontSizes.Items.Add(valueListItem5);
            this.comboEditorFontSizes.Items.Add(valueListItem6);
            this.comboEditorFontSizes.Items.Add(valueListItem7);
            this.comboEditorFontSizes.Location = new System.Drawing.Point(263, 57);
            this.comboEditorFontSizes.Name = "comboEditorFontSizes";
            this.comboEditorFontSizes.Size = new System.Drawing.Size(45, 22);
            this.comboEditorFontSizes.SupportThemes = false;
            this.comboEditorFontSizes.TabIndex = 15;
            // 
            // textEditorSubject
            // 
            this.textEditorSubject.AutoSize = false;
            this.textEditorSubject.Location = new System.Drawing.Point(-10000, -10000);
            this.textEditorSubject.Name = "textEditorSubject";
            this.textEditorSubject.Size = new System.Drawing.Size(777, 20);
            this.textEditorSubject.TabIndex = 1;
            ultraToolTipInfo1.ToolTipText = "You should enter subject.";
            this.toolTipValidation.SetUltraToolTip(this.textEditorSubject, ultraToolTipInfo1);
            this.textEditorSubject.TextChanged += new System.EventHandler(this.textEditorSubject_TextChanged);
            // 
            // tabPageControlEditor
            // 
            this.tabPageControlEditor.Controls.Add(this.comboEditorFontSizes);
            this.tabPageControlEditor.Controls.Add(this.fontNameEditor);
            this.tabPageControlEditor.Controls.Add(this.editorControl);
            this.tabPageControlEditor.Location = new System.Drawing.Point(1, 1);
            this.tabPageControlEditor.Name = "tabPageControlEditor";
            this.tabPageControlEditor.Size = new System.Drawing.Size(830, 249);
            // 
            // editorControl
            // 
            this.editorControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorControl.Enabled = true;
            this.editorControl.Location = new System.Drawing.Point(0, 0);
            this.editorControl.Name = "editorControl";
            this.editorControl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("editorControl.OcxState")));
            this.editorControl.Size = new System.Drawing.Size(830, 249);
            this.editorControl.TabIndex = 4;
            this.editorControl.ShowContextMenu += new AxDHTMLEDLib._DHTMLEditEvents_ShowContextMenuEventHandler(this.editorControl_ShowContextMenu);
            // 
            // tabPageControlSource
            // 
            this.tabPageControlSource.Controls.Add(this.splitContainerSource);
            this.tabPageControlSource.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageControlSource.Name = "tabPageControlSource";
            this.tabPageControlSource.Size = new System.Drawing.Size(830, 249);
            // 
            // splitContainerSource
            // 
            this.splitContainerSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSource.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerSource.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSource.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerSource.Name = "splitContainerSource";
            // 
            // splitContainerSource.Panel1
            // 
            this.splitContainerSource.Panel1.Controls.Add(this.labelSourceCounter);
            // 
            // splitContainerSource.Panel2
            // 
            this.splitContainerSource.Panel2.Controls.Add(this.textEditorSubject);
            this.splitContainerSource.Panel2.Controls.Add(this.textEditorSource);
            this.splitContainerSource.Size = new System.Drawing.Size(830, 249);
            this.splitContainerSource.SplitterDistance = 31;
            this.splitContainerSource.TabIndex = 2;
            // 
            // labelSourceCounter
            // 
            this.labelSourceCounter.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSourceCounter.Location = new System.Drawing.Point(3, 0);
            this.labelSourceCounter.Name = "labelSourceCounter";
            this.labelSourceCounter.Size = new System.Drawing.Size(31, 1800);
            this.labelSourceCounter.TabIndex = 1;
            this.labelSourceCounter.Text = "1";
            this.labelSourceCounter.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textEditorSource
            // 
            this.textEditorSource.AcceptsTab = true;
            this.textEditorSource.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolbarsManager.SetContextMenuUltra(this.textEditorSource, "PopupSource");
            this.textEditorSource.DetectUrls = false;
            this.textEditorSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEditorSource.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textEditorSource.IsAllowPainting = true;
            this.textEditorSource.Location = new System.Drawing.Point(0, 0);
            this.textEditorSource.Name = "textEditorSource";
            this.textEditorSource.Size = new System.Drawing.Size(795, 249);
            this.textEditorSource.TabIndex = 0;
            this.textEditorSource.Text = global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignLoadErrorSubtitle;
            this.textEditorSource.VScroll += new System.EventHandler(this.textEditorSource_VScroll);
            this.textEditorSource.Resize += new System.EventHandler(this.textEditorSource_Resize);
            this.textEditorSource.TextChanged += new System.EventHandler(this.textEditorSource_TextChanged);
            // 
            // tabPageControlPreview
            // 
            this.tabPageControlPreview.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageControlPreview.Name = "tabPageControlPreview";
            this.tabPageControlPreview.Size = new System.Drawing.Size(830, 249);
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            // FieldBar
            // 
            FieldBar.DockedColumn = 0;
            FieldBar.DockedRow = 2;
            appearance7.FontData.Name = "Tahoma";
            appearance7.FontData.SizeInPoints = 8F;
            FieldBar.Settings.Appearance = appearance7;
            FieldBar.Settings.PaddingLeft = 0;
            FieldBar.Settings.PaddingRight = 0;
            FieldBar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            FieldBar.Settings.ToolSpacing = 1;
            FieldBar.Text = "FieldBar";
            // 
            // FormatBar
            // 
            FormatBar.DockedColumn = 0;
            FormatBar.DockedRow = 1;
            appearance8.FontData.Name = "Tahoma";
            appearance8.FontData.SizeInPoints = 8F;
            FormatBar.Settings.Appearance = appearance8;
            FormatBar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            FormatBar.Text = "FormatBar";
            // 
            // Cut
            // 
            Cut.InstanceProps.IsFirstInGroup = true;
            // 
            // FontName
            // 
            FontName.Control = this.fontNameEditor;
            FontName.InstanceProps.IsFirstInGroup = true;
            FontName.InstanceProps.Width = 165;
            FontName.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            // 
            // FontSize
            // 
            FontSize.Control = this.comboEditorFontSizes;
            FontSize.InstanceProps.Width = 47;
            FontSize.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            // 
            // Left
            // 
            Left.InstanceProps.IsFirstInGroup = true;
            // 
            // Bold
            // 
            Bold.InstanceProps.IsFirstInGroup = true;
            // 
            // NumberedList
            // 
            NumberedList.InstanceProps.IsFirstInGroup = true;
            // 
            // DecreaseIndent
            // 
            DecreaseIndent.InstanceProps.IsFirstInGroup = true;
            // 
            // Find
            // 
            Find.InstanceProps.IsFirstInGroup = true;
            // 
            // EditPopup
            // 
            EditPopup.InstanceProps.IsFirstInGroup = true;
            FormatBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            FilePopup,
            Cut,
            Copy,
            Paste,
            Delete,
            Undo,
            Redo,
            FontName,
            FontSize,
            Font,
            Left,
            Center,
            Right,
            Bold,
            Italic,
            Underline,
            NumberedList,
            BulletedList,
            DecreaseIndent,
            IncreaseIndent,
            Find,
            ShowGlyphs,
            EditPopup,
            InsertPopup,
            FormatPopup});
            // 
            // MenuBar
            // 
            MenuBar.DockedColumn = 0;
            MenuBar.DockedRow = 0;
            MenuBar.Text = "MenuBar";
            MenuBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            FilePopup1,
            EditPopup1,
            InsertPopup1,
            FormatPopup1});
            MenuBar.Visible = false;
            // 
            // SubjectBar
            // 
            SubjectBar.DockedColumn = 0;
            SubjectBar.DockedRow = 0;
            appearance2.FontData.Name = "Tahoma";
            appearance2.FontData.SizeInPoints = 8F;
            SubjectBar.Settings.Appearance = appearance2;
            SubjectBar.Text = "SubjectBar";
            // 
            // Subject
            // 
            Subject.Control = this.textEditorSubject;
            Subject.InstanceProps.Width = 779;
            Subject.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            // 
            // Empty
            // 
            Empty.InstanceProps.Width = 24;
            SubjectBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            SubjectLabel,
            Subject,
            SubjectSign,
            Empty});
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            FieldBar,
            FormatBar,
            MenuBar,
            SubjectBar});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            // 
            // Underline
            // 
            Underline1.SharedProps.Caption = "Underline";
            Underline1.SharedProps.ToolTipText = "Make selection underline.";
            // 
            // Bold
            // 
            Bold1.SharedProps.Caption = "Bold";
            Bold1.SharedProps.ToolTipText = "Make selection bold.";
            // 
            // Italic
            // 
            Italic1.SharedProps.Caption = "Italic";
            Italic1.SharedProps.ToolTipText = "Make selection italic.";
            // 
            // FontName
            // 
            FontName1.Control = this.fontNameEditor;
            FontName1.SharedProps.ToolTipText = "Choose font";
            FontName1.SharedProps.Width = 165;
            FontName1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            // 
            // Left
            // 
            Left1.SharedProps.Caption = "Left";
            Left1.SharedProps.ToolTipText = "Align selection left";
            // 
            // Center
            // 
            Center1.SharedProps.Caption = "Center";
            Center1.SharedProps.ToolTipText = "Align selection center";
            // 
            // Right
            // 
            Right1.SharedProps.Caption = "Right";
            Right1.SharedProps.ToolTipText = "Align selection right";
            // 
            // Cut
            // 
            Cut1.SharedProps.Caption = "Cut";
            Cut1.SharedProps.ToolTipText = "Cut selection to clipboard";
            // 
            // Copy
            // 
            Copy1.SharedProps.Caption = "Copy";
            Copy1.SharedProps.ToolTipText = "Copy selection to clipboard";
            // 
            // Paste
            // 
            Paste1.SharedProps.Caption = "Paste";
            Paste1.SharedProps.ToolTipText = "Paste selection from clipboard";
            // 
            // Delete
            // 
            Delete1.SharedProps.Caption = "Delete";
            Delete1.SharedProps.ToolTipText = "Delete selection";
            // 
            // Undo
            // 
            Undo1.SharedProps.Caption = "Undo";
            Undo1.SharedProps.ToolTipText = "Undo last change";
            // 
            // Redo
            // 
            Redo1.SharedProps.Caption = "Redo";
            Redo1.SharedProps.ToolTipText = "Restore undone change";
            // 
            // Font
            // 
            Font1.SharedProps.Caption = "Font...";
            Font1.SharedProps.ToolTipText = "Choose font name, size and color";
            // 
            // NumberedList
            // 
            NumberedList1.SharedProps.Caption = "NumberedList";
            NumberedList1.SharedProps.ToolTipText = "Make numbered list";
            // 
            // BulletedList
            // 
            BulletedList1.SharedProps.Caption = "BulletedList";
            BulletedList1.SharedProps.ToolTipText = "Make bulleted list";
            // 
            // DecreaseIndent
            // 
            DecreaseIndent1.SharedProps.Caption = "DecreaseIndent";
            DecreaseIndent1.SharedProps.ToolTipText = "Decrease left indent";
            // 
            // IncreaseIndent
            // 
            IncreaseIndent1.SharedProps.Caption = "IncreaseIndent";
            IncreaseIndent1.SharedProps.ToolTipText = "Increase left indent";
            // 
            // Find
            // 
            Find1.SharedProps.Caption = "Find...";
            Find1.SharedProps.ToolTipText = "Find text in document";
            // 
            // FilePopup2
            // 
            FilePopup2.SharedProps.Caption = "File";
            FilePopup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Save,
            Print});
            // 
            // EditPopup2
            // 
            EditPopup2.SharedProps.Caption = "Edit";
            EditPopup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Undo2,
            Redo2,
            Cut2,
            Copy2,
            Paste2,
            Delete2,
            SelectAll,
            MakeAbsolute,
            BringToFront,
            SendToBack,
            SendBackward,
            SendForward,
            ShowGlyphs1,
            Find2});
            // 
            // Cut
            // 
            Cut2.InstanceProps.IsFirstInGroup = true;
            // 
            // MakeAbsolute
            // 
            MakeAbsolute.InstanceProps.IsFirstInGroup = true;
            // 
            // ShowGlyphs
            // 
            ShowGlyphs1.InstanceProps.IsFirstInGroup = true;
            // 
            // Find
            // 
            Find2.InstanceProps.IsFirstInGroup = true;
            // 
            // Save
            // 
            Save1.SharedProps.Caption = "Save To File...";
            Save1.SharedProps.ToolTipText = "Save template to external file";
            // 
            // Print
            // 
            Print1.SharedProps.Caption = "Print...";
            Print1.SharedProps.ToolTipText = "Print template";
            // 
            // SelectAll
            // 
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            SelectAll1.SharedProps.AppearancesSmall.Appearance = appearance6;
            SelectAll1.SharedProps.Caption = "SelectAll";
            SelectAll1.SharedProps.ToolTipText = "Select all template";
            // 
            // InsertPopup2
            // 
            InsertPopup2.SharedProps.Caption = "Insert";
            InsertPopup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            InsertAnchor,
            InsertTable,
            InsertForm,
            InsertButton,
            InsertSubmit,
            InsertReset,
            InsertEdit,
            InsertFile,
            InsertPassword,
            InsertLabel,
            InsertTextArea,
            InsertCheckBox,
            InsertFrame,
            InsertList,
            InsertOption});
            // 
            // InsertForm
            // 
            InsertForm.InstanceProps.IsFirstInGroup = true;
            // 
            // FormatPopup2
            // 
            FormatPopup2.SharedProps.Caption = "Format";
            FormatPopup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Font2,
            RemoveFormat});
            // 
            // InsertImage
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance7.Image")));
            InsertImage.SharedProps.AppearancesSmall.Appearance = appearance3;
            InsertImage.SharedProps.Caption = "Insert Picture...";
            InsertImage.SharedProps.ToolTipText = "Insert picture";
            // 
            // InsertAnchor1
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance8.Image")));
            InsertAnchor1.SharedProps.AppearancesSmall.Appearance = appearance4;
            InsertAnchor1.SharedProps.Caption = "Insert Link...";
            InsertAnchor1.SharedProps.ToolTipText = "Insert link";
            // 
            // RemoveFormat1
            // 
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            RemoveFormat1.SharedProps.AppearancesSmall.Appearance = appearance9;
            RemoveFormat1.SharedProps.Caption = "Remove Format";
            RemoveFormat1.SharedProps.ToolTipText = "Remove format";
            // 
            // InsertTable1
            // 
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            InsertTable1.SharedProps.AppearancesSmall.Appearance = appearance10;
            InsertTable1.SharedProps.Caption = "Insert Table...";
            InsertTable1.SharedProps.ToolTipText = "Insert new table";
            // 
            // FontSize1
            // 
            FontSize1.Control = this.comboEditorFontSizes;
            FontSize1.SharedProps.ToolTipText = "Change font size";
            FontSize1.SharedProps.Width = 47;
            FontSize1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            // 
            // PopupDefault
            // 
            PopupDefault.SharedProps.Caption = "PopupDefault";
            // 
            // SelectAll
            // 
            SelectAll2.InstanceProps.IsFirstInGroup = true;
            // 
            // RemoveFormat
            // 
            RemoveFormat2.InstanceProps.IsFirstInGroup = true;
            // 
            // Font
            // 
            Font3.InstanceProps.IsFirstInGroup = true;
            // 
            // InsertTable
            // 
            InsertTable2.InstanceProps.IsFirstInGroup = true;
            // 
            // EditHTML
            // 
            EditHTML.InstanceProps.IsFirstInGroup = true;
            PopupDefault.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Cut3,
            Copy3,
            Paste3,
            Delete3,
            SelectAll2,
            RemoveFormat2,
            Font3,
            InsertTable2,
            EditHTML});
            // 
            // InsertRow
            // 
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            InsertRow.SharedProps.AppearancesSmall.Appearance = appearance11;
            InsertRow.SharedProps.Caption = "Insert Row";
            InsertRow.SharedProps.ToolTipText = "Insert row";
            // 
            // InsertCol
            // 
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            InsertCol.SharedProps.AppearancesSmall.Appearance = appearance12;
            InsertCol.SharedProps.Caption = "Insert Column";
            InsertCol.SharedProps.ToolTipText = "Insert column";
            // 
            // DeleteRows
            // 
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            DeleteRows.SharedProps.AppearancesSmall.Appearance = appearance13;
            DeleteRows.SharedProps.Caption = "Delete Rows";
            DeleteRows.SharedProps.ToolTipText = "Delete selected row(s)";
            // 
            // DeleteCols
            // 
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            DeleteCols.SharedProps.AppearancesSmall.Appearance = appearance14;
            DeleteCols.SharedProps.Caption = "Delete Columns";
            DeleteCols.SharedProps.ToolTipText = "Delete selected column(s)";
            // 
            // MergeCells
            // 
            appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
            MergeCells.SharedProps.AppearancesSmall.Appearance = appearance15;
            MergeCells.SharedProps.Caption = "Merge Cells";
            MergeCells.SharedProps.ToolTipText = "Merge selected cells";
            // 
            // SplitCell
            // 
            appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
            SplitCell.SharedProps.AppearancesSmall.Appearance = appearance16;
            SplitCell.SharedProps.Caption = "Split Cell";
            SplitCell.SharedProps.ToolTipText = "Split cell";
            // 
            // InsertCell
            // 
            appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
            InsertCell.SharedProps.AppearancesSmall.Appearance = appearance17;
            InsertCell.SharedProps.Caption = "Insert Cell";
            InsertCell.SharedProps.ToolTipText = "Insert cell";
            // 
            // DeleteCells
            // 
            appearance18.Image = ((object)(resources.GetObject("appearance18.Image")));
            DeleteCells.SharedProps.AppearancesSmall.Appearance = appearance18;
            DeleteCells.SharedProps.Caption = "Delete Cells";
            DeleteCells.SharedProps.ToolTipText = "Delete selected cell(s)";
            // 
            // PopupTable
            // 
            PopupTable.SharedProps.Caption = "PopupTable";
            // 
            // SelectAll
            // 
            SelectAll3.InstanceProps.IsFirstInGroup = true;
            // 
            // MakeAbsolute
            // 
            MakeAbsolute1.InstanceProps.IsFirstInGroup = true;
            // 
            // EditTable
            // 
            EditTable.InstanceProps.IsFirstInGroup = true;
            PopupTable.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Cut4,
            Copy4,
            Paste4,
            Delete4,
            SelectAll3,
            MakeAbsolute1,
            LockElement,
            SendForward1,
            SendBackward1,
            BringToFront1,
            SendToBack1,
            EditTable,
            EditHTML1});
            // 
            // PopupCell
            // 
            PopupCell.SharedProps.Caption = "PopupCell";
            // 
            // SelectAll
            // 
            SelectAll4.InstanceProps.IsFirstInGroup = true;
            // 
            // Delete
            // 
            Delete6.InstanceProps.IsFirstInGroup = true;
            // 
            // RemoveFormat
            // 
            RemoveFormat3.InstanceProps.IsFirstInGroup = true;
            // 
            // Font
            // 
            Font4.InstanceProps.IsFirstInGroup = true;
            // 
            // EditTable
            // 
            EditTable1.InstanceProps.IsFirstInGroup = true;
            // 
            // InsertTable
            // 
            InsertTable3.InstanceProps.IsFirstInGroup = true;
            // 
            // DeleteRows
            // 
            DeleteRows1.InstanceProps.IsFirstInGroup = true;
            // 
            // MergeCells
            // 
            MergeCells1.InstanceProps.IsFirstInGroup = true;
            // 
            // InsertImage
            // 
            InsertImage1.InstanceProps.IsFirstInGroup = true;
            PopupCell.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Cut5,
            Copy5,
            Paste5,
            Delete5,
            SelectAll4,
            Delete6,
            RemoveFormat3,
            Font4,
            EditTable1,
            EditHTML2,
            InsertTable3,
            InsertRow1,
            InsertCol1,
            InsertCell1,
            DeleteRows1,
            DeleteCols1,
            DeleteCells1,
            MergeCells1,
            SplitCell1,
            InsertImage1});
            // 
            // EditTable2
            // 
            appearance19.Image = ((object)(resources.GetObject("appearance19.Image")));
            EditTable2.SharedProps.AppearancesSmall.Appearance = appearance19;
            EditTable2.SharedProps.Caption = "Edit Table...";
            EditTable2.SharedProps.ToolTipText = "Edit selected table";
            // 
            // EditHTML3
            // 
            appearance20.Image = ((object)(resources.GetObject("appearance20.Image")));
            EditHTML3.SharedProps.AppearancesSmall.Appearance = appearance20;
            EditHTML3.SharedProps.Caption = "Edit HTML...";
            EditHTML3.SharedProps.ToolTipText = "Edit HTML source of selected element(s)";
            // 
            // LockElement1
            // 
            LockElement1.SharedProps.Caption = "Lock Element";
            LockElement1.SharedProps.ToolTipText = "Lock element";
            // 
            // SendToBack2
            // 
            SendToBack2.SharedProps.Caption = "Send to Back";
            SendToBack2.SharedProps.ToolTipText = "Send selection to back";
            // 
            // BringToFront2
            // 
            BringToFront2.SharedProps.Caption = "Bring to Front";
            BringToFront2.SharedProps.ToolTipText = "Bring selection to front";
            // 
            // SendBackward2
            // 
            appearance21.Image = ((object)(resources.GetObject("appearance21.Image")));
            SendBackward2.SharedProps.AppearancesSmall.Appearance = appearance21;
            SendBackward2.SharedProps.Caption = "Send Backward";
            SendBackward2.SharedProps.ToolTipText = "Send backward";
            // 
            // SendForward2
            // 
            appearance22.Image = ((object)(resources.GetObject("appearance22.Image")));
            SendForward2.SharedProps.AppearancesSmall.Appearance = appearance22;
            SendForward2.SharedProps.Caption = "Send Forward";
            SendForward2.SharedProps.ToolTipText = "Send forward";
            // 
            // MakeAbsolute2
            // 
            MakeAbsolute2.SharedProps.Caption = "Make Absolute";
            MakeAbsolute2.SharedProps.ToolTipText = "Make selected control absolutely aligned";
            // 
            // ShowGlyphs2
            // 
            ShowGlyphs2.SharedProps.Caption = "Show Glyphs";
            ShowGlyphs2.SharedProps.ToolTipText = "Show formatting glyphs";
            // 
            // PopupControl
            // 
            PopupControl.SharedProps.Caption = "PopupControl";
            // 
            // SelectAll
            // 
            SelectAll5.InstanceProps.IsFirstInGroup = true;
            // 
            // RemoveFormat
            // 
            RemoveFormat4.InstanceProps.IsFirstInGroup = true;
            // 
            // Font
            // 
            Font5.InstanceProps.IsFirstInGroup = true;
            // 
            // InsertTable
            // 
            InsertTable4.InstanceProps.IsFirstInGroup = true;
            // 
            // MakeAbsolute
            // 
            MakeAbsolute3.InstanceProps.IsFirstInGroup = true;
            // 
            // EditHTML
            // 
            EditHTML4.InstanceProps.IsFirstInGroup = true;
            PopupControl.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Cut6,
            Copy6,
            Paste6,
            Delete7,
            SelectAll5,
            RemoveFormat4,
            Font5,
            InsertTable4,
            MakeAbsolute3,
            LockElement2,
            SendForward3,
            SendBackward3,
            BringToFront3,
            SendToBack3,
            EditHTML4});
            // 
            // PopupSource
            // 
            PopupSource.SharedProps.Caption = "PopupSource";
            // 
            // SelectAll
            // 
            SelectAll6.InstanceProps.IsFirstInGroup = true;
            PopupSource.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Cut7,
            Copy7,
            Paste7,
            Delete8,
            SelectAll6});
            // 
            // Refresh
            // 
            Refresh.SharedProps.Caption = "Refresh";
            Refresh.SharedProps.ToolTipText = "Refresh content";
            // 
            // PopupPreview
            // 
            PopupPreview.SharedProps.Caption = "PopupPreview";
            PopupPreview.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Refresh1,
            ExternalPreview});
            // 
            // ExternalPreview1
            // 
            ExternalPreview1.SharedProps.Caption = "Preview in Browser";
            ExternalPreview1.SharedProps.ToolTipText = "Preview in browser";
            // 
            // InsertForm1
            // 
            InsertForm1.SharedProps.Caption = "Insert Form";
            InsertForm1.SharedProps.ToolTipText = "Insert form";
            // 
            // InsertPassword1
            // 
            InsertPassword1.SharedProps.Caption = "Insert Password";
            InsertPassword1.SharedProps.ToolTipText = "Insert password edit box";
            // 
            // InsertFile1
            // 
            InsertFile1.SharedProps.Caption = "Insert File";
            InsertFile1.SharedProps.ToolTipText = "Insert file chooser box";
            // 
            // InsertSubmit1
            // 
            InsertSubmit1.SharedProps.Caption = "Insert Submit";
            InsertSubmit1.SharedProps.ToolTipText = "Insert submit button";
            // 
            // InsertReset1
            // 
            InsertReset1.SharedProps.Caption = "Insert Reset";
            InsertReset1.SharedProps.ToolTipText = "Insert reset button";
            // 
            // InsertLabel1
            // 
            InsertLabel1.SharedProps.Caption = "Insert Label";
            InsertLabel1.SharedProps.ToolTipText = "Insert label";
            // 
            // InsertEdit1
            // 
            InsertEdit1.SharedProps.Caption = "Insert Edit";
            InsertEdit1.SharedProps.ToolTipText = "Insert edit box";
            // 
            // InsertTextArea1
            // 
            InsertTextArea1.SharedProps.Caption = "Insert Text Area";
            InsertTextArea1.SharedProps.ToolTipText = "Insert multyline text editor";
            // 
            // InsertButton1
            // 
            InsertButton1.SharedProps.Caption = "Insert Button";
            InsertButton1.SharedProps.ToolTipText = "Insert button";
            // 
            // InsertChoice
            // 
            InsertChoice.SharedProps.Caption = "Insert Choice";
            InsertChoice.SharedProps.ToolTipText = "Insert choice (combobox)";
            // 
            // InsertCheckBox1
            // 
            InsertCheckBox1.SharedProps.Caption = "Insert Check Box";
            InsertCheckBox1.SharedProps.ToolTipText = "Insert checkbox";
            // 
            // InsertOption1
            // 
            InsertOption1.SharedProps.Caption = "Insert Option";
            InsertOption1.SharedProps.ToolTipText = "Insert radiobutton";
            // 
            // InsertList1
            // 
            InsertList1.SharedProps.Caption = "Insert List";
            InsertList1.SharedProps.ToolTipText = "Insert listbox";
            // 
            // InsertFrame1
            // 
            InsertFrame1.SharedProps.Caption = "Insert Frame";
            InsertFrame1.SharedProps.ToolTipText = "Insert rectangular frame";
            // 
            // SubjectLabel1
            // 
            appearance23.FontData.Name = "Tahoma";
            appearance23.ForeColor = System.Drawing.Color.RoyalBlue;
            appearance23.Image = ((object)(resources.GetObject("appearance23.Image")));
            appearance23.TextHAlign = Infragistics.Win.HAlign.Left;
            SubjectLabel1.SharedProps.AppearancesSmall.Appearance = appearance23;
            SubjectLabel1.SharedProps.Caption = "Subject:";
            SubjectLabel1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            // 
            // Subject1
            // 
            Subject1.Control = this.textEditorSubject;
            Subject1.SharedProps.Caption = "Subject";
            Subject1.SharedProps.Width = 779;
            Subject1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            // 
            // SubjectSign1
            // 
            appearance24.Image = ((object)(resources.GetObject("appearance24.Image")));
            SubjectSign1.SharedProps.AppearancesSmall.Appearance = appearance24;
            SubjectSign1.SharedProps.Visible = false;
            // 
            // Empty1
            // 
            appearance25.Image = ((object)(resources.GetObject("appearance25.Image")));
            Empty1.SharedProps.AppearancesSmall.Appearance = appearance25;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Underline1,
            Bold1,
            Italic1,
            FontName1,
            Left1,
            Center1,
            Right1,
            Cut1,
            Copy1,
            Paste1,
            Delete1,
            Undo1,
            Redo1,
            Font1,
            NumberedList1,
            BulletedList1,
            DecreaseIndent1,
            IncreaseIndent1,
            Find1,
            FilePopup2,
            EditPopup2,
            Save1,
            Print1,
            SelectAll1,
            InsertPopup2,
            FormatPopup2,
            InsertImage,
            InsertAnchor1,
            RemoveFormat1,
            InsertTable1,
            FontSize1,
            PopupDefault,
            InsertRow,
            InsertCol,
            DeleteRows,
            DeleteCols,
            MergeCells,
            SplitCell,
            InsertCell,
            DeleteCells,
            PopupTable,
            PopupCell,
            EditTable2,
            EditHTML3,
            LockElement1,
            SendToBack2,
            BringToFront2,
            SendBackward2,
            SendForward2,
            MakeAbsolute2,
            ShowGlyphs2,
            PopupControl,
            PopupSource,
            Refresh,
            PopupPreview,
            ExternalPreview1,
            InsertForm1,
            InsertPassword1,
            InsertFile1,
            InsertSubmit1,
            InsertReset1,
            InsertLabel1,
            InsertEdit1,
            InsertTextArea1,
            InsertButton1,
            InsertChoice,
            InsertCheckBox1,
            InsertOption1,
            InsertList1,
            InsertFrame1,
            SubjectLabel1,
            Subject1,
            SubjectSign1,
            Empty1});
            // 
            // _TemplateEditorControlBase_Toolbars_Dock_Area_Left
            // 
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 73);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.Name = "_TemplateEditorControlBase_Toolbars_Dock_Area_Left";
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 270);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // _TemplateEditorControlBase_Toolbars_Dock_Area_Right
            // 
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(832, 73);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.Name = "_TemplateEditorControlBase_Toolbars_Dock_Area_Right";
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 270);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _TemplateEditorControlBase_Toolbars_Dock_Area_Top
            // 
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.Name = "_TemplateEditorControlBase_Toolbars_Dock_Area_Top";
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(832, 73);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _TemplateEditorControlBase_Toolbars_Dock_Area_Bottom
            // 
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 343);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.Name = "_TemplateEditorControlBase_Toolbars_Dock_Area_Bottom";
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(832, 0);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // tabControlFrame
            // 
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            this.tabControlFrame.ActiveTabAppearance = appearance29;
            appearance30.FontData.Name = "Tahoma";
            this.tabControlFrame.Appearance = appearance30;
            this.tabControlFrame.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControlFrame.Controls.Add(this.tabPageControlEditor);
            this.tabControlFrame.Controls.Add(this.tabPageControlSource);
            this.tabControlFrame.Controls.Add(this.tabPageControlPreview);
            this.tabControlFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlFrame.Location = new System.Drawing.Point(0, 73);
            this.tabControlFrame.Name = "tabControlFrame";
            this.tabControlFrame.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControlFrame.Size = new System.Drawing.Size(832, 270);
            this.tabControlFrame.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            this.tabControlFrame.TabIndex = 9;
            this.tabControlFrame.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            Editor.Key = "Editor";
            Editor.TabPage = this.tabPageControlEditor;
            Editor.Text = "&Editor";
            Source.Key = "Source";
            Source.TabPage = this.tabPageControlSource;
            Source.Text = "&Source";
            Preview.Key = "Preview";
            Preview.TabPage = this.tabPageControlPreview;
            Preview.Text = "&Preview";
            this.tabControlFrame.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            Editor,
            Source,
            Preview});
            this.tabControlFrame.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.tabControlFrame_ActiveTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(830, 249);
            // 
            // toolTipValidation
            // 
            this.toolTipValidation.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            // 
            // HTMLEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlFrame);
            this.Controls.Add(this._TemplateEditorControlBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._TemplateEditorControlBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._TemplateEditorControlBase_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom);
            this.Name = "HTMLEditorControl";
            this.Size = new System.Drawing.Size(832, 343);
            ((System.ComponentModel.ISupportInitialize)(this.fontNameEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorFontSizes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorSubject)).EndInit();
            this.tabPageControlEditor.ResumeLayout(false);
            this.tabPageControlEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editorControl)).EndInit();
            this.tabPageControlSource.ResumeLayout(false);
            this.splitContainerSource.Panel1.ResumeLayout(false);
            this.splitContainerSource.Panel2.ResumeLayout(false);
            this.splitContainerSource.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlFrame)).EndInit();
            this.tabControlFrame.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
