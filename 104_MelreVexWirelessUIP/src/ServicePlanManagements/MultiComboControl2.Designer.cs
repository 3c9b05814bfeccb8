namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	partial class MultiComboControl2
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

		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.MainPanel = new System.Windows.Forms.SplitContainer();
            this.tbBindingControl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnUncheckAll = new System.Windows.Forms.Button();
            this.btnCheckAll = new System.Windows.Forms.Button();
            this.TextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).BeginInit();
            this.MainPanel.Panel2.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBindingControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // MainPanel.Panel1
            // 
            this.MainPanel.Panel1.AutoScroll = true;
            this.MainPanel.Panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.MainPanel.Panel1.Cursor = System.Windows.Forms.Cursors.Default;
            // 
            // MainPanel.Panel2
            // 
            this.MainPanel.Panel2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.MainPanel.Panel2.Controls.Add(this.tbBindingControl);
            this.MainPanel.Panel2.Controls.Add(this.btnUncheckAll);
            this.MainPanel.Panel2.Controls.Add(this.btnCheckAll);
            this.MainPanel.Size = new System.Drawing.Size(425, 263);
            this.MainPanel.SplitterDistance = 234;
            this.MainPanel.SplitterWidth = 1;
            this.MainPanel.TabIndex = 6;
            // 
            // tbBindingControl
            // 
            this.tbBindingControl.Location = new System.Drawing.Point(307, 4);
            this.tbBindingControl.Name = "tbBindingControl";
            this.tbBindingControl.Size = new System.Drawing.Size(0, 21);
            this.tbBindingControl.TabIndex = 2;
            this.tbBindingControl.TextChanged += new System.EventHandler(this.tbBindingControl_TextChanged);
            // 
            // btnUncheckAll
            // 
            this.btnUncheckAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUncheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUncheckAll.Location = new System.Drawing.Point(119, 2);
            this.btnUncheckAll.Name = "btnUncheckAll";
            this.btnUncheckAll.Size = new System.Drawing.Size(96, 22);
            this.btnUncheckAll.TabIndex = 1;
            this.btnUncheckAll.Text = "Un select All";
            this.btnUncheckAll.UseVisualStyleBackColor = false;
            this.btnUncheckAll.Click += new System.EventHandler(this.btnUnselectAll_Click);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCheckAll.Location = new System.Drawing.Point(24, 2);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(89, 22);
            this.btnCheckAll.TabIndex = 0;
            this.btnCheckAll.Text = "Select All";
            this.btnCheckAll.UseVisualStyleBackColor = false;
            this.btnCheckAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // TextEditor
            // 
            this.TextEditor.Location = new System.Drawing.Point(0, 0);
            this.TextEditor.Name = "TextEditor";
            this.TextEditor.Size = new System.Drawing.Size(216, 21);
            this.TextEditor.TabIndex = 5;
            this.TextEditor.TextChanged += new System.EventHandler(this.TextEditor_TextChanged);
            // 
            // MultiComboControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.TextEditor);
            this.Name = "MultiComboControl2";
            this.Size = new System.Drawing.Size(425, 263);
            this.MainPanel.Panel2.ResumeLayout(false);
            this.MainPanel.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).EndInit();
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbBindingControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion

		public System.Windows.Forms.Button btnUncheckAll;
		public System.Windows.Forms.Button btnCheckAll;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBindingControl;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor TextEditor;
		public Infragistics.Win.UltraWinEditors.DropDownEditorButton btnDropDown;
		public System.Windows.Forms.SplitContainer MainPanel;
		public Infragistics.Win.UltraWinGrid.UltraGrid UltraGrid;
	}
}
