/*
 * A user control showing a bordered label beside a "..." button. The button opens
 * MultiSelectionWindow, a borderless form with a checkbox list of two fixed location names, and
 * that window's Close button writes both names into the control's own label.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorneMex.MultiItemSelector
{
	public class MultiItemSelector : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblArea;
		private System.Windows.Forms.Button btn;
		private System.Windows.Forms.Panel pnlBTN;
		private System.ComponentModel.Container components = null;
		string []stores = new String[]
			{
				"Alpha Location",
				"Beta Location"
			};


	

		public MultiItemSelector()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lblArea = new System.Windows.Forms.Label();
			this.btn = new System.Windows.Forms.Button();
			this.pnlBTN = new System.Windows.Forms.Panel();
			this.pnlBTN.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblArea
			// 
			this.lblArea.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblArea.Name = "lblArea";
			this.lblArea.Size = new System.Drawing.Size(228, 32);
			this.lblArea.TabIndex = 0;
			// 
			// btn
			// 
			this.btn.Location = new System.Drawing.Point(0, 4);
			this.btn.Name = "btn";
			this.btn.Size = new System.Drawing.Size(32, 24);
			this.btn.TabIndex = 1;
			this.btn.Text = "...";
			this.btn.Click += new System.EventHandler(this.btn_Click);
			// 
			// pnlBTN
			// 
			this.pnlBTN.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.btn});
			this.pnlBTN.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlBTN.Location = new System.Drawing.Point(192, 0);
			this.pnlBTN.Name = "pnlBTN";
			this.pnlBTN.Size = new System.Drawing.Size(36, 32);
			this.pnlBTN.TabIndex = 2;
			// 
			// MultiItemSelector
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnlBTN,
																		  this.lblArea});
			this.Name = "MultiItemSelector";
			this.Size = new System.Drawing.Size(228, 32);
			this.pnlBTN.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		private void btn_Click(object sender, System.EventArgs e)
		{
			using (MultiSelectionWindow  msw = new MultiSelectionWindow(this.lblArea))
			{
				msw.StartPosition = FormStartPosition.Manual;
				// Manual start position makes Location take effect; (0, btn.Height) converted to
				// screen coordinates is the button's lower-left corner, so the window opens just
				// below it. The using block disposes the window once the modal dialog returns.
				msw.Location = btn.PointToScreen(new Point(0, btn.Height));
				msw.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
			}
		}
	}

	public class MultiSelectionWindow: System.Windows.Forms.Form
	{

		private System.Windows.Forms.Label lblArea;
		private System.Windows.Forms.Button btn;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.LinkLabel lblSelectAll;
		private System.Windows.Forms.LinkLabel lblClearAll;

		private System.ComponentModel.Container components = null;
		string []stores = new String[]
			{
				"Alpha Location",
				"Beta Location"
			};

		public MultiSelectionWindow(System.Windows.Forms.Label lblArea)
		{
			InitializeComponent();
			// Holds the selector's own Label, so text written here appears in the control once the
			// window closes.
			this.lblArea = lblArea;
		}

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

		private void InitializeComponent()
		{
			this.btn = new System.Windows.Forms.Button();
			this.listView = new System.Windows.Forms.ListView();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
																													  "Alpha Location"}, -1, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
																													  "Beta Location"}, -1, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
			this.lblSelectAll = new System.Windows.Forms.LinkLabel();
			this.lblClearAll = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// btn
			// 
			this.btn.Location = new System.Drawing.Point(16, 192);
			this.btn.Name = "btn";
			this.btn.Size = new System.Drawing.Size(168, 24);
			this.btn.TabIndex = 0;
			this.btn.Text = "Close";
			this.btn.Click += new System.EventHandler(this.btn_Click);
			// 
			// listView
			// 
			this.listView.CheckBoxes = true;
			listViewItem1.StateImageIndex = 0;
			listViewItem2.StateImageIndex = 0;
			this.listView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																					 listViewItem1,
																					 listViewItem2});
			this.listView.Location = new System.Drawing.Point(16, 40);
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(168, 136);
			this.listView.TabIndex = 1;
			this.listView.View = System.Windows.Forms.View.List;
			// 
			// lblSelectAll
			// 
			this.lblSelectAll.Location = new System.Drawing.Point(16, 16);
			this.lblSelectAll.Name = "lblSelectAll";
			this.lblSelectAll.Size = new System.Drawing.Size(56, 16);
			this.lblSelectAll.TabIndex = 2;
			this.lblSelectAll.TabStop = true;
			this.lblSelectAll.Text = "Select All";
			// 
			// lblClearAll
			// 
			this.lblClearAll.Location = new System.Drawing.Point(136, 16);
			this.lblClearAll.Name = "lblClearAll";
			this.lblClearAll.Size = new System.Drawing.Size(48, 16);
			this.lblClearAll.TabIndex = 3;
			this.lblClearAll.TabStop = true;
			this.lblClearAll.Text = "Clear All";
			// 
			// MultiSelectionWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(200, 224);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblClearAll,
																		  this.lblSelectAll,
																		  this.listView,
																		  this.btn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MultiSelectionWindow";
			this.Text = "MultiSelectionWindow";
			this.ResumeLayout(false);

		}

		private void btn_Click(object sender, System.EventArgs e)
		{
			this.lblArea.Text = "Alpha Location, Beta Location";
			this.Close();	
		}
	}

}
