using System.Drawing;
using System.Windows.Forms;

namespace WirelessClient.Manage.Accounts
{
	/// <summary>
	/// Covers the plan options tab of the activation screen while no service plan is selected;
	/// the options of a plan can only be chosen once the plan is known.
	/// </summary>
	public class ActivationScreenPlanOptionEmptyPage : UserControl
	{
		private Label lblMessage;

		public ActivationScreenPlanOptionEmptyPage()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMessage.Location = new System.Drawing.Point(0, 0);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(730, 290);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.Text = "Select a service plan to choose its options.";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ActivationScreenPlanOptionEmptyPage
			// 
			this.Controls.Add(this.lblMessage);
			this.Name = "ActivationScreenPlanOptionEmptyPage";
			this.Size = new System.Drawing.Size(730, 290);
			this.ResumeLayout(false);
		}
	}
}
