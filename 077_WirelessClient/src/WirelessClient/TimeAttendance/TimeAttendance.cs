/*
 * Shows a time-and-attendance web page inside an MDI child window. The constructor checks access,
 * then reads the page address, window title and script-error setting from the external service's
 * properties. The page itself is loaded when the form's Load event fires.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using wscommon;
using ExtendedWebBrowser2;

namespace WirelessClient.TimeAttendance
{
	/// <summary>
	/// Summary description for TimeAttendance.
	/// </summary>
	public class TimeAttendance : WirelessBaseForm
	{
        private System.Windows.Forms.Panel pnlControl;
        private ExtendedWebBrowser simpleWebBrowser1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.ComponentModel.IContainer components;
        private string sURL = string.Empty;

		public TimeAttendance(ApplicationClient applicationClient)
		{
            MdiParent = applicationClient;
            this.Signature = "M020A009";
            // When access is denied, the constructor returns before InitializeComponent, so no
            // controls are created and sURL stays empty.
            if (isAccessAllowed() != Accessible.SYSTEMALLOWSACCESS)
                return;
			
			InitializeComponent();
            sURL = applicationClient.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_TIMEANDATTENDANCE, "Url");
            // Doubled ampersands in the configured title are collapsed to one.
            Text = applicationClient.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_TIMEANDATTENDANCE, "Title").Replace("&&", "&");
            // Script errors are suppressed only when the property is exactly "Y".
            simpleWebBrowser1.ScriptErrorsSuppressed = "Y" == applicationClient.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_TIMEANDATTENDANCE, "scripterrorssuppressed");
            // A title of "unavailable", in any letter case, is replaced by a fixed title.
            if ("unavailable" == Text.ToLower())
            {
                Text = "Time&Attendance";
            }
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TimeAttendance));
            this.pnlControl = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.simpleWebBrowser1 = new ExtendedWebBrowser();
            this.pnlControl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControl
            // 
            this.pnlControl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(177)), ((System.Byte)(182)), ((System.Byte)(158)));
            this.pnlControl.Controls.Add(this.groupBox1);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlControl.Location = new System.Drawing.Point(5, 5);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(758, 48);
            this.pnlControl.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(758, 48);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // simpleWebBrowser1
            //
            this.simpleWebBrowser1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.simpleWebBrowser1.Dock = DockStyle.Fill;
            this.simpleWebBrowser1.Location = new System.Drawing.Point(5, 53);
            this.simpleWebBrowser1.Name = "simpleWebBrowser1";
            this.simpleWebBrowser1.Size = new System.Drawing.Size(686, 515);
            this.simpleWebBrowser1.TabIndex = 5;
            // 
            // TimeAttendance
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(768, 573);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.simpleWebBrowser1,this.pnlControl});
            this.DockPadding.All = 5;
            this.Name = "TimeAttendance";
            this.Load += new System.EventHandler(this.LongDistanceWindow_Load);
            this.pnlControl.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private void LongDistanceWindow_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Any exception from navigation is written to the application log instead of
                // reaching the user.
                simpleWebBrowser1.Navigate(sURL);
            }
            catch (System.Exception a)
            {
                ApplicationClient.WriteExceptionToLog(a);
            }
        }
    }
}
