/*
 * A form with one panel docked along its bottom edge, 48 pixels tall in a 592 by 382 client area.
 * Apart from designer setup and disposal it has no behaviour of its own.
 */
namespace MelreVex.Wireless.UIP
{
	public class WizardForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public WizardForm()
		{
      // 
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 334);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(592, 48);
			this.panel1.TabIndex = 0;
			// 
			// WizardForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 382);
			this.Controls.Add(this.panel1);
			this.Name = "WizardForm";
			this.Text = "WizardForm";
			this.ResumeLayout(false);

		}
	}
}
