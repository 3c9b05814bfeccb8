/*
 * Hosts a ConfigurationBrowser above a bottom button bar, in a window that also shows legend
 * swatches for the inherited-value and default-value colours. On Load it subscribes to the browser
 * environment's StateChanged, enables the buttons and calls the environment's FirstLoad; on Shown
 * it selects the tab index given to the constructor. Apply and OK share btnApply_Click, which
 * hands ShowWaitDialog and CloseWaitDialog to the browser's Save as callbacks. After a successful
 * save, OK closes the form at once, or through _needClose once a wait dialog still open is closed.
 * The form also closes itself when the session manager reports a connection-type remote call
 * error, and it unsubscribes from that event in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MelreVex.Configuration.UIP.Common
{
	public class ConfigurationScreenForm : WirelessClient.WirelessBaseForm
	{
        private MelreVex.Wireless.Client.Common.Dialogs.WaitDialog waitDialog;
        private Panel panelButtons;
        private Panel panelBrowser;
        private ConfigurationBrowser configurationBrowser;
        private Infragistics.Win.Misc.UltraButton btnOK;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnApply;
        /// <summary>
        /// Tab index handed to configurationBrowser.SelectTabByNumber when the form is first shown;
        /// it defaults to 0.
        /// </summary>
        private int activeTabSelect;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set by OK when a save succeeds while the wait dialog is still open; CloseWaitDialog then
        /// closes the form after it closes the dialog.
        /// </summary>
        private bool _needClose = false;

        public ConfigurationScreenForm(int activeTabSelect = 0)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            if (DesignMode)
            {
                return;
            }

            this.activeTabSelect = activeTabSelect;
            Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            // Grows the designer size by 250 by 270; the 800 by 800 minimum set below still
            // applies if the result is smaller.
            Size = new Size(Width + 250, Height + 270);
            
            LegentItem legentItemInh = new LegentItem();
            legentItemInh.LegendColor = cfg.uip.common.ConfigurationDefaultColors.InheritedValue;
            legentItemInh.LegendText = GetLocalizedString("InheritedValue");

            LegentItem legentItemDef = new LegentItem();
            legentItemDef.LegendColor = cfg.uip.common.ConfigurationDefaultColors.DefaultValue;
            legentItemDef.LegendText = GetLocalizedString("DefaultValue");

            panelButtons.Controls.Add(legentItemInh);
            panelButtons.Controls.Add(legentItemDef);

            // The legend sits at the left of the button bar, at x 10 and x 120, clear of the
            // right-anchored buttons that start at x 383.
            legentItemInh.Location = new Point(10, 10);
            legentItemInh.Size = new Size(110, 20);

            legentItemDef.Location = new Point(120, 10);
            legentItemDef.Size = new Size(100, 20);
            this.MinimumSize = new System.Drawing.Size(800, 800);

            // Subscribes to a session-wide event. The handler is detached in Dispose, so the domain
            // releases this form once it is disposed.
            MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.RemoteCallError += new MelreVex.Wireless.Security.Client.ExceptionHandler(_sessionManager_RemoteCallError);
            Shown += new EventHandler(ConfigurationScreenForm_Shown);
        }

        /// <summary>
        /// Only the four connection-related exception types close the form; any other remote call
        /// error is left to other handlers.
        /// </summary>
        private void _sessionManager_RemoteCallError(object sender, MelreVex.Wireless.Security.Client.ExceptionEventArgs e)
        {
            if (e.Exception is MelreVex.Wireless.Client.Exceptions.ServerIsUnavailableException ||
                e.Exception is MelreVex.Wireless.Client.Exceptions.ServiceUnavailableException ||
                e.Exception is MelreVex.Wireless.Client.Exceptions.ServerTimeoutException ||
                e.Exception is MelreVex.Wireless.Client.Exceptions.ConnectionFailException)
            {
                this.Close();
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if (!DesignMode)
				{
					MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.RemoteCallError -= new MelreVex.Wireless.Security.Client.ExceptionHandler(_sessionManager_RemoteCallError);
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationScreenForm));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnApply = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.panelBrowser = new System.Windows.Forms.Panel();
            this.configurationBrowser = new ConfigurationBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panelBrowser.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnApply);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 334);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(647, 40);
            this.panelButtons.TabIndex = 0;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.btnApply.Appearance = appearance1;
            this.btnApply.Location = new System.Drawing.Point(559, 8);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(84, 24);
            this.btnApply.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.btnCancel.Appearance = appearance2;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(471, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 24);
            this.btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.btnOK.Appearance = appearance3;
            this.btnOK.Location = new System.Drawing.Point(383, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 24);
            this.btnOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // panelBrowser
            // 
            this.panelBrowser.Controls.Add(this.configurationBrowser);
            this.panelBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBrowser.Location = new System.Drawing.Point(0, 0);
            this.panelBrowser.Name = "panelBrowser";
            this.panelBrowser.Size = new System.Drawing.Size(647, 334);
            this.panelBrowser.TabIndex = 1;
            // 
            // configurationBrowser
            // 
            this.configurationBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configurationBrowser.Location = new System.Drawing.Point(0, 0);
            this.configurationBrowser.Name = "configurationBrowser";
            this.configurationBrowser.Size = new System.Drawing.Size(647, 334);
            this.configurationBrowser.TabIndex = 0;
            // 
            // ConfigurationScreenForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(647, 374);
            this.Controls.Add(this.panelBrowser);
            this.Controls.Add(this.panelButtons);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(655, 461);
            this.Name = "ConfigurationScreenForm";
            this.Text = "Configuration Screen";
            this.Load += new System.EventHandler(this.ConfigurationScreenForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelBrowser.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion

        private void ConfigurationScreenForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            btnApply.Enabled = btnOK.Enabled = true;
            // The handler is attached before FirstLoad, so state changes raised during the first
            // load already reach the buttons.
            configurationBrowser.Environment.StateChanged += new EventHandler(Environment_StateChanged);
            OnStateChanged();

            configurationBrowser.Environment.FirstLoad();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CheckButtonAccess()
        {
            btnApply.Enabled = btnOK.Enabled = true;
        }

        private delegate void CloseWaitDialogCallback();

        private void CloseWaitDialog()
        {
            // With no dialog open this does nothing, so it can be called repeatedly.
            if (waitDialog != null)
            {
                // When called off the dialog's thread, the method re-runs itself on this form's
                // thread through Invoke, so the close and the field reset happen there.
                if (waitDialog.InvokeRequired)
                {
                    this.Invoke(new CloseWaitDialogCallback(CloseWaitDialog));
                }
                else
                {
                    waitDialog.Close();
                    waitDialog = null;
                    // This completes an OK press whose save finished while the wait dialog was
                    // still open.
                    if (_needClose)
                    {
                        this.Close();
                    }
                }
            }
        }

        private void ShowWaitDialog(string message)
        {
            // Any dialog already open is closed first, so only one wait dialog is tracked at a
            // time.
            CloseWaitDialog();
            if (waitDialog == null)
            {
                waitDialog = new MelreVex.Wireless.Client.Common.Dialogs.WaitDialog(message, false);
                DoModal(waitDialog);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Save receives the dialog helpers as callbacks and returns whether it succeeded; on
            // failure the form stays open for both buttons.
            if (configurationBrowser.Save(new Action<string>(ShowWaitDialog), new Action(CloseWaitDialog)))
            {
                // Only OK closes the form; Apply leaves it open for further edits.
                if (sender == btnOK)
                {
                    // If the wait dialog is still open, closing is deferred to CloseWaitDialog
                    // through _needClose.
                    if (waitDialog != null)
                    {
                        _needClose = true;
                    }
                    else
                    {
                        this.Close();
                    }

                }
            }
        }

        private void OnStateChanged()
        {
            btnApply.Enabled = btnOK.Enabled = true;
        }

        private void Environment_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged();
        }

        private void ConfigurationScreenForm_Shown(object sender, EventArgs e)
        {
            configurationBrowser.SelectTabByNumber(activeTabSelect);
        }
    }
}
