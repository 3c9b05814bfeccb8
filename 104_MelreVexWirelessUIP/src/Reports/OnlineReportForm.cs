/*
 * Shows an online report inside an embedded web browser, with a "loading" panel shown in its place
 * until the page is ready. On Load the browser is hidden and the panel shown, and AutoStart is
 * posted to run afterwards; it hooks the browser's navigation events and opens either the given
 * URL or the report row's URL. Each completed navigation is handed to a thread-pool worker that
 * waits for the document to finish loading and then marshals __navComlited2 back onto the UI
 * thread. That method fills in and submits a detected login page, closes the form on a detected
 * login failure, and otherwise reveals the browser. panel1's visibility is the state shared
 * between these steps.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Text;
using System.Security;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.ComponentModel;
using System.Windows.Forms;
using QUAVIRA.SimpleWebBrowser;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;


namespace MelreVex.Wireless.UIP.Reports {
    public class OnlineReportForm : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;

        [DllImport("wininet.dll", SetLastError=true, CharSet=CharSet.Auto)]
        public static extern bool InternetGetCookie(string lpszUrlName, string lpszCookieName, StringBuilder lpszCookieData, [MarshalAs(UnmanagedType.U4)] ref int lpdwSize);

        [DllImport("wininet.dll", SetLastError=true, CharSet=CharSet.Auto)]
        public static extern bool InternetSetCookie(string lpszUrlName, string lpszCookieName, string lpszCookieData);

        [DllImport("wininet.dll", SetLastError=true, CharSet=CharSet.Auto)]
        public static extern bool InternetSetOption(int hInternet, int dwOption, string lpBuffer, int dwBufferLength);

        /// <summary>
        /// Text markers searched for in the loaded page: either of the first two means a login form
        /// is showing, and LOGIN_PAGE_FAILD means the server rejected the login.
        /// </summary>
        private static string LOGIN_PAGE_DETECTOR = "value=Logon name=OLR_PAGE";
        private static string LOGIN_PAGE_DETECTOR1 = "Logon_OLR_PAGE";
        private static string LOGIN_PAGE_FAILD = "Login_faild_flag";

        /// <summary>
        /// A non-empty value takes precedence over _reportRow.URL in AutoStart; the row constructor
        /// leaves it empty, so that form uses the row's URL.
        /// </summary>
        private string _url=string.Empty;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel OnlineReportForm_Fill_Panel;
        private global::Service.Facade.Interfaces.OnlineReportDataset.OnlineReportRow _reportRow;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OnlineReportForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OnlineReportForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OnlineReportForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OnlineReportForm_Toolbars_Dock_Area_Bottom;
        private Panel panel1;
        public SimpleWebBrowser simpleWebBrowser1;
        private PictureBox _pbAniGears;
        private Label label1;


		#region Windows Form Designer generated code
		/// <summary>
		/// Starts hidden; the caption is taken from the row's FullName, and navigation starts only
		/// once Load runs.
		/// </summary>
		public OnlineReportForm(global::Service.Facade.Interfaces.OnlineReportDataset.OnlineReportRow row)
        {
            _reportRow = row;
			InitializeComponent();
			this.Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;
            this.panel1.Hide();
            this.Text = string.Format("Online Report: {0}", row.FullName);
            this.Visible = false;
            this.ShowInTaskbar = true;
        }

        /// <summary>
        /// Uses an explicit URL, so _reportRow stays null here, and AutoStart relies on _url being
        /// non-empty.
        /// </summary>
        public OnlineReportForm(string URL, string Title)
        {
            _url = URL;
            InitializeComponent();
            this.Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;
            this.panel1.Hide();
            this.Text = string.Format("Online Report: {0}", Title);
            this.Visible = false;
            this.ShowInTaskbar = true;
        }
 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion


        private bool isAlreadyLogined=false;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineReportForm));
            this.simpleWebBrowser1 = new SimpleWebBrowser();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.OnlineReportForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this._pbAniGears = new System.Windows.Forms.PictureBox();
            this._OnlineReportForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._OnlineReportForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._OnlineReportForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._OnlineReportForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.OnlineReportForm_Fill_Panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleWebBrowser1
            // 
            this.simpleWebBrowser1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.simpleWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleWebBrowser1.Location = new System.Drawing.Point(0, 0);
            this.simpleWebBrowser1.Name = "simpleWebBrowser1";
            this.simpleWebBrowser1.OnErrorText = "The service is currently unavailable ";
            this.simpleWebBrowser1.Size = new System.Drawing.Size(824, 494);
            this.simpleWebBrowser1.TabIndex = 0;
            this.simpleWebBrowser1.Visible = false;
            this.simpleWebBrowser1.WindowMode = QUAVIRA.SimpleWebBrowser.SimpleWebBrowser.WINDOW_MODE.FRAME;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DockWithinContainer = this;
            // 
            // OnlineReportForm_Fill_Panel
            // 
            this.OnlineReportForm_Fill_Panel.Controls.Add(this.simpleWebBrowser1);
            this.OnlineReportForm_Fill_Panel.Controls.Add(this.panel1);
            this.OnlineReportForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.OnlineReportForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OnlineReportForm_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.OnlineReportForm_Fill_Panel.Name = "OnlineReportForm_Fill_Panel";
            this.OnlineReportForm_Fill_Panel.Size = new System.Drawing.Size(824, 494);
            this.OnlineReportForm_Fill_Panel.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this._pbAniGears);
            this.panel1.Location = new System.Drawing.Point(208, 176);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(376, 104);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(96, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(256, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "On-Line Report is loading ... Please wait ...";
            // 
            // _pbAniGears
            // 
            this._pbAniGears.Image = ((System.Drawing.Image)(resources.GetObject("_pbAniGears.Image")));
            this._pbAniGears.Location = new System.Drawing.Point(8, 16);
            this._pbAniGears.Name = "_pbAniGears";
            this._pbAniGears.Size = new System.Drawing.Size(72, 72);
            this._pbAniGears.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pbAniGears.TabIndex = 2;
            this._pbAniGears.TabStop = false;
            // 
            // _OnlineReportForm_Toolbars_Dock_Area_Left
            // 
            this._OnlineReportForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OnlineReportForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Window;
            this._OnlineReportForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._OnlineReportForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OnlineReportForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._OnlineReportForm_Toolbars_Dock_Area_Left.Name = "_OnlineReportForm_Toolbars_Dock_Area_Left";
            this._OnlineReportForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 494);
            this._OnlineReportForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _OnlineReportForm_Toolbars_Dock_Area_Right
            // 
            this._OnlineReportForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OnlineReportForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Window;
            this._OnlineReportForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._OnlineReportForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OnlineReportForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(824, 0);
            this._OnlineReportForm_Toolbars_Dock_Area_Right.Name = "_OnlineReportForm_Toolbars_Dock_Area_Right";
            this._OnlineReportForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 494);
            this._OnlineReportForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _OnlineReportForm_Toolbars_Dock_Area_Top
            // 
            this._OnlineReportForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OnlineReportForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Window;
            this._OnlineReportForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._OnlineReportForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OnlineReportForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._OnlineReportForm_Toolbars_Dock_Area_Top.Name = "_OnlineReportForm_Toolbars_Dock_Area_Top";
            this._OnlineReportForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(824, 0);
            this._OnlineReportForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _OnlineReportForm_Toolbars_Dock_Area_Bottom
            // 
            this._OnlineReportForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OnlineReportForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Window;
            this._OnlineReportForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._OnlineReportForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OnlineReportForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 494);
            this._OnlineReportForm_Toolbars_Dock_Area_Bottom.Name = "_OnlineReportForm_Toolbars_Dock_Area_Bottom";
            this._OnlineReportForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(824, 0);
            this._OnlineReportForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // OnlineReportForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(824, 494);
            this.Controls.Add(this.OnlineReportForm_Fill_Panel);
            this.Controls.Add(this._OnlineReportForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._OnlineReportForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._OnlineReportForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._OnlineReportForm_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "OnlineReportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OnlineReportForm";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnlineReportForm_Closing);
            this.SizeChanged += new System.EventHandler(this.OnlineReportForm_SizeChanged);
            this.Load += new System.EventHandler(this.OnlineReportForm_Load);
            this.Closed += new System.EventHandler(this.OnlineReportForm_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.OnlineReportForm_Fill_Panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region event, handlers
        /// <summary>
        /// Runs through BeginInvoke from Load. Events are attached before GoToURL, so the first
        /// NavigateComplete2 is not missed.
        /// </summary>
        private void AutoStart()
        {
            this.simpleWebBrowser1.axWebBrowser.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.axWebBrowser_NavigateComplete2);
            this.simpleWebBrowser1.axWebBrowser.ProgressChange += new AxSHDocVw.DWebBrowserEvents2_ProgressChangeEventHandler(this.axWebBrowser_ProgressChange);
            this.simpleWebBrowser1.axWebBrowser.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(this.axWebBrowser_NavigateError);
            this.simpleWebBrowser1.WindowMode = QUAVIRA.SimpleWebBrowser.SimpleWebBrowser.WINDOW_MODE.CRUISEMAIL;
            if (_url.Length > 0)
            {
                this.simpleWebBrowser1.GoToURL(_url);
            }
            else
            {
                this.simpleWebBrowser1.GoToURL(_reportRow.URL);
            }
        }

        delegate void __navComlited2Delegate(AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e);
        /// <summary>
        /// Runs on the UI thread after DoFire has waited for the page. The order matters: login
        /// detection comes first, then failure detection, then revealing the page.
        /// </summary>
        private void __navComlited2(AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
        {
            // Lets pending window messages run before the page text is searched.
            Application.DoEvents();
            // A page counts as a login form only if it shows a login marker and not the failure
            // marker. A failed-login page may also show the form, and submitting it again would
            // repeat the failure in a loop.
            if
            (
               (this.simpleWebBrowser1.FindString(LOGIN_PAGE_DETECTOR) || this.simpleWebBrowser1.FindString(LOGIN_PAGE_DETECTOR1)) 
                    && !simpleWebBrowser1.FindString(LOGIN_PAGE_FAILD)
            )
            {

                // A URL containing "logout=true" in any case (for example "...?Logout=True") is
                // left for the user, so an explicit logout does not sign straight back in.
                if
                (
                    (((string)e.uRL).ToLower().IndexOf("logout=true") == -1)
                )
                {
                    // The loading panel covers the wait while the submitted form produces the next
                    // page, whose NavigateComplete2 runs this method again.
                    this.panel1.Show();
                    this.simpleWebBrowser1.Fill("tbLogin", WirelessClient.ApplicationClient.Instance.cltCommunicationManager.UserName);
                    this.simpleWebBrowser1.Fill("tbID", MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity);
                    this.simpleWebBrowser1.SubmitForm("Form1");
                    isAlreadyLogined=true;
                    return;
                }
            }
            this.panel1.Hide();
            // Failure is recognized either from "logonfailed" in the URL or from the failure
            // marker in the page body.
            if 
            (
                ((string)e.uRL).ToLower().IndexOf("logonfailed") != -1 
                || this.simpleWebBrowser1.FindString(LOGIN_PAGE_FAILD) 
            )
            {
                this.simpleWebBrowser1.Hide();
                MessageBox.Show(
                    Client.ResManager.GetString(Client.ResourceMessage.OLR_LogOn_Faild), 
                    Client.ResManager.DefaultMessageCaption, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error
               );
                // Closing makes any later queued BeginInvoke throw InvalidOperationException,
                // which DoFire catches.
                this.Close();
                return;
            }
            if (panel1.Visible)
            {
                panel1.Hide();
            }
            if(!this.simpleWebBrowser1.Visible)
            {
                this.simpleWebBrowser1.Show();
            }
        }
        private Object so_object = new Object();
        /// <summary>
        /// Waiting for the page is moved to the thread pool so the UI thread keeps pumping messages
        /// while the document loads.
        /// </summary>
        private void axWebBrowser_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
        {
            ThreadPool.QueueUserWorkItem(DoFire, e);
        }

        private void DoFire(object state)
        {
            // The lock makes the workers wait one at a time, so the UI updates are posted in the
            // order the waits finish.
            lock (so_object)
            {
                // The wait is bounded by the 1000 timeout argument, so the update is posted even
                // if the page never reports READYSTATE_COMPLETE.
                simpleWebBrowser1.WaitReadyState(SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE, 1000);
                try
                {
                    this.BeginInvoke(new __navComlited2Delegate(__navComlited2), state);
                }
                catch (InvalidOperationException)
                {
                    // The form was closed while waiting; there is nothing left to update.
                }
            }
        }
        private void axWebBrowser_ProgressChange(object sender, AxSHDocVw.DWebBrowserEvents2_ProgressChangeEvent e)
        {
        }

        private void OnlineReportForm_Closing(object sender, CancelEventArgs e)
        {
        }

        private void OnlineReportForm_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A NavigateError whose status code is 200 is ignored. Any other error shows a "report not
        /// found" message and closes the form.
        /// </summary>
        private void axWebBrowser_NavigateError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
        {
            if (e.statusCode is int && (int)e.statusCode == 200)
            {
                return;
            }
            MessageBox.Show(
                    Client.ResManager.GetString(Client.ResourceMessage.OLR_Report_Not_Found),
                    Client.ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
               );
            Close();
        }

        #endregion

        private void OnlineReportForm_Load(object sender, EventArgs e)
        {
            this.simpleWebBrowser1.Hide();
            this.panel1.Show();
            // BeginInvoke defers navigation until Load has returned and the hidden browser and
            // visible panel have been laid out.
            this.BeginInvoke(new ThreadStart(AutoStart));
        }

        private void OnlineReportForm_SizeChanged(object sender, EventArgs e)
        {
            this.Invoke(new ThreadStart(RepositionPanel));
        }

        /// <summary>
        /// Centers panel1 using the form's outer size, borders included. Example: with the form at
        /// 840×530 and the panel at 376×104, the location is (420−188, 265−52) = (232, 213).
        /// </summary>
        private void RepositionPanel()
        {
            int panelWidthH = panel1.Width / 2;
            int panelHeightH = panel1.Height / 2;
            int formWidthH = this.Width / 2;
            int formHeightH = this.Height / 2;

            panel1.Location = new Point(formWidthH - panelWidthH, formHeightH - panelHeightH);
        }
    }
}
