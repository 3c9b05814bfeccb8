/*
 * Hosts a Scheduler control docked to fill the window and drives it through the form's lifecycle.
 * The constructor stores the manager-mode flag, and the Load handler passes it to the control's
 * Init and copies the icon from ParentForm. On closing, the form asks the control through
 * CanCloseForm and cancels the close when it refuses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Localization;

namespace ValnoLia.Client.EmployeeScheduling
{
    /// <summary>
    /// Summary description for SchedulerForm.
    /// </summary>
    public class SchedulerForm : LocalizationFormBase
	{
        private System.ComponentModel.IContainer components;
        private Scheduler scheduler1;

        /// <summary>
        /// Kept from the constructor until Load, because Init is only called from the Load handler.
        /// </summary>
        private bool isManagerMode;
        #region Constructor
		public SchedulerForm(bool isManagerMode)
		{
			InitializeComponent();
            this.isManagerMode = isManagerMode;
        }
        #endregion

        #region SchedulerForm_Load
        private void SetIcon()
        {
            this.Icon = this.ParentForm.Icon;
        }

        private void SchedulerForm_Load(object sender, System.EventArgs e)
		{
            // InitializeComponent has already created scheduler1 in the constructor, so the
            // control exists before Init receives the mode flag here.
            scheduler1.Init(isManagerMode);
            SetIcon();
        }
        #endregion

        #region SchedulerForm_FormClosing
        private void SchedulerForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // CanCloseForm returning false sets Cancel to true, which keeps the form open;
            // returning true lets the close go ahead.
            e.Cancel = !scheduler1.CanCloseForm();
        }
        #endregion


        #region Dispose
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
			}
			base.Dispose( disposing );
		}
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.scheduler1 = new ValnoLia.Client.EmployeeScheduling.Scheduler();
            this.SuspendLayout();
            // 
            // scheduler1
            // 
            this.scheduler1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduler1.Location = new System.Drawing.Point(0, 0);
            this.scheduler1.Name = "scheduler1";
            this.scheduler1.Size = new System.Drawing.Size(903, 535);
            this.scheduler1.TabIndex = 0;
            // 
            // SchedulerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(903, 535);
            this.Controls.Add(this.scheduler1);
            this.Name = "SchedulerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Schedule Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SchedulerForm_FormClosing);
            this.Load += new System.EventHandler(this.SchedulerForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
