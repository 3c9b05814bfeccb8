namespace ValnoLia.Client.JalneLor
{
	partial class WebBrowserScreen
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar mainBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGoBack1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoBack");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGoForward1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoForward");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRefresh1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolStopLoading1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("StopLoading");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLogout1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Logout");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGoBack2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoBack");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGoForward2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoForward");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRefresh2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolStopLoading2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("StopLoading");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLogout2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Logout");
			this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._WebBrowserScreen_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.tableLayoutPanelProgress = new System.Windows.Forms.TableLayoutPanel();
			this.labelProgressCaption = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
			this.tableLayoutPanelProgress.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbarsManager
			// 
			this.toolbarsManager.DesignerFlags = 1;
			this.toolbarsManager.DockWithinContainer = this;
			this.toolbarsManager.ShowFullMenusDelay = 500;
			mainBar.DockedColumn = 0;
			mainBar.DockedRow = 0;
			mainBar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			mainBar.Text = "MainBar";
			mainBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolGoBack1,
            buttonToolGoForward1,
            buttonToolRefresh1,
            buttonToolStopLoading1,
            buttonToolLogout1});
			this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            mainBar});
			buttonToolGoBack2.SharedProps.Caption = "Back";
			buttonToolGoForward2.SharedProps.Caption = "Forward";
			buttonToolRefresh2.SharedProps.Caption = "Refresh";
			buttonToolStopLoading2.SharedProps.Caption = "Stop";
			buttonToolLogout2.SharedProps.Caption = "Logout";
			this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolGoBack2,
            buttonToolGoForward2,
            buttonToolRefresh2,
            buttonToolStopLoading2,
            buttonToolLogout2});
			this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
			// 
			// _WebBrowserScreen_Toolbars_Dock_Area_Top
			// 
			this._WebBrowserScreen_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._WebBrowserScreen_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._WebBrowserScreen_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._WebBrowserScreen_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._WebBrowserScreen_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._WebBrowserScreen_Toolbars_Dock_Area_Top.Name = "_WebBrowserScreen_Toolbars_Dock_Area_Top";
			this._WebBrowserScreen_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(800, 24);
			this._WebBrowserScreen_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Location = new System.Drawing.Point(0, 24);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(800, 576);
			this.webBrowser.TabIndex = 0;
			this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
			// 
			// tableLayoutPanelProgress
			// 
			this.tableLayoutPanelProgress.ColumnCount = 1;
			this.tableLayoutPanelProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelProgress.Controls.Add(this.labelProgressCaption, 0, 0);
			this.tableLayoutPanelProgress.Location = new System.Drawing.Point(0, 24);
			this.tableLayoutPanelProgress.Name = "tableLayoutPanelProgress";
			this.tableLayoutPanelProgress.RowCount = 1;
			this.tableLayoutPanelProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelProgress.Size = new System.Drawing.Size(800, 576);
			this.tableLayoutPanelProgress.TabIndex = 1;
			this.tableLayoutPanelProgress.Visible = false;
			// 
			// labelProgressCaption
			// 
			this.labelProgressCaption.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelProgressCaption.AutoSize = true;
			this.labelProgressCaption.Name = "labelProgressCaption";
			this.labelProgressCaption.TabIndex = 0;
			this.labelProgressCaption.Text = "Logging out...";
			// 
			// WebBrowserScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.tableLayoutPanelProgress);
			this.Controls.Add(this.webBrowser);
			this.Controls.Add(this._WebBrowserScreen_Toolbars_Dock_Area_Top);
			this.Name = "WebBrowserScreen";
			this.Text = "JalneLor";
			this.Load += new System.EventHandler(this.WebBrowserScreen_Load);
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
			this.tableLayoutPanelProgress.ResumeLayout(false);
			this.tableLayoutPanelProgress.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WebBrowserScreen_Toolbars_Dock_Area_Top;
		private System.Windows.Forms.WebBrowser webBrowser;
		public System.Windows.Forms.TableLayoutPanel tableLayoutPanelProgress;
		public Infragistics.Win.Misc.UltraLabel labelProgressCaption;
	}
}
