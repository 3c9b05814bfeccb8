namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	partial class CarrierTreeBrowser
	{
		private System.Windows.Forms.Panel panelUpper;
		private System.Windows.Forms.Panel panelDowner;
		private Infragistics.Win.UltraWinTree.UltraTree mainTree;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelUpper = new System.Windows.Forms.Panel();
			this.panelDowner = new System.Windows.Forms.Panel();
			this.mainTree = new Infragistics.Win.UltraWinTree.UltraTree();
			((System.ComponentModel.ISupportInitialize)(this.mainTree)).BeginInit();
			this.SuspendLayout();
			this.panelUpper.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelUpper.Location = new System.Drawing.Point(0, 0);
			this.panelUpper.Name = "panelUpper";
			this.panelUpper.Size = new System.Drawing.Size(312, 32);
			this.panelUpper.TabIndex = 1;
			this.panelDowner.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelDowner.Location = new System.Drawing.Point(0, 352);
			this.panelDowner.Name = "panelDowner";
			this.panelDowner.Size = new System.Drawing.Size(312, 32);
			this.panelDowner.TabIndex = 2;
			this.mainTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTree.FullRowSelect = true;
			this.mainTree.HideSelection = false;
			this.mainTree.Location = new System.Drawing.Point(0, 32);
			this.mainTree.Name = "mainTree";
			this.mainTree.Size = new System.Drawing.Size(312, 320);
			this.mainTree.TabIndex = 3;
			this.mainTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.mainTree_AfterSelect);
			this.mainTree.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.mainTree_BeforeExpand);
			this.Controls.Add(this.mainTree);
			this.Controls.Add(this.panelDowner);
			this.Controls.Add(this.panelUpper);
			this.Name = "CarrierTreeBrowser";
			this.Size = new System.Drawing.Size(312, 384);
			this.Load += new System.EventHandler(this.CarrierTreeBrowser_Load);
			((System.ComponentModel.ISupportInitialize)(this.mainTree)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
