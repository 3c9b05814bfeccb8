/*
 * A Windows Forms user control that hosts a browser ActiveX control (axWebBrowser) above a status
 * label and a progress bar, and adds navigation, login and form-filling helpers. GoToURL sends any
 * pending POST body once, and a skip marker is stored for later; the NavigateComplete2 handler
 * then clears the status, reports a pending silent-login result and cuts the page body at the skip
 * marker. Fill and its wrappers write values into INPUT and SELECT elements whose names match a
 * field name, in the saved document, the saved browser and the current page, including pages split
 * into frames. In MULTI_WINDOW mode, pages that open new windows get a new Form holding another
 * instance, kept in a static table keyed by its automation object; in other modes the request goes
 * to NewWindowEvent. The login, completion and before-navigate events are posted with BeginInvoke,
 * so subscribers run after the browser event has returned.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ValnoLia.Localization;
using AxSHDocVw;
using SHDocVw;
using mshtml;
using System.Threading;
using System.Text;
using System.Runtime.InteropServices;
using System.Timers;
using System.Diagnostics;


namespace QUAVIRA.SimpleWebBrowser
{
	/// <summary>
	/// Of the IDocHostUIHandler members, only TranslateAccelerator returns a value; the others
	/// return without doing anything.
	/// </summary>
	public class SimpleWebBrowser : LocalizationUserControlBase, IDocHostUIHandler
	{
		public delegate void BeforeNavigateHandler(string url);

		/// <summary>
		/// Text put into the status label by NavigateError when a navigation fails; it is set
		/// through OnErrorText.
		/// </summary>
		string v_OnError;
		/// <summary>
		/// One-shot POST body; GoToURL reads it and then resets it to empty.
		/// </summary>
		string v_PostData = string.Empty;
		/// <summary>
		/// Set by SilentLogin; NavigateComplete2 checks it and then clears it, so only the next
		/// completed navigation reports a login result.
		/// </summary>
		bool v_SilentLogin;
		/// <summary>
		/// Text whose presence in the loaded page body marks the silent login as failed.
		/// </summary>
		string v_SilentLoginErrorMessage;
		public AxWebBrowserWrapper axWebBrowserWrapperHidden;
		/// <summary>
		/// Marker passed to Skip once the next navigation completes; NavigateComplete2 resets it to
		/// empty after use.
		/// </summary>
		string v_SkipTo;

		/// <summary>
		/// When a caller sets this, Fill also fills the document of this browser object.
		/// </summary>
		public SHDocVw.WebBrowserClass SavedWebBrowser;

		/// <summary>
		/// Document read by GetStringValue and filled by Fill, including the span fallback at the
		/// end of Fill.
		/// </summary>
		public mshtml.HTMLDocument SavedWebDocument;
        
		/// <summary>
		/// In this class only MULTI_WINDOW changes behaviour; every other value sends new-window
		/// requests to NewWindowEvent.
		/// </summary>
		public enum WINDOW_MODE
		{
			SINGELTON,
			MULTI_WINDOW,
			FRAME,
			CRUISEMAIL,
			MOVABLE,
			POPUP,
			RUN_ACTX,
			OUT_OF_CONTROL,
			IN_CONTROL,
			IE_HTML_MODE,
			IE45,
			Advanced
		}
		/// <summary>
		/// Starts as SINGELTON, the enum's first value, until WindowMode is set.
		/// </summary>
		WINDOW_MODE tWindowMode;
		/// <summary>
		/// MDI parent given to popup forms in MULTI_WINDOW mode; when null, each popup is a
		/// top-level form.
		/// </summary>
		System.Windows.Forms.Form v_MDIParentForNewFindow;


		private SHDocVw.WebBrowserClass ie_events;

		private SHDocVw.WebBrowserClass ie_eventsHidden;

		public System.Windows.Forms.Panel pnlStatusBar;
		public System.Windows.Forms.Label lblStatus;
		public InfiniteProgressBar infiniteProgressBar;
		private System.Windows.Forms.Panel pnlProgress;
		public System.Windows.Forms.Panel pnlStatus;
		/// <summary>
		/// The visible browser; every navigation, DOM read and fill in this class goes through it.
		/// </summary>
		public AxWebBrowserWrapper axWebBrowser;
		private System.ComponentModel.Container components;

		public SimpleWebBrowser()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Static, so it is shared by all instances: it maps a popup's automation object to its
		/// Form. NewWindow2 adds the entry and the form's FormClosed handler removes it.
		/// </summary>
		private static Hashtable popupForms = new Hashtable();


		public AxWebBrowserWrapper WebBrowserBase
		{
			get
			{
				return axWebBrowser;
			}
		}

		public delegate void onSilentLoginHandler(bool v_LoginStatus);
		public event onSilentLoginHandler SilentLoginEvent;
		/// <summary>
		/// BeginInvoke queues the call on the thread that owns the control's handle, and it throws
		/// if that handle has not been created yet.
		/// </summary>
		public void RaiseSilentLoginEvent(bool p_LoginStatus)
		{
			if (SilentLoginEvent != null)
			{
				BeginInvoke(SilentLoginEvent, new object[] { p_LoginStatus });
			}
		}

		public delegate void onNavigationCompleteDelegate();
		public event onNavigationCompleteDelegate NavigationCompleteEvent;
		public void RaiseNavigationCompleteEvent()
		{
			if (NavigationCompleteEvent != null)
			{
				BeginInvoke(NavigationCompleteEvent);
			}
		}
		public delegate void onNewWindowDelegate(AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e);
		public event onNewWindowDelegate NewWindowEvent;

		/// <summary>
		/// Called synchronously, unlike the other Raise methods, so handlers can change e before
		/// the browser reads it.
		/// </summary>
		public void RaiseNewWindowEvent(AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
		{
			if (NewWindowEvent != null)
			{
				NewWindowEvent(e);
			}
		}
		
		/// <summary>
		/// Set WindowMode to SINGLETON to open all new windows in single browser.
		/// Set WindowMode to MULTI_WINDOW to open all new windows in a 
		/// new form with a separate browser.
		/// </summary>
		public SimpleWebBrowser.WINDOW_MODE WindowMode
		{
			get
			{
				return tWindowMode;
			}
			set
			{
				tWindowMode = value;
			}
		}

		/// <summary>
		/// If WindowMode is SimpleWebBrowser.WINDOW_MODE.MULTI_WINDOW, then all new windows
		/// will be opened as Multiple Document Interface (MDI) Child window.
		/// </summary>
		/// <param name="p_MDIParent">Specify MDI Parent Form</param>
		public void SetMDIParentFormForNewWindow(Form p_MDIParent)
		{
			v_MDIParentForNewFindow = p_MDIParent;
		}
		
		/// <summary>
		/// Returns the Error Text Set
		/// </summary>
		public string OnErrorText
		{
			get
			{
				return v_OnError;
			}
			set
			{
				v_OnError = value;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Specify any POST parameter string that has to be set before Navigation.
		/// </summary>
		public void SetPostData(string p_PostData)
		{
			v_PostData = p_PostData;
		}

		/// <summary>
		/// Navigates to a given URL. Will set the POST parameter string if it is set.
		/// </summary>
		/// <param name="url">The URL to navigate to</param>
		/// <param name="p_SkipTo">A Portion of the URL to which it should skip to</param>
		public void GoToURL(object url, string p_SkipTo)
		{			
			// The marker is stored before navigating because it is only applied when
			// NavigateComplete2 fires.
			v_SkipTo = p_SkipTo;
			GoToURL(url);
		}


		/// <summary>
		/// Navigates to a given URL. Will set the POST parameter string if it is set.
		/// </summary>
		/// <param name="url">The URL to navigate to</param>
		public void GoToURL(object url)
		{
			// Navigate2 takes every argument by ref as an object: URL, flags (0), target frame
			// (empty), POST bytes and extra headers.
			object o=0;
			object t="";
			// A missing post string counts as empty. The post string is used for this navigation
			// only and is then cleared, so later GoToURL calls send no body unless SetPostData is
			// called again.
			string postData = v_PostData == null ? "" : v_PostData;
			v_PostData = "";
			// ASCII encoding turns any character outside ASCII into '?', so the parameters should
			// already be URL-encoded.
			object l=Encoding.ASCII.GetBytes(postData);
			object h="";            
            
			// The form content-type header is only sent with a non-empty body.
			if (postData.Length > 0)
				h = "Content-Type: application/x-www-form-urlencoded\r\n";
			axWebBrowser.Navigate2(ref url, ref o, ref t, ref l, ref h);
		}


		/// <summary>
		/// Posts p_ParamString to p_LoginURL. The result arrives later through SilentLoginEvent:
		/// for example, if p_ErrorMessage is "Invalid password" and the response page contains it,
		/// the event receives false.
		/// </summary>
		public void SilentLogin(string p_LoginURL, string p_ParamString, string p_ErrorMessage)
		{
			v_SilentLogin = true;
			v_SilentLoginErrorMessage = p_ErrorMessage;
			
			SetPostData(p_ParamString);
			GoToURL(p_LoginURL);
		}

		/// <summary>
		/// Searches the DOM for the given string and returns True if the DOM contains the given string.
		/// </summary>
		/// <param name="v_String">String to search for</param>
		public bool FindString(string v_String)
		{
			// The match is a case-insensitive substring test on the body's innerHTML, so it also
			// finds text inside tags and attributes. Any exception, such as a missing document or
			// body, gives false.
			try
			{
				IHTMLDocument2 v_Document = (IHTMLDocument2)axWebBrowser.Document;
				if (v_Document.body.innerHTML.ToLower().IndexOf(v_String.ToLower()) == -1)
					return false;
				else
					return true;
			}
			catch (Exception e)
			{
				Trace.Write(e);
				return false;
			}
		}

		/// <summary>
		/// While navigating to a page, keeps waiting until it reaches the ReadyState specified.
		/// </summary>
		/// <param name="readyState">Ready State to reach</param>
		/// <returns>True if it was reached</returns>
		public bool WaitReadyState(SHDocVw.tagREADYSTATE readyState)
		{
			// -1 means wait with no time limit.
			return WaitReadyState(readyState, -1);
		}

		/// <summary>
		/// While navigating to a page, keeps waiting until it reaches the ReadyState specified.
		/// </summary>
		/// <param name="readyState">Ready State to reach</param>
		/// <param name="milliseconds">Maximum time to wait in milliseconds</param>
		public bool WaitReadyState(SHDocVw.tagREADYSTATE readyState, int milliseconds)
		{
			// The counter adds only the 100 ms sleeps and not the time spent in DoEvents, so the
			// real wait can run past the limit. For example, 250 ms allows sleeps at counts 0, 100
			// and 200, which is three sleeps. Any negative limit other than -1 only checks the
			// state once.
			try
			{
				int waitTimeCounter = 0;
				//CAPTURE THE READY STATE
				SHDocVw.tagREADYSTATE currentReadyState = axWebBrowser.ReadyState;
				while ((currentReadyState = axWebBrowser.ReadyState) != readyState &&
					(waitTimeCounter < milliseconds || milliseconds == -1))
				{
					// On the UI thread, pending messages are processed between sleeps so the
					// browser can advance. A worker thread has no messages of the browser to pump.
					if (!InvokeRequired)
						Application.DoEvents();
					Thread.Sleep(100);
					waitTimeCounter = waitTimeCounter + 100;
				}
				// Compares the state last read in the loop condition, so a timeout returns false
				// and reaching the state returns true.
				return (currentReadyState == readyState);
			}
			catch
			{
				return false;
			}
		}
		
		/// <summary>
		/// Removes a portion of from the begining of the HTML document
		/// </summary>
		public void Skip(string v_SkipTo)
		{
			// The marker's index is found in the lowercased HTML and used on the original HTML, so
			// the body then starts at the marker, which is kept. When the marker is absent the
			// index is -1, Substring throws, the exception is written to the console and the body
			// is left unchanged.
			try
			{
				
				IHTMLDocument2 v_Document = (IHTMLDocument2)axWebBrowser.Document;
				int v_Index=v_Document.body.innerHTML.ToLower().IndexOf(v_SkipTo.ToLower());
				v_Document.body.innerHTML=v_Document.body.innerHTML.Substring(v_Index);
			}
			catch (Exception e)
			{
				System.Console.Write(e.ToString());
			}
		}
				
		/// <summary>
		/// Prints the HTML Document displayed
		/// </summary>
		public bool Print()
		{
			try
			{
				IHTMLDocument2 v_Document = (IHTMLDocument2)axWebBrowser.Document;
				
				object o=0;

				// Passing true for showUI shows the print dialog rather than printing straight
				// away.
				v_Document.execCommand("Print", true, o);
				return true;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.ToString());
				return false;
			}
		}

		#region Event Handling

		public event BeforeNavigateHandler BeforeNavigate;


		private void OnBeforeNavigate(
			string url, 
			int flags, 
			string targetFrame, 
			ref object postData, 
			string headers, 
			ref bool Cancel)
		{
			if ( BeforeNavigate != null )
				BeforeNavigate(url);
			if ( url != "about:Blank" )
			{
				lblStatus.Text = GetLocalizedString("LoadingWord");
				infiniteProgressBar.Visible = true;
			}

		}

		#endregion

		/// <summary>
		/// Closes the parent form when the page closes its window, but only when the control's
		/// direct parent is a Form, as it is for the popups built in NewWindow2.
		/// </summary>
		private void axWebBrowser_ClosingWindowEvent()
		{
			if (this.Parent is System.Windows.Forms.Form)
			{
				((System.Windows.Forms.Form)Parent).Close();
			}
		}



		private void axWebBrowser_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
		{
			try
			{
				// The string comparison is case-sensitive and matches the exact URL that
				// NavigateError loads.
				if (Convert.ToString(e.uRL) != "about:Blank")
				{
					lblStatus.Text = "";
					infiniteProgressBar.Visible = false;
					RaiseNavigationCompleteEvent();
				}

				IHTMLDocument2 v_Document = (IHTMLDocument2)axWebBrowser.Document;
				if (v_SilentLogin == true)
				{
					bool v_LoginFailed = FindString(v_SilentLoginErrorMessage);
					// After the check, the login response is overwritten with an empty document
					// and closed, so it is not left on screen.
					v_Document.write(new object[] { "" });
					v_Document.close();
					RaiseSilentLoginEvent(!v_LoginFailed);
					v_SilentLogin = false;
				}
				
				// The empty catch below swallows any failure in these steps, so the browser event
				// itself never sees an exception.
				if (v_SkipTo.Length > 0)
				{
					Skip(v_SkipTo);
					v_SkipTo = "";
				}
			}
			catch 
			{}
		}

		private void axWebBrowser_NavigateError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
		{
			// A 200 status is not treated as an error.
			if (e.statusCode is int && (int)e.statusCode == 200)
			{
				return;
			}
			lblStatus.Text = OnErrorText;
			infiniteProgressBar.Visible = false;
			object URL="about:Blank";
			object o=0;
			object t="";
			object l="";
			object h="";
			// Loads a blank page in place of the failed one, with no POST data or headers.
			axWebBrowser.Navigate2(ref URL,ref o, ref t, ref l,ref h);
		}

		private void axWebBrowser_NewWindow2_2(ref object sender, ref bool Cancel)
		{
			sender = axWebBrowserWrapperHidden.Application;
		}


		/// <summary>
		/// Returns the form that is associated with this COM Automation Browser Object.
		/// </summary>
		/// <param name="dispatch">The COM Automation Object of which the Form had to be returned.</param>
		/// <returns>Returns the Form if the Dispatch object is found, else returns null.</returns>
		public static Form GetPopupForm(object dispatch)
		{
			// Returns null for an unknown object. Hashtable does not accept a null key, so a null
			// dispatch throws.
			if (!popupForms.ContainsKey(dispatch))
				return null;
			return popupForms[dispatch] as Form;
		}
		
		private void axWebBrowser_NewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
		{
			if (tWindowMode == WINDOW_MODE.MULTI_WINDOW)
			{
				// The popup form gets a new SimpleWebBrowser, filled to size, whose own events
				// work the same way as this one's.
				System.Windows.Forms.Form f = new System.Windows.Forms.Form();
				f.Name = "aNewWindow";
				if ( v_MDIParentForNewFindow != null)
				{
					f.MdiParent = v_MDIParentForNewFindow;
				}
				f.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
				f.StartPosition = FormStartPosition.CenterScreen;
				f.ShowInTaskbar = false;
								
				SimpleWebBrowser wb = new SimpleWebBrowser();
				wb.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
				wb.Location = new System.Drawing.Point(0, 0);
				wb.Dock = System.Windows.Forms.DockStyle.Fill;
				wb.Name = "simpleWebBrowser1";
				wb.OnErrorText = this.GetLocalizedString("TheServiceIsCurrentlyUnavailableWords");
				wb.TabIndex = 2;
				// Registers the new control's browser as a browser window so that window names can
				// be resolved to it.
				wb.axWebBrowser.RegisterAsBrowser = true;
				f.Controls.AddRange( new System.Windows.Forms.Control[] { wb });                 
				// Setting ppDisp to the new browser's Application object tells the browser to load
				// the new window into that control instead of opening its own window.
				e.ppDisp = wb.axWebBrowser.Application;
				popupForms.Add(e.ppDisp, f);
				// The key is copied into a local so the closure removes exactly the entry added
				// here, even if e changes later.
				object popupDispatch = e.ppDisp;
				f.FormClosed += delegate { popupForms.Remove(popupDispatch); };
				f.ClientSize = new System.Drawing.Size(500, 400);
				f.Visible = true;
			}
			else
			{
				// The handler runs before NewWindow2 returns, so the browser reads any e.ppDisp or
				// e.Cancel it sets.
				RaiseNewWindowEvent(e);
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleWebBrowser));
			this.pnlStatusBar = new System.Windows.Forms.Panel();
			this.pnlProgress = new System.Windows.Forms.Panel();
			this.infiniteProgressBar = new QUAVIRA.SimpleWebBrowser.InfiniteProgressBar();
			this.pnlStatus = new System.Windows.Forms.Panel();
			this.lblStatus = new System.Windows.Forms.Label();
			this.axWebBrowserWrapperHidden = new AxWebBrowserWrapper();
			this.axWebBrowser = new AxWebBrowserWrapper();
			this.pnlStatusBar.SuspendLayout();
			this.pnlProgress.SuspendLayout();
			this.pnlStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowserWrapperHidden)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlStatusBar
			// 
			this.pnlStatusBar.Controls.Add(this.pnlProgress);
			this.pnlStatusBar.Controls.Add(this.pnlStatus);
			this.pnlStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlStatusBar.Location = new System.Drawing.Point(0, 176);
			this.pnlStatusBar.Name = "pnlStatusBar";
			this.pnlStatusBar.Size = new System.Drawing.Size(376, 16);
			this.pnlStatusBar.TabIndex = 2;
			// 
			// pnlProgress
			// 
			this.pnlProgress.BackColor = System.Drawing.Color.Gainsboro;
			this.pnlProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlProgress.Controls.Add(this.infiniteProgressBar);
			this.pnlProgress.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlProgress.Location = new System.Drawing.Point(248, 0);
			this.pnlProgress.Name = "pnlProgress";
			this.pnlProgress.Size = new System.Drawing.Size(128, 16);
			this.pnlProgress.TabIndex = 3;
			// 
			// infiniteProgressBar
			// 
			this.infiniteProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infiniteProgressBar.Location = new System.Drawing.Point(0, 0);
			this.infiniteProgressBar.Name = "infiniteProgressBar";
			this.infiniteProgressBar.Size = new System.Drawing.Size(126, 14);
			this.infiniteProgressBar.TabIndex = 1;
			this.infiniteProgressBar.Visible = false;
			// 
			// pnlStatus
			// 
			this.pnlStatus.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pnlStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlStatus.Controls.Add(this.lblStatus);
			this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlStatus.Location = new System.Drawing.Point(0, 0);
			this.pnlStatus.Name = "pnlStatus";
			this.pnlStatus.Size = new System.Drawing.Size(376, 16);
			this.pnlStatus.TabIndex = 3;
			// 
			// lblStatus
			// 
			this.lblStatus.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStatus.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.lblStatus.Location = new System.Drawing.Point(0, 0);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(374, 14);
			this.lblStatus.TabIndex = 0;
			// 
			// axWebBrowserWrapperHidden
			// 
			this.axWebBrowserWrapperHidden.Enabled = true;
			this.axWebBrowserWrapperHidden.Location = new System.Drawing.Point(8, 8);
			this.axWebBrowserWrapperHidden.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowserWrapperHidden.OcxState")));
			this.axWebBrowserWrapperHidden.Size = new System.Drawing.Size(300, 150);
			this.axWebBrowserWrapperHidden.TabIndex = 4;
			this.axWebBrowserWrapperHidden.Visible = false;
			// 
			// axWebBrowser
			// 
			this.axWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axWebBrowser.Enabled = true;
			this.axWebBrowser.Location = new System.Drawing.Point(0, 0);
			this.axWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser.OcxState")));
			this.axWebBrowser.Size = new System.Drawing.Size(376, 176);
			this.axWebBrowser.TabIndex = 3;
			this.axWebBrowser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.axWebBrowser_BeforeNavigate2);
			this.axWebBrowser.ProgressChange += new AxSHDocVw.DWebBrowserEvents2_ProgressChangeEventHandler(this.axWebBrowser_ProgressChange);
			this.axWebBrowser.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(this.axWebBrowser_NavigateError);
			this.axWebBrowser.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.axWebBrowser_NavigateComplete2);
			this.axWebBrowser.ClosingWindowEvent += new QUAVIRA.SimpleWebBrowser.AxWebBrowserWrapper.onClosingWindowHandler(this.axWebBrowser_ClosingWindowEvent);
			this.axWebBrowser.Resize += new System.EventHandler(this.axWebBrowser_Resize);
			this.axWebBrowser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.axWebBrowser_DocumentComplete);
			this.axWebBrowser.NewWindow2 += new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(this.axWebBrowser_NewWindow2);
			// 
			// SimpleWebBrowser
			// 
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Controls.Add(this.axWebBrowserWrapperHidden);
			this.Controls.Add(this.axWebBrowser);
			this.Controls.Add(this.pnlStatusBar);
			this.Name = "SimpleWebBrowser";
			this.Size = new System.Drawing.Size(376, 192);
			this.pnlStatusBar.ResumeLayout(false);
			this.pnlProgress.ResumeLayout(false);
			this.pnlStatus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowserWrapperHidden)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// A progress of -1 with a nonzero maximum is treated as the end of loading, so the
		/// progress bar is hidden.
		/// </summary>
		private void axWebBrowser_ProgressChange(object sender, AxSHDocVw.DWebBrowserEvents2_ProgressChangeEvent e)
		{
			if ((e.progress == -1)&&(e.progressMax!=0))
			{
				infiniteProgressBar.Visible = false;
			}
		}

		public void ShowContextMenu(uint dwID, ref tagPOINT ppt
			, [MarshalAs(UnmanagedType.IUnknown)] object pcmdtReserved
			, [MarshalAs(UnmanagedType.IDispatch)] object pdispReserved)
		{
			return;
		}

		public void GetHostInfo(ref DOCHOSTUIINFO pInfo)
		{
			return;
		}

		public void ShowUI(uint dwID,
			[MarshalAs(UnmanagedType.Interface)]IntPtr pActiveObject,
			[MarshalAs(UnmanagedType.Interface)]IntPtr pCommandTarget,
			[MarshalAs(UnmanagedType.Interface)]IntPtr pFrame,
			[MarshalAs(UnmanagedType.Interface)]IntPtr pDoc)
		{
			return;
		}

		public void HideUI()
		{
			return;
		}

		public void UpdateUI()
		{
			return;
		}

		public void EnableModeless(int fEnable)
		{
			return;
		}

		public void OnDocWindowActivate(int fActivate)
		{
			return;
		}

		public void OnFrameWindowActivate(int fActivate)
		{
			return;
		}

		public void ResizeBorder(ref tagRECT prcBorder
			, [MarshalAs(UnmanagedType.Interface)] IntPtr pUIWindow
			, int fRameWindow)
		{
			return;
		}

		public int TranslateAccelerator(ref tagMSG lpmsg
			, ref Guid pguidCmdGroup, uint nCmdID)
		{
			// Returning S_FALSE leaves every key to the browser's default handling.
			return 1;//S_FALSE
		}

		public void GetOptionKeyPath(ref string pchKey, uint dw)
		{
			return;
		}

		public void GetDropTarget(
			[MarshalAs(UnmanagedType.Interface)] IntPtr pDropTarget,
			[MarshalAs(UnmanagedType.Interface)] ref IntPtr ppDropTarget)
		{
			return;
		}

		public void GetExternal(ref object ppDispatch)
		{
			return;
		}

		public void TranslateUrl(uint dwTranslate
			, ref ushort pchURLIn, IntPtr ppchURLOut)
		{
			return;
		}

		public void FilterDataObject(IDataObject pDO
			, ref IDataObject ppDORet)
		{
			return;
		}

		/// <summary>
		/// Casts the current document on every call; if there is no document the result is null.
		/// </summary>
		private IHTMLDocument3 HTMLGlobalDocument3
		{
			get
			{
				return (IHTMLDocument3)axWebBrowser.Document;
			}
		}
		
		private IHTMLDocument2 HTMLGlobalDocument2
		{
			get
			{
				return (IHTMLDocument2)axWebBrowser.Document;
			}
		}

		/// <summary>
		/// Field names are compared after lowercasing and removing '-' and '_'. For example,
		/// "FirstName" matches a text box named "first_name" or "First-Name" but not "firstname2".
		/// Radio buttons only need the name to contain the field name, and their value must equal
		/// sFillValue exactly, including case. The loop stops at the first element it fills. An
		/// element that throws, for example one with no name, is logged and skipped.
		/// </summary>
		private bool FillInputs(IHTMLDocument2 atomicHTMLDocumentToFill, string sFillFieldName, string sFillValue)
		{
			bool boolFilled = false;

			foreach (IHTMLInputElement htmlFormInput in (IHTMLElementCollection)atomicHTMLDocumentToFill.all.tags("INPUT"))
			{
				try
				{
					string txtInput = htmlFormInput.name.ToLower().Replace("-", "").Replace("_", "");
					if ((htmlFormInput.type == "text") || (htmlFormInput.type == "password"))
					{
						if (sFillFieldName.ToLower().ToLower() == txtInput.ToLower())
						{
							htmlFormInput.select();
							htmlFormInput.value = sFillValue;
							boolFilled = true;
						}
					}
					else if ((htmlFormInput.type == "radio") && (txtInput.IndexOf(sFillFieldName.ToLower()) >= 0) && (htmlFormInput.value == sFillValue))
					{
						htmlFormInput.@checked = true;
						boolFilled = true;
					}
				}
				catch (Exception anythingGoesWrong)
				{
					Console.WriteLine(anythingGoesWrong.ToString());
				}
				if (boolFilled == true)
					break;
			}
			return boolFilled;
		}
		

		/// <summary>
		/// Each option whose text or value equals sFillValue, ignoring case, is set to selected. In
		/// a single-choice list the last match set stays selected.
		/// </summary>
		public bool FillOptionsInSelect(IHTMLSelectElement oElement, string sFillValue)
		{
			bool boolFilled = false;

			foreach (IHTMLOptionElement htmlOptionElement in oElement)
			{
				try
				{
					if (htmlOptionElement.text != null)
						if (htmlOptionElement.text.ToLower() == sFillValue.ToLower() || htmlOptionElement.value.ToLower() == sFillValue.ToLower())
						{
							htmlOptionElement.selected = true;
							boolFilled = true;
						}
				}
				catch (Exception anythingGoesWrong)
				{
					Console.WriteLine(anythingGoesWrong.ToString());
				}
			}
			return boolFilled;
		}

		/// <summary>
		/// Same as FillOptionsInSelect but with a substring test. For example, "ca" matches both
		/// "California" and "Canada".
		/// </summary>
		public bool FillOptionsInSelect2(IHTMLSelectElement oElement, string sFillValue)
		{
			bool boolFilled = false;

			foreach (IHTMLOptionElement htmlOptionElement in oElement)
			{
				try
				{
					if (htmlOptionElement.text != null)
						if (htmlOptionElement.text.ToLower().IndexOf(sFillValue.ToLower()) != -1 || htmlOptionElement.value.ToLower().IndexOf(sFillValue.ToLower()) != -1)
						{
							htmlOptionElement.selected = true;
							boolFilled = true;
						}
				}
				catch (Exception anythingGoesWrong)
				{
					Console.WriteLine(anythingGoesWrong.ToString());
				}
			}
			return boolFilled;
		}
		
		
		/// <summary>
		/// Unlike FillInputs, this does not stop at the first hit: every SELECT whose normalized
		/// name contains the field name is tried. For example, "state" matches "billing_state", and
		/// the result is true if any of them was filled.
		/// </summary>
		private bool FillSelects(IHTMLDocument2 atomicHTMLDocumentToFill, string sFillFieldName, string sFillValue)
		{
			bool boolFilled = false;

			foreach (IHTMLSelectElement htmlSelectBox in (IHTMLElementCollection)atomicHTMLDocumentToFill.all.tags("SELECT"))
			{
				try
				{
					string txtInput = htmlSelectBox.name.ToLower().Replace("-", "").Replace("_", "");
					string txtFillName = sFillFieldName.ToLower();
					if (txtInput.IndexOf(txtFillName) >= 0)
					{
						boolFilled = FillOptionsInSelect(htmlSelectBox, sFillValue) || boolFilled;
					}
				}
				catch (Exception anythingGoesWrong)
				{
					Console.WriteLine(anythingGoesWrong.ToString());
				}
			}
			return boolFilled;
		}

		private bool FillInputsAndSelects(IHTMLDocument2 atomicHTMLDocumentToFill, string sFillFieldName, string sFillValue)
		{
			// The non-short-circuit | makes both passes run, so matching SELECTs are filled even
			// when an INPUT was already filled.
			return FillInputs(atomicHTMLDocumentToFill, sFillFieldName, sFillValue) | FillSelects(atomicHTMLDocumentToFill, sFillFieldName, sFillValue);
		}

		private bool FillAtomicFrame(IHTMLElement atomicFrameElementToFill, string sFillFieldName, string sFillValue)
		{
			IHTMLDocument2 doc = GetInnerDocumentFromFrameElement(atomicFrameElementToFill);
			return FillInputsAndSelects(doc, sFillFieldName, sFillValue);
		}

		private IHTMLDocument2 GetInnerDocumentFromFrameElement(IHTMLElement sourceElement)
		{
			// The cast throws for any element that is not a frame, and the caller's foreach does
			// not catch it.
			return ((DispHTMLFrameElement)sourceElement).contentWindow.document;
		}

		/// <summary>
		/// Goes through FRAME elements in order. A frame holding no frames is filled directly, a
		/// frame holding frames is searched recursively, and the loop stops at the first frame that
		/// fills something. A frame that is neither throws, and that exception goes out of Fill to
		/// its caller.
		/// </summary>
		private bool FillFramedDocument(IHTMLDocument2 framedDocumentToFill, string sFillFieldName, string sFillValue)
		{
			bool boolFilled = false;

			foreach (IHTMLElement frameElement in (IHTMLElementCollection)framedDocumentToFill.all.tags("FRAME"))
			{
				IHTMLDocument2 innerDocument = GetInnerDocumentFromFrameElement(frameElement);

				int intInnerFrames = innerDocument.frames.length;
				if(intInnerFrames == 0 && frameElement is IHTMLFrameElement)
				{                     
					boolFilled = FillAtomicFrame(frameElement, sFillFieldName, sFillValue);
				}
				else if(intInnerFrames > 0)
				{
					boolFilled = FillFramedDocument(innerDocument, sFillFieldName, sFillValue);
				}
				else
				{
					throw new Exception("Encountered with a frameset, which does not contain nor another frameset nor a frame!");
				}

				if (boolFilled == true)
					break;
			}
			return boolFilled;
		}

		private bool FillNotFramedDocument(string sFillFieldName, string sFillValue)
		{
			IHTMLDocument2 htmlDocument = this.HTMLGlobalDocument2;
			return FillInputsAndSelects(htmlDocument, sFillFieldName, sFillValue);
		}

		private bool IsDocumentFramed(IHTMLDocument2 documentToCheck)
		{
			// frames.length also counts IFRAMEs, which FillFramedDocument does not look for. A
			// page with only IFRAMEs is therefore treated as framed, finds no FRAME elements, and
			// falls back to filling the top-level document.
			return documentToCheck.frames.length > 0;
		}

		private bool IsGlobalDocumentFramed
		{
			get
			{
				return this.IsDocumentFramed(this.HTMLGlobalDocument2);
			}
		}

		/// <summary>
		/// Reads only SavedWebDocument. The first element named FieldName is tried as an input's
		/// value, then as a span's text, and "" is returned if neither works or no document is
		/// saved.
		/// </summary>
		public string GetStringValue(string FieldName)
		{
			if (SavedWebDocument != null)
			{
				try
				{
					return ((HTMLInputElement)SavedWebDocument.all.item(FieldName, 0)).value.ToString();
				}
				catch
				{
					try
					{
						return ((HTMLSpanElement)SavedWebDocument.all.item(FieldName, 0)).innerText.ToString();
					}
					catch
					{
						return "";
					}
				}
			}
			else
			{
				return "";
			}
		}
		
		/// <summary>
		/// The saved browser and the saved document are filled first, but their results are
		/// overwritten by the pass over the visible browser's document. The return value, and
		/// whether the span fallback runs, depend only on that last pass.
		/// </summary>
		public bool Fill(string sFillFieldName, string sFillValue)
		{			
			bool boolFilled = false;
			if (SavedWebBrowser != null)
			{
				boolFilled = FillInputsAndSelects(this.SavedWebBrowser.Document as IHTMLDocument2, sFillFieldName, sFillValue);
			}

			if (SavedWebDocument != null)
			{				
				boolFilled = FillInputsAndSelects(this.SavedWebDocument as IHTMLDocument2, sFillFieldName, sFillValue);
			}

			if (this.IsGlobalDocumentFramed)
			{				
				boolFilled = FillFramedDocument(this.HTMLGlobalDocument2, sFillFieldName, sFillValue);
				
				// Covers framed pages whose fields sit outside the frames, and pages whose frames
				// are IFRAMEs.
				if (!boolFilled)
				{					
					boolFilled = FillNotFramedDocument(sFillFieldName, sFillValue);
				}
			}
			else
			{				
				boolFilled = FillNotFramedDocument(sFillFieldName, sFillValue);
			}

			
			if (boolFilled == false && SavedWebDocument != null)
			{
				//Some sites use SPAN instead of input and thus we need
				//this to be inferred as a result.

				try
				{
					((IHTMLElement)SavedWebDocument.all.item(sFillFieldName, 0)).innerText = sFillValue;
				}
				catch
				{
				}
			}

			return boolFilled;
		}

		public bool FillFirstName(string sValue)
		{
			return Fill("FirstName", sValue);
		}
		
		/// <summary>
		/// Each name is only tried if the one before it matched nothing; every attempt runs the
		/// full Fill over all sources.
		/// </summary>
		public bool FillLastName(string sValue)
		{
			if (!Fill("LastName", sValue))
				if (!Fill("SirName", sValue))
					if (!Fill("SecondName", sValue))
						return false;
			return true;
		}
		
		public bool FillMiddleInitial(string sValue)
		{
			if (!Fill("middleInitial", sValue))
				return false;
			return true;
		}

		public bool FillEmail(string sValue)
		{
			if (!Fill("email", sValue))
				return false;
			return true;
		}

		/// <summary>
		/// The specific names are tried before the general "Street". SELECT and radio names are
		/// matched by containment, and "street" would also match a field such as "street1".
		/// </summary>
		public bool FillAddressStreetOne(string sValue)
		{
			if (!Fill("Street1", sValue))
				if (!Fill("StreetOne", sValue))
					if (!Fill("Address1", sValue))
						if (!Fill("Street", sValue))
							return false;
			return true;
		}		

		public bool FillAddressStreetTwo(string sValue)
		{
			if (!Fill("Street2", sValue))
				if (!Fill("Address2", sValue))
					if (!Fill("StreetTwo", sValue))
						return false;
			return true;
		}		
		
		public bool FillAddressCity(string sValue)
		{
			if (!Fill("city", sValue))
				return false;
			return true;
		}		
		
		public bool FillZipCode(string sValue)
		{
			if (!Fill("zip", sValue))
				return false;
			return true;
		}		

		public bool FillState(string sValue)
		{
			if (!Fill("state", sValue))
				return false;
			return true;
		}		

		public bool FillAddressCountry(string sValue)
		{
			if (!Fill("country", sValue))
				return false;
			return true;
		}		

		public bool FillUsername(string sValue)
		{
			if (!Fill("username", sValue))
				return false;
			return true;
		}		

		public bool FillPassword(string sValue)
		{
			if (!Fill("password", sValue))
				return false;
			return true;
		}		

		/// <summary>
		/// When the top-level page has no FRAME elements, its forms are searched. Otherwise only
		/// the document of each direct frame is searched, in order. Nothing happens when no form
		/// has that name.
		/// </summary>
		public void SubmitForm(string formName)
		{

			IHTMLElementCollection htmlCollection = (IHTMLElementCollection)HTMLGlobalDocument2.all.tags("FRAME");
			if (htmlCollection.length == 0)
			{
				if (SubmitCurPage(HTMLGlobalDocument2, formName))
					return;
			}
			else
			{
				foreach (IHTMLElement frameElement in htmlCollection)
				{
					IHTMLDocument2 document = GetInnerDocumentFromFrameElement(frameElement);
					if (SubmitCurPage(document, formName))
						return;
				}
			}
			return;
		}

		/// <summary>
		/// The form name must match exactly, including case. The method is forced to POST before
		/// submitting, and the first matching form wins.
		/// </summary>
		private bool SubmitCurPage(IHTMLDocument2 element, string formName)
		{
			foreach (IHTMLFormElement htmlForm in (IHTMLElementCollection)element.all.tags("FORM"))
			{
				if (htmlForm.name == formName)
				{
					htmlForm.method = "post";
					htmlForm.submit();
					return true;
				}
			}
			return false;
		}

		private void axWebBrowser_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
		}

		private void axWebBrowserWrapperHidden_BeforeNavigate2(object pDisp, ref object url, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Dummy, ref bool Cancel)
		{
			axWebBrowserWrapperHidden.Stop();
			GoToURL(url);
			Cancel = true;
		}

		/// <summary>
		/// Docks the browser to fill the control again after every resize.
		/// </summary>
		private void axWebBrowser_Resize(object sender, EventArgs e)
		{
			axWebBrowser.Dock = DockStyle.Fill;
		}

		private void axWebBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			RaiseBeforeNavigationEvent(e);
		}

		public delegate void onBeforeNavigate(AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e);
		public event onBeforeNavigate BeforeNavigateEvent;
		/// <summary>
		/// Because this is queued with BeginInvoke, subscribers run after the browser has finished
		/// with e, so changing e there does not affect the navigation.
		/// </summary>
		public void RaiseBeforeNavigationEvent(AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			if (BeforeNavigateEvent != null)
			{
				BeginInvoke(BeforeNavigateEvent, new object[] { e });
			}
		}

		private void axWebBrowserWrapperHidden_DownloadComplete(object sender, EventArgs e)
		{
		}

		private void axWebBrowserWrapperHidden_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
		}

		private void axWebBrowser_DownloadComplete(object sender, EventArgs e)
		{
		}
	}
}
