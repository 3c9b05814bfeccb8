/*
 * Hosts an SMS template editor made of a rich text box for editing and a preview pane, switched by
 * a tab control, with toolbar tools routed to a keyed collection of services. OnLoadDocument must
 * run after Document is set: it loads the template text, registers the services, hooks the refocus
 * timer and starts a background thread that raises OnIdle on the UI thread every 300 ms. Changing
 * tabs sets Status, which disables the services, reconfigures the field toolbar for the new mode,
 * then re-enables the services that the new mode exposes. OnSaveDocument writes the editor text
 * and its length back to the template.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValnoLia.Client.CRM.TemplateEditor.Editors.SMS;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Base;
using Infragistics.Win.UltraWinToolbars;

namespace ValnoLia.Client.CRM.TemplateEditor {
    partial class SMSEditorControl: TemplateEditorControlBase {
        /// <summary>
        /// Режимы работы модуля
        /// </summary>
        public enum Statuses {
            /// <summary> Нормальный режим </summary>
            Edit,

            /// <summary> Предварительный просмотр </summary>
            Preview
        }

        /// <summary>
        /// Starts as Edit, the enum's first value. It changes only through the Status setter, and
        /// CurrentServiceCollection reads it to decide whether the services are reachable.
        /// </summary>
        private Statuses _status;

        /// <summary>
        /// Возникает каждые 300 ms когда находится в состоянии простоя
        /// </summary>
        public event MethodInvoker OnIdle;

        //Поток обработки состояния простоя
        private System.Threading.Thread _idleprocessingthread;
        /// <summary>
        /// Created in OnLoadDocument. Its keys match toolbar tool keys, which lets ToolClick and
        /// ServiceStatusChanged map between a service and its tool.
        /// </summary>
        private ServiceCollection _services;
        /// <summary>
        /// Acts as a one-shot delay. Entering Edit mode starts it at 200 ms, and the first Tick
        /// stops it.
        /// </summary>
        private Timer _timer = new Timer();

        public SMSEditorControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Precondition: Document must be assigned, otherwise this throws before any state is
        /// touched.
        /// </summary>
        public override void OnLoadDocument() {
            if(Document == null)
                throw new InvalidOperationException("Document isn't defined yet.");
            toolbarsManager.Init(Document.Template.CustomerType);

            _services = new ServiceCollection(this);
            _services.ServiceStatusChanged += Services_ServiceStatusChanged;
            _services.Add("Copy", new CopyService());
            _services.Add("Paste", new PasteService());
            _services.Add("Cut", new CutService());
            _services.Add("Delete", new DeleteService());
            _services.Add("Undo", new UndoService());
            _services.Add("Redo", new RedoService());
            _services.Add("SelectAll", new SelectAllService());
            _services.Add("InsertMacros", new InsertMacrosSourceService());
            _services.Add("Characters", new CharactersCounter());
            _services.Add("Print", new PrintService());
            _services.Add("SaveFile", new SaveFileService());

            // No toolbar tool uses this key, so Services_ServiceStatusChanged skips it through its
            // Tools.Exists check.
            _services.Add("IsChanged", new IsChangedService());

            String strBuf = Document.Template.Data;

            EditorControl.Text = strBuf;

            // Clearing the undo history makes the loaded template text the baseline, so Undo
            // cannot step back to the text the editor held before loading.
            EditorControl.ClearUndo();

            EditorControl.Focus();

            _timer.Tick += Timer_Tick;

            EditorControl.ClearUndo();

            // Returns at once if the thread already exists, so loading again does not start a
            // second idle loop.
            InitIdleProcessing();

            FireOnLoaded();
        }

       /// <summary>
       /// Replaces the editor text with the file's content and pushes the same text into the
       /// preview, hiding the preview while its text is set.
       /// </summary>
       public override void OnImportExternalFile()
        {
             OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;
                            if (dlg.ShowDialog() == DialogResult.OK) {
                String text =  File.ReadAllText(dlg.FileName);
                EditorControl.Text = text;
                    PreviewControl.Hide();

                PreviewControl.SetText(text);
                    PreviewControl.Show();
                   
                }
        }
        public override void OnSaveDocument() {
            Document.Template.Data = EditorControl.Text; 
            // The stored size is the character count of the text, for example 160 for a
            // 160-character message.
            Document.Template.Size = EditorControl.Text.Length;
            EditorControl.ClearUndo();
        }

        /// <summary>
        /// Captures the editor window, shrinks it to 400x300, sharpens it and returns the PNG bytes
        /// as Base64. It returns an empty string when the handle is zero or when any step throws.
        /// </summary>
        private string GetThumbnail() {
            try {
                IntPtr handle = EditorControl.Handle;
                if(handle == IntPtr.Zero)
                    return String.Empty;

                using(var captured = GDIHelper.CaptureWindow(handle))
                using(var bmp = GDIHelper.MakeThumbnail(captured, 400, 300)) {
                CSharpFilters.BitmapFilter.Sharpen(bmp as System.Drawing.Bitmap, 8);

                System.Drawing.Imaging.Encoder myEncoder =
                    System.Drawing.Imaging.Encoder.Quality;
                EncoderParameters myEncoderParameters = new EncoderParameters(1);
                EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 70L);
                myEncoderParameters.Param[0] = myEncoderParameter;

                MemoryStream ms = new MemoryStream();

                bmp.Save(ms, ImageFormat.Png);

                return Convert.ToBase64String(ms.ToArray());
                }
            }
            catch(Exception exc) {
                WorkspaceCore.HandleException(exc);
                return String.Empty;
            }
        }

        public override bool OnValidate() {
            return true;
        }

        /// <summary>
        /// The setter works in a fixed order: disable the old mode's services, configure the new
        /// mode, store the mode, then enable the new mode's services, all inside a toolbar
        /// BeginUpdate/EndUpdate pair.
        /// </summary>
        public Statuses Status {
            get { return _status; }
            set {
                toolbarsManager.BeginUpdate();
                try {
                    try {
                        // This runs before _status changes, so it disables the services of the
                        // mode being left.
                        if(CurrentServiceCollection != null)
                            foreach(var s in CurrentServiceCollection)
                                s.Status |= ServiceStatuses.Disable;
                    }
                    catch {
                    }

                    switch(value) {
                        case Statuses.Edit:
                            // After 200 ms, Timer_Tick puts focus back in the editor once.
                            _timer.Interval = 200;
                            _timer.Start();

                            foreach(var t in toolbarsManager.Toolbars["FieldBar"].Tools)
                                t.SharedProps.Enabled = true;
                            break;
                        case Statuses.Preview:
                            // The preview receives a snapshot of the editor text taken at the
                            // moment of switching.
                            PreviewControl.SetText(EditorControl.Text);
                            foreach(var t in toolbarsManager.Toolbars["FieldBar"].Tools)
                                t.SharedProps.Enabled = false;
                            break;
                    }
                    _status = value;

                    // Now reads the new mode. In Preview this is null, so the services stay
                    // disabled until the user returns to Edit.
                    try {
                        if(CurrentServiceCollection != null)
                            foreach(var s in CurrentServiceCollection) {
                                s.Status |= ServiceStatuses.Enable;
                                s.Status &= ~ServiceStatuses.Disable;
                            }
                    }
                    catch(Exception exc) {
                        WorkspaceCore.HandleException(exc);
                    }
                }
                catch(Exception exc) {
                    WorkspaceCore.HandleException(exc);
                }
                finally {
                    // EndUpdate sits in finally so the toolbar is never left suspended after an
                    // exception.
                    toolbarsManager.EndUpdate();
                }
            }
        }

        private void Timer_Tick(object sender, EventArgs e) {
            _timer.Stop();
            EditorControl.Focus();
        }

        private void tabControl_ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e) {
            // The indexes follow the designer's tab order: 0 is Editor and 1 is Preview.
            switch(e.Tab.Index) {
                case 0:Status = Statuses.Edit;
                    break;
                case 1: Status = Statuses.Preview;
                    break;
            }
        }

        /// <summary>
        /// In Preview it returns null, which makes the enable and disable loops skip every service.
        /// </summary>
        private ServiceCollection CurrentServiceCollection {
            get {
                switch(Status) {
                    case Statuses.Edit: return _services;
                    case Statuses.Preview: return null;
                    default:
                        return null;
                }
            }
        }

        public RichTextBox EditorControl {
            get { return textBoxEditor; }
        }

        public SMSPreviewControl PreviewControl {
            get { return previewControl; }
        }

        public TemplateFieldsToolbarControl ToolbarControl {
            get { return toolbarsManager; }
        }

        

        #region Toolbars
        /// <summary>
        /// Finds the tool whose key equals the service key and updates it. The tool is marked as
        /// updating meanwhile, so a ToolClick raised by that change returns at the IsUpdatingTool
        /// check.
        /// </summary>
        private void Services_ServiceStatusChanged(object sender, EventArgs e) {
            ServiceBase service = sender as ServiceBase;
            if(service == null)
                return;

            try {
                if(toolbarsManager.Tools.Exists(service.Key)) {
                    ServiceHelper.SetToolUpdating(toolbarsManager.Tools[service.Key]);
                    ServiceHelper.ToolbarHandlerServiceStatusChanged(toolbarsManager, service);
                }
            }
            finally {
                // The reset runs in its own try so a failure here cannot hide an exception from
                // the update above.
                try {
                    if(toolbarsManager.Tools.Exists(service.Key))
                        ServiceHelper.ResetToolUpdating(toolbarsManager.Tools[service.Key]);
                }
                catch {
                }
            }
        }

        private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e) {
            try {
                if(e.Tool == null)
                    return;
                string toolKey = e.Tool.Key;
                if(ServiceHelper.IsUpdatingTool(e.Tool) == true)
                    return;

                #region InsertTextCommand
                // Keys starting with '#' insert fields. For example, "#Name" sets the InsertMacros
                // service's Tag to "Name" and invokes it. The length check stops an empty key from
                // reaching the index.
                if(toolKey.Length > 0 && toolKey[0] == '#') {
                    String label = toolKey.Substring(1);
                    if(_services.ContainsKey("InsertMacros") == true) {
                        var service = _services["InsertMacros"];
                        service.Tag = label;
                        service.Invoke();
                    }
                    return;
                }
                #endregion

                // Every other key is dispatched to the service registered under the same key, such
                // as "Copy" or "SaveFile".
                ServiceHelper.ToolbarHelperInvokeService(_services, toolKey);
            }
            catch(Exception exc) {
                WorkspaceCore.HandleException(exc);
            }
        }

        #endregion

        private void InitIdleProcessing() {
            if(_idleprocessingthread != null)
                return;

            _idleprocessingthread = new System.Threading.Thread(IdleProc);
            // As a background thread it does not keep the process alive, and lowest priority keeps
            // it from competing with the UI.
            _idleprocessingthread.IsBackground = true;
            _idleprocessingthread.Priority = System.Threading.ThreadPriority.Lowest;
            _idleprocessingthread.Start();
        }

        private void IdleProc(object state) {
            try {
                while(true) {
                    System.Threading.Thread.Sleep(300);
                    // Invoke runs the handlers on the UI thread and blocks until they finish. Once
                    // the control's handle is gone, Invoke throws InvalidOperationException, which
                    // the handler below catches silently to end the loop.
                    this.Invoke((MethodInvoker)delegate () {
                        // Batches any toolbar changes made by OnIdle subscribers into one update.
                        toolbarsManager.BeginUpdate();
                        try {
                            if(OnIdle != null)
                                OnIdle();
                        }
                        finally {
                            toolbarsManager.EndUpdate();
                        }
                    });
                }
            }
            catch(InvalidOperationException) { }
            catch(Exception exc) {
                WorkspaceCore.HandleException(exc);
            }
        }
    }
}
