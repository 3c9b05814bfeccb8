/*
 * Hosts Microsoft Word inside a WebBrowser control to edit a mail-merge template, and moves the
 * document between the TemplateDocument and temporary files. OnLoadDocument registers the toolbar
 * services and posts LoadWordProc, which writes the stored document or an empty one to a temp file
 * and navigates to it. NavigateComplete2 then captures Word's Document and Application objects,
 * raises DocumentLoaded and starts a timer that mirrors Word's Saved flag into Document.IsChanged.
 * OnSaveDocument saves through Word and zips the file back into the template, and OnUninitilize
 * releases the Word objects and deletes the temp files.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ValnoLia.Client.CRM.TemplateEditor.WordEditor;
using ValnoLia.Documents.UI;
using CSharpFilters;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using SHDocVw;
using Word = Microsoft.Office.Interop.Word;


namespace ValnoLia.Client.CRM.TemplateEditor
{
	internal partial class MicrosoftWordEditorControl : TemplateEditorControlBase
	{
		#region Private Constants

		/// <summary>
		/// The merge-field service is registered under this key, and every toolbar key starting
		/// with '#' is sent to it.
		/// </summary>
		private const String MailMergeServiceKey = "InsertMergeField";

		#endregion

		#region Private Fields

		/// <summary>
		/// Creates temp file names and remembers them so that OnUninitilize can sweep them.
		/// </summary>
		private readonly FilesHelper _filehelper = new FilesHelper();
		private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
		private ServiceCollection _services;
		private object _syncObject = new object();

		#endregion

		#region Constructors

		public MicrosoftWordEditorControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Public Properties

		public Word.Application WordApplication { get; set; }

		public Word.Document WordDocument { get; set; }

		#endregion

		#region Public Methods

		public override void OnImportExternalFile()
		{
			// Requires OnLoadDocument to have run first, because _services is created there.
			_services["InsertFromFile"].Invoke();
		}

		/// <summary>
		/// Requires Document to be set. Word loads later on the UI thread: success is reported
		/// through DocumentLoaded from NavigateComplete2, and failure through CriticalErrorOccured.
		/// </summary>
		public override void OnLoadDocument()
		{
			if (Document == null) {
				throw new InvalidOperationException("Document isn't defined yet.");
			}

			// setup word registry
			MicrosoftWordHelper.SetupWordRegistry();

			// Init Toolbars Manager
			toolbarsManager.Init(Document.Template.CustomerType);

			// The services are recreated on each load, and their status changes drive the toolbar
			// through Services_ServiceStatusChanged.
			_services = new ServiceCollection(this);
			_services.ServiceStatusChanged += Services_ServiceStatusChanged;
			_services.Add("InsertFromFile", new InsertTextFromFileService());
			_services.Add(MailMergeServiceKey, new InsertMergeFieldService());
			_services.Add("DebugScreen", new ShowDebugScreenService());

			// BeginInvoke needs the control's window handle to exist already, and it returns
			// before any navigation starts.
			BeginInvoke(new MethodInvoker(LoadWordProc));
		}

		public override void OnSaveDocument()
		{
			String tempFilePath = String.Empty;

			try {
				try {
					// Word saves to the file it opened, which is the temp file written at load; if
					// the object model throws a COM error, the browser host's save command is
					// tried without a prompt.
					WordDocument.Save();
				} catch (COMException) {
					Object missing = Missing.Value;
					webBrowser.ExecWB(OLECMDID.OLECMDID_SAVE, OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref missing, ref missing);
				}

				// The extension follows the installed Word, not the stored EditorVersion, so
				// version 12 or later gives docx.
				String _extension = MicrosoftWordHelper.IsWordVer12OrHigher()
															? "docx"
															: "doc";
				tempFilePath = _filehelper.GetSafeTempFileName(_extension);
				// The body is read from a copy, not from the file Word has open.
				File.Copy(WordDocument.FullName, tempFilePath);
				Byte[] body = File.ReadAllBytes(tempFilePath);

				// Data holds the zipped bytes while Size records the unzipped length, e.g. a
				// 20,000-byte docx gives Size 20000.
				Document.Template.Data = TemplateDocument.ZipBody(body);
				Document.Template.Size = body.Length;

				// Статья на MSDN "Как разблокировать файл в .NET Framework".
				// Можно разблокировать файл простым вызовом статических методов Application.DoEvents() и Thread.Sleep(mSecTimeOut).
				Application.DoEvents();
				Thread.Sleep(200);
				Application.DoEvents();

				// Stored so that the next load picks the same extension in GetInbondTempFileName,
				// where 12 or above means docx.
				Document.Template.EditorVersion = MicrosoftWordHelper.GetMicrosoftWordVersionInt();
			} finally {
				// Runs on failure too; if the failure came before a temp name was made, the empty
				// path makes File.Exists false and nothing is deleted.
				if (File.Exists(tempFilePath)) {
					File.Delete(tempFilePath);
				}
			}
		}

		public override void OnUninitilize()
		{
			try {
				_timer.Stop();
				WordApplication = null;
				WordDocument = null;

				// Dropping the references and collecting twice around the finalizer wait lets the
				// COM wrappers for Word be finalized before the temp files are swept.
				GC.Collect(2);
				GC.WaitForPendingFinalizers();
				GC.Collect(2);

				_filehelper.SweepTempFiles();
			} catch (Exception ex) {
				WorkspaceCore.HandleException(ex);
			}
		}

		public override bool OnValidate()
		{
			return true;
		}

		#endregion

		#region Private Methods

		private String GetEmptyDocumentTempFileName()
		{
			if (Document == null) {
				throw new InvalidOperationException("Document isn't defined yet.");
			}

			// Both choices depend on the installed Word version: 12 or later selects the empty
			// docx resource and extension, otherwise the doc ones.
			String rt = MicrosoftWordHelper.IsWordVer12OrHigher()
						   ? "ValnoLia.Client.CRM.TemplateEditor.Editors.Word.empty.docx"
						   : "ValnoLia.Client.CRM.TemplateEditor.Editors.Word.empty.doc";

			String extension = MicrosoftWordHelper.IsWordVer12OrHigher()
									  ? "docx"
									  : "doc";

			String fileName = _filehelper.GetSafeTempFileName(extension);
			// Copies the embedded empty document byte for byte into a new temp file.
			using (Stream resStr = Assembly.GetExecutingAssembly().GetManifestResourceStream(rt)) {
				using (FileStream fileStr = File.Create(fileName)) {
					var buff = new Byte[resStr.Length];
					resStr.Read(buff, 0, (Int32)resStr.Length);
					fileStr.Write(buff, 0, (Int32)resStr.Length);
				}
			}

			// Registered so that SweepTempFiles deletes it on uninitialize.
			_filehelper.MemorizeTempFile(fileName);

			return fileName;
		}

		private ImageCodecInfo GetEncoder(ImageFormat format)
		{
			ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();

			foreach (ImageCodecInfo codec in codecs) {
				if (codec.FormatID == format.Guid) {
					return codec;
				}
			}
			return null;
		}

		private String GetInbondTempFileName()
		{
			if (Document == null) {
				throw new InvalidOperationException("Document isn't defined yet.");
			}

			// An existing document with no stored data gives an empty name, and LoadWordProc then
			// falls back to the empty document.
			if (String.IsNullOrEmpty(Document.Template.Data)) {
				return String.Empty;
			}

			byte[] body = Document.GetBinaryData();

			// The extension comes from the Word version that saved the template, so a template
			// saved under version 12 reopens as docx.
			String extension = Document.Template.EditorVersion >= 12
								  ? "docx"
								  : "doc";

			String fileName = _filehelper.GetSafeTempFileName(extension);

			using (var bw = new BinaryWriter(File.Create(fileName))) {
				bw.Write(body, 0, body.GetLength(0));
			}

			_filehelper.MemorizeTempFile(fileName);

			return fileName;
		}

		private String GetThumbnail()
		{
			try {
				// A zero handle means Word's window was not found, and the thumbnail is then an
				// empty string.
				IntPtr wordHandle = MicrosoftWordHelper.GetWordDocumentControl(webBrowser);

				if (wordHandle == IntPtr.Zero) {
					return String.Empty;
				}

				// The window capture is scaled to 400 by 300 and sharpened before encoding.
				using (Image tmp = GDIHelper.CaptureWindow(wordHandle))
				using (Image thumb = GDIHelper.MakeThumbnail(tmp, 400, 300)) {

				// 5,6,7,8 - good quality
				BitmapFilter.Sharpen(thumb as Bitmap, 8);

				// Create an Encoder object based on the GUID
				// for the Quality parameter category.
				Encoder quaEnc = Encoder.Quality;

				// Create an EncoderParameters object.
				// An EncoderParameters object has an array of EncoderParameter
				// objects. In this case, there is only one
				// EncoderParameter object in the array.
				var ems = new EncoderParameters(1);

				var ep1 = new EncoderParameter(quaEnc, 70L);
				ems.Param[0] = ep1;

				var memStr = new MemoryStream();
				thumb.Save(memStr, ImageFormat.Png);

				// The result is the PNG bytes in Base64; any exception is handled and also yields
				// an empty string.
				String rt = Convert.ToBase64String(memStr.ToArray());

				return rt;
				}
			} catch (Exception ex) {
				WorkspaceCore.HandleException(ex);
				return String.Empty;
			}
		}

		private void LoadWordProc()
		{
			try {
				Object missing = Missing.Value;

				// Init MicrosoftWord
				string fileName;
				// New documents open the embedded empty template, and an empty name here is
				// treated as a failure.
				if (Document.IsNew) {
					fileName = GetEmptyDocumentTempFileName();
					if (String.IsNullOrEmpty(fileName)) {
						throw new Exception("Can't extract empty doc file to create a new MailMerge template.");
					}
					webBrowser.Navigate(fileName, ref missing, ref missing, ref missing, ref missing);
				} else {
					fileName = GetInbondTempFileName();
					if (!String.IsNullOrEmpty(fileName)) {
						webBrowser.Navigate(fileName, ref missing, ref missing, ref missing, ref missing);
					} else {
						fileName = GetEmptyDocumentTempFileName();
						webBrowser.Navigate(fileName, ref missing, ref missing, ref missing, ref missing);
					}

					// Only existing documents set the form icon, from the file that was opened.
					IconHelper.SetFormAssociatedIcon(FindForm(), fileName);
				}
			} catch (Exception e) {
				WorkspaceCore.HandleException(e);
				// Load failures reach the owner through CriticalErrorOccured instead of
				// DocumentLoaded.
				FireOnError();
			}
		}

		private void Services_ServiceStatusChanged(object sender, EventArgs e)
		{
			var service = sender as ServiceBase;
			if (service == null) {
				return;
			}

			// Only ServiceBase senders are forwarded, and the helper updates the matching toolbar
			// tool.
			ServiceHelper.ToolbarHandlerServiceStatusChanged(toolbarsManager, service);
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			try {
				if ((WordDocument != null) && (Document != null)) {
					// Word's Saved flag is inverted, so an unsaved edit makes IsChanged true;
					// IsChanged is only written when the value differs.
					Boolean newValue = !WordDocument.Saved;
					if (Document.IsChanged != newValue) {
						Document.IsChanged = newValue;
					}
				}
			} catch (COMException) {
				// COM errors from Word during a tick are dropped silently, and the next tick tries
				// again.
				return;
			} catch (Exception ex) {
				WorkspaceCore.HandleException(ex);
			}
		}

		private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			if (!(e.Tool is ButtonTool)) {
				return;
			}

			String key = e.Tool.Key;

			// a key starting with '#' means a mail merge field is sent.
			if (key.Length > 0 && key[0] == '#') {
				//	trying to invoke mail merge service
				try {
					// A key of #City passes City as the Tag of the merge-field service; an empty
					// key goes to the other branch.
					String fieldName = key.Substring(1);
					ServiceBase service = _services[MailMergeServiceKey];
					service.Tag = fieldName;
					service.Invoke();
				} catch (Exception ex) {
					WorkspaceCore.HandleException(ex);
				}
			} else {
				// Other button keys, such as InsertFromFile and DebugScreen, go to the service
				// registered under the same key.
				ServiceHelper.ToolbarHelperInvokeService(_services, key);
			}
		}

		private void webBrowser_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
		{
			try {
				// Word's objects are fetched through late-bound property calls on the navigated
				// document; if the result is not a Word document, WordDocument is null and the
				// error below is raised.
				WordDocument = e.pDisp.GetType().InvokeMember("Document", BindingFlags.GetProperty, null, e.pDisp, null) as Word.Document;

				if (WordDocument == null) {
					throw new Exception("Invalid Microsoft Word object model state.");
				}

				WordApplication = e.pDisp.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, WordDocument, null) as Word.Application;

				if (WordApplication == null) {
					throw new Exception("Invalid Microsoft Word object model state.");
				}

				// DocumentLoaded is raised before the change-tracking timer starts, so IsChanged
				// is first synced up to 700 ms later.
				FireOnLoaded();

				// если сделать эту настройку где-то выше, то иногда все ломается: QC-5829
				_timer.Interval = 700;
				_timer.Tick += timer_Tick;
				_timer.Start();
			} catch (Exception ex) {
				WorkspaceCore.HandleException(ex);
				FireOnError();
			}
		}

		#endregion
	}
}
