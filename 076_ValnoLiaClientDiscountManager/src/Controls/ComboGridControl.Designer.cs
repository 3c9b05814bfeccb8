namespace ValnoLia.Client.DiscountManager.Controls
{
	partial class ComboGridControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextBox;
		private System.Windows.Forms.Label lblCaption;
		public System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Button btnUnSelectAll;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Timer timer2;
		private Infragistics.Win.ToolTip ultraToolTipManager1;
		private System.Windows.Forms.ListView listView1;


		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComboGridControl));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButtonAll = new Infragistics.Win.UltraWinEditors.EditorButton("All");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButtonNone = new Infragistics.Win.UltraWinEditors.EditorButton("None");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton("SelectButton");
			this.panel1 = new System.Windows.Forms.Panel();
			this.listView1 = new System.Windows.Forms.ListView();
			this.panel2 = new System.Windows.Forms.Panel();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.btnUnSelectAll = new System.Windows.Forms.Button();
			this.ultraTextBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblCaption = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.listView1);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Location = new System.Drawing.Point(67, 44);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 220);
			this.panel1.TabIndex = 29;
			this.panel1.Visible = false;
			// 
			// listView1
			// 
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView1.CheckBoxes = true;
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(198, 192);
			this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView1.TabIndex = 30;
			this.listView1.TabStop = false;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listView1_ItemCheck);
			this.listView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseMove);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.toolBar1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 192);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(198, 26);
			this.panel2.TabIndex = 29;
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.AutoSize = false;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton1,
            this.toolBarButton2});
			this.toolBar1.ButtonSize = new System.Drawing.Size(107, 22);
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(198, 28);
			this.toolBar1.TabIndex = 0;
			this.toolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.ImageIndex = 3;
			this.toolBarButton1.Name = "toolBarButton1";
			this.toolBarButton1.Tag = "Select";
			this.toolBarButton1.Text = "    Select All";
			this.toolBarButton1.ToolTipText = "Select All";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.ImageIndex = 4;
			this.toolBarButton2.Name = "toolBarButton2";
			this.toolBarButton2.Tag = "UnSelect";
			this.toolBarButton2.Text = "  Un Select All";
			this.toolBarButton2.ToolTipText = "Un Select All";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectAll.Image")));
			this.btnSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectAll.Location = new System.Drawing.Point(44, 324);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(112, 36);
			this.btnSelectAll.TabIndex = 29;
			this.btnSelectAll.TabStop = false;
			this.btnSelectAll.Text = "Select All";
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// btnUnSelectAll
			// 
			this.btnUnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnUnSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("btnUnSelectAll.Image")));
			this.btnUnSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUnSelectAll.Location = new System.Drawing.Point(92, 416);
			this.btnUnSelectAll.Name = "btnUnSelectAll";
			this.btnUnSelectAll.Size = new System.Drawing.Size(104, 36);
			this.btnUnSelectAll.TabIndex = 29;
			this.btnUnSelectAll.TabStop = false;
			this.btnUnSelectAll.Text = "UnSelect All";
			this.btnUnSelectAll.Click += new System.EventHandler(this.btnUnSelectAll_Click);
			// 
			// ultraTextBox
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			this.ultraTextBox.Appearance = appearance1;
			appearance2.Image = resources.GetObject("appearance2.Image");
			editorButtonAll.Appearance = appearance2;
			editorButtonAll.Key = "All";
			editorButtonAll.Text = "";
			editorButtonAll.Visible = false;
			appearance3.Image = resources.GetObject("appearance3.Image");
			editorButtonNone.Appearance = appearance3;
			editorButtonNone.Key = "None";
			editorButtonNone.Text = "";
			editorButtonNone.Visible = false;
			dropDownEditorButton1.Control = this.panel1;
			dropDownEditorButton1.Key = "SelectButton";
			dropDownEditorButton1.Text = "";
			this.ultraTextBox.ButtonsRight.Add(editorButtonAll);
			this.ultraTextBox.ButtonsRight.Add(editorButtonNone);
			this.ultraTextBox.ButtonsRight.Add(dropDownEditorButton1);
			this.ultraTextBox.Location = new System.Drawing.Point(67, 0);
			this.ultraTextBox.Name = "ultraTextBox";
			this.ultraTextBox.ReadOnly = true;
			this.ultraTextBox.Size = new System.Drawing.Size(200, 21);
			this.ultraTextBox.TabIndex = 0;
			this.ultraTextBox.BeforeEditorButtonDropDown += new Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventHandler(this.ultraTextBox_BeforeEditorButtonDropDown);
			this.ultraTextBox.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextBox_EditorButtonClick);
			// 
			// lblCaption
			// 
			this.lblCaption.Location = new System.Drawing.Point(0, 4);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(64, 14);
			this.lblCaption.TabIndex = 26;
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// timer2
			// 
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// ComboGridControl
			// 
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.ultraTextBox);
			this.Controls.Add(this.lblCaption);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.btnUnSelectAll);
			this.Name = "ComboGridControl";
			this.Size = new System.Drawing.Size(269, 552);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
