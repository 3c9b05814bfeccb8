using System;
using System.Drawing;
using System.Windows.Forms;

namespace WirelessClient.Manage.Accounts
{
	/// <summary>
	/// Asks for the date and the reason of the cancellation of a plan option of an activation.
	/// The caller reads CancelDate and CancelReason when the dialog returns OK.
	/// </summary>
	public class ActivatoinPlanOptionCancelScreen : Form
	{
		private Label lblPlanOption;
		private Label lblPlanOptionName;
		private Label lblCancelDate;
		private DateTimePicker dtpCancelDate;
		private Label lblCancelReason;
		private TextBox txtCancelReason;
		private Button btnOK;
		private Button btnCancel;

		public ActivatoinPlanOptionCancelScreen()
		{
			InitializeComponent();
			dtpCancelDate.Value = DateTime.Today;
		}

		/// <summary>The name of the plan option being cancelled, shown to the user.</summary>
		public string PlanOptionName
		{
			get { return lblPlanOptionName.Text; }
			set { lblPlanOptionName.Text = value; }
		}

		/// <summary>The date the option is cancelled on.</summary>
		public DateTime CancelDate
		{
			get { return dtpCancelDate.Value.Date; }
		}

		/// <summary>Why the option is cancelled.</summary>
		public string CancelReason
		{
			get { return txtCancelReason.Text.Trim(); }
		}

		private void InitializeComponent()
		{
			this.lblPlanOption = new System.Windows.Forms.Label();
			this.lblPlanOptionName = new System.Windows.Forms.Label();
			this.lblCancelDate = new System.Windows.Forms.Label();
			this.dtpCancelDate = new System.Windows.Forms.DateTimePicker();
			this.lblCancelReason = new System.Windows.Forms.Label();
			this.txtCancelReason = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblPlanOption
			// 
			this.lblPlanOption.Location = new System.Drawing.Point(12, 15);
			this.lblPlanOption.Name = "lblPlanOption";
			this.lblPlanOption.Size = new System.Drawing.Size(100, 20);
			this.lblPlanOption.Text = "Plan Option:";
			// 
			// lblPlanOptionName
			// 
			this.lblPlanOptionName.Location = new System.Drawing.Point(118, 15);
			this.lblPlanOptionName.Name = "lblPlanOptionName";
			this.lblPlanOptionName.Size = new System.Drawing.Size(250, 20);
			// 
			// lblCancelDate
			// 
			this.lblCancelDate.Location = new System.Drawing.Point(12, 45);
			this.lblCancelDate.Name = "lblCancelDate";
			this.lblCancelDate.Size = new System.Drawing.Size(100, 20);
			this.lblCancelDate.Text = "Cancel Date:";
			// 
			// dtpCancelDate
			// 
			this.dtpCancelDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpCancelDate.Location = new System.Drawing.Point(118, 42);
			this.dtpCancelDate.Name = "dtpCancelDate";
			this.dtpCancelDate.Size = new System.Drawing.Size(120, 20);
			this.dtpCancelDate.TabIndex = 0;
			// 
			// lblCancelReason
			// 
			this.lblCancelReason.Location = new System.Drawing.Point(12, 75);
			this.lblCancelReason.Name = "lblCancelReason";
			this.lblCancelReason.Size = new System.Drawing.Size(100, 20);
			this.lblCancelReason.Text = "Reason:";
			// 
			// txtCancelReason
			// 
			this.txtCancelReason.Location = new System.Drawing.Point(118, 72);
			this.txtCancelReason.MaxLength = 255;
			this.txtCancelReason.Multiline = true;
			this.txtCancelReason.Name = "txtCancelReason";
			this.txtCancelReason.Size = new System.Drawing.Size(250, 60);
			this.txtCancelReason.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(212, 145);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(293, 145);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// ActivatoinPlanOptionCancelScreen
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(380, 180);
			this.Controls.Add(this.lblPlanOption);
			this.Controls.Add(this.lblPlanOptionName);
			this.Controls.Add(this.lblCancelDate);
			this.Controls.Add(this.dtpCancelDate);
			this.Controls.Add(this.lblCancelReason);
			this.Controls.Add(this.txtCancelReason);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ActivatoinPlanOptionCancelScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Cancel Plan Option";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
