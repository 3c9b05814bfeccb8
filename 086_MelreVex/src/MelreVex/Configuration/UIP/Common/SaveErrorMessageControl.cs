using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelreVex.Configuration.UIP.Common
{
	/// <summary>
	/// A strip shown under a configuration page that cannot be saved, with the page's reason.
	/// </summary>
	public class SaveErrorMessageControl : System.Windows.Forms.UserControl
	{
		private Label lblStatus;
		private System.ComponentModel.Container components = null;

		public SaveErrorMessageControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The message shown, as the page's CanBeSave status gives it.
		/// </summary>
		public string StatusText
		{
			get { return lblStatus.Text; }
			set { lblStatus.Text = value; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStatus.ForeColor = System.Drawing.Color.Red;
			this.lblStatus.Location = new System.Drawing.Point(0, 0);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblStatus.Size = new System.Drawing.Size(400, 32);
			this.lblStatus.TabIndex = 0;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SaveErrorMessageControl
			// 
			this.Controls.Add(this.lblStatus);
			this.Name = "SaveErrorMessageControl";
			this.Size = new System.Drawing.Size(400, 32);
			this.ResumeLayout(false);
		}
	}
}
