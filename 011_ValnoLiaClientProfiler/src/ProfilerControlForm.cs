/*
 * Gives a modal dialog for viewing and changing the native profiler's switches. It reads and
 * writes them only through ProfilerControl's static properties and keeps no profiler state of its
 * own. On Load it copies the call logging flag into the call stack checkbox and labels the toggle
 * button from the current active state. Ticking the checkbox writes straight back, and the toggle
 * button inverts the active state and then closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Client.Profiler
{
	public class ProfilerControlForm : System.Windows.Forms.Form
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private GroupBox grpProfilerSettings;
        private Button btnToggleProfile;
        private CheckBox chkCallStack;
        private GroupBox grpStackInfo;
        private CheckBox chkReturn;
        private CheckBox chkParams;
        private CheckBox chkExceptionTrace;
        private CheckBox chkRemoting;
        private CheckBox chkIncludeTime;
        private Button btnClose;

		/// <summary>
		/// Initializes a new instance of the <see cref="ProfilerControlForm"/> class.
		/// </summary>
		public ProfilerControlForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Handles the Load event of the ProfilerControlForm control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ProfilerControlForm_Load(object sender, System.EventArgs e)
		{
			// When the native flag is true, this assignment raises CheckedChanged, which writes
			// the same value back through the handler below; when false, no event fires because
			// the box starts unchecked.
			chkCallStack.Checked = ProfilerControl.CallLoggingActive;

            // This replaces the designer's "Begin profiling" caption, so the button shows the
            // state as it was when the dialog opened.
            if (ProfilerControl.ProfilerActive)
            {
                btnToggleProfile.Text = "Stop Profiler";
            }
            else
            {
                btnToggleProfile.Text = "Start Profiler";
            }
		}

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

		/// <summary>
		/// Handles the CheckedChanged event of the chkCallStack control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void chkCallStack_CheckedChanged(object sender, System.EventArgs e)
		{
			ProfilerControl.CallLoggingActive = chkCallStack.Checked;
		}

        /// <summary>
        /// Handles the Click event of the btnToggleProfile control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnToggleProfile_Click(object sender, System.EventArgs e)
        {
            // The current state is read from the native side rather than from the button caption,
            // so the toggle inverts whatever is actually set. Closing right after means the
            // caption never shows a stale state.
            ProfilerControl.ProfilerActive = !ProfilerControl.ProfilerActive;
            this.Close();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// On the finalizer path (disposing false), other managed objects may already be gone,
			// so only the base class cleans up.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfilerControlForm));
            this.grpProfilerSettings = new System.Windows.Forms.GroupBox();
            this.chkIncludeTime = new System.Windows.Forms.CheckBox();
            this.chkRemoting = new System.Windows.Forms.CheckBox();
            this.chkExceptionTrace = new System.Windows.Forms.CheckBox();
            this.grpStackInfo = new System.Windows.Forms.GroupBox();
            this.chkReturn = new System.Windows.Forms.CheckBox();
            this.chkParams = new System.Windows.Forms.CheckBox();
            this.chkCallStack = new System.Windows.Forms.CheckBox();
            this.btnToggleProfile = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpProfilerSettings.SuspendLayout();
            this.grpStackInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpProfilerSettings
            // 
            this.grpProfilerSettings.Controls.Add(this.chkIncludeTime);
            this.grpProfilerSettings.Controls.Add(this.chkRemoting);
            this.grpProfilerSettings.Controls.Add(this.chkExceptionTrace);
            this.grpProfilerSettings.Controls.Add(this.grpStackInfo);
            this.grpProfilerSettings.Controls.Add(this.chkCallStack);
            this.grpProfilerSettings.Location = new System.Drawing.Point(13, 13);
            this.grpProfilerSettings.Name = "grpProfilerSettings";
            this.grpProfilerSettings.Size = new System.Drawing.Size(216, 220);
            this.grpProfilerSettings.TabIndex = 0;
            this.grpProfilerSettings.TabStop = false;
            this.grpProfilerSettings.Text = "Profiler Settings";
            // 
            // chkIncludeTime
            // 
            this.chkIncludeTime.AutoSize = true;
            this.chkIncludeTime.Location = new System.Drawing.Point(44, 184);
            this.chkIncludeTime.Name = "chkIncludeTime";
            this.chkIncludeTime.Size = new System.Drawing.Size(112, 17);
            this.chkIncludeTime.TabIndex = 4;
            this.chkIncludeTime.Text = "Include TimeSpan";
            this.chkIncludeTime.UseVisualStyleBackColor = true;
            // 
            // chkRemoting
            // 
            this.chkRemoting.AutoSize = true;
            this.chkRemoting.Location = new System.Drawing.Point(44, 160);
            this.chkRemoting.Name = "chkRemoting";
            this.chkRemoting.Size = new System.Drawing.Size(103, 17);
            this.chkRemoting.TabIndex = 3;
            this.chkRemoting.Text = "Network Activity";
            this.chkRemoting.UseVisualStyleBackColor = true;
            // 
            // chkExceptionTrace
            // 
            this.chkExceptionTrace.AutoSize = true;
            this.chkExceptionTrace.Location = new System.Drawing.Point(44, 136);
            this.chkExceptionTrace.Name = "chkExceptionTrace";
            this.chkExceptionTrace.Size = new System.Drawing.Size(104, 17);
            this.chkExceptionTrace.TabIndex = 2;
            this.chkExceptionTrace.Text = "Exception Trace";
            this.chkExceptionTrace.UseVisualStyleBackColor = true;
            // 
            // grpStackInfo
            // 
            this.grpStackInfo.Controls.Add(this.chkReturn);
            this.grpStackInfo.Controls.Add(this.chkParams);
            this.grpStackInfo.Location = new System.Drawing.Point(54, 52);
            this.grpStackInfo.Name = "grpStackInfo";
            this.grpStackInfo.Size = new System.Drawing.Size(138, 69);
            this.grpStackInfo.TabIndex = 1;
            this.grpStackInfo.TabStop = false;
            this.grpStackInfo.Text = "Call Stack information";
            // 
            // chkReturn
            // 
            this.chkReturn.AutoSize = true;
            this.chkReturn.Location = new System.Drawing.Point(25, 46);
            this.chkReturn.Name = "chkReturn";
            this.chkReturn.Size = new System.Drawing.Size(88, 17);
            this.chkReturn.TabIndex = 1;
            this.chkReturn.Text = "Return Value";
            this.chkReturn.UseVisualStyleBackColor = true;
            // 
            // chkParams
            // 
            this.chkParams.AutoSize = true;
            this.chkParams.Location = new System.Drawing.Point(25, 22);
            this.chkParams.Name = "chkParams";
            this.chkParams.Size = new System.Drawing.Size(79, 17);
            this.chkParams.TabIndex = 0;
            this.chkParams.Text = "Parameters";
            this.chkParams.UseVisualStyleBackColor = true;
            // 
            // chkCallStack
            // 
            this.chkCallStack.AutoSize = true;
            this.chkCallStack.Location = new System.Drawing.Point(44, 28);
            this.chkCallStack.Name = "chkCallStack";
            this.chkCallStack.Size = new System.Drawing.Size(105, 17);
            this.chkCallStack.TabIndex = 0;
            this.chkCallStack.Text = "Call Stack Trace";
            this.chkCallStack.UseVisualStyleBackColor = true;
            this.chkCallStack.CheckedChanged += new System.EventHandler(this.chkCallStack_CheckedChanged);
            // 
            // btnToggleProfile
            // 
            this.btnToggleProfile.Location = new System.Drawing.Point(13, 239);
            this.btnToggleProfile.Name = "btnToggleProfile";
            this.btnToggleProfile.Size = new System.Drawing.Size(98, 23);
            this.btnToggleProfile.TabIndex = 1;
            this.btnToggleProfile.Text = "Begin profiling";
            this.btnToggleProfile.UseVisualStyleBackColor = true;
            this.btnToggleProfile.Click += new System.EventHandler(this.btnToggleProfile_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(154, 239);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ProfilerControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 271);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnToggleProfile);
            this.Controls.Add(this.grpProfilerSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProfilerControlForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Profiler Control";
            this.Load += new System.EventHandler(this.ProfilerControlForm_Load);
            this.grpProfilerSettings.ResumeLayout(false);
            this.grpProfilerSettings.PerformLayout();
            this.grpStackInfo.ResumeLayout(false);
            this.grpStackInfo.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
