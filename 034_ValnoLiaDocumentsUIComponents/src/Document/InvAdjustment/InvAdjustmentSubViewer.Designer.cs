namespace ValnoLia.Documents.UI.Components.Document.InvAdjustment
{

	using ValnoLia.Documents.UI.Components.Document.Control;
	using ValnoLia.Documents.UI.Components.Document.Control.Grid;

	/// <summary>
	/// Summary description for InvAdjustmentSubViewer.
	/// </summary>
	partial class InvAdjustmentSubViewer
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			this.detailsGridControl = new ValnoLia.Documents.UI.Components.Document.Control.Grid.DetailsGridControl();
			this.totalLabelControl = new ValnoLia.Documents.UI.Components.Document.Control.TotalLabelControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.docNumStaticControl = new ValnoLia.Documents.UI.Controls.DocNumStaticControl();
			this.controlRefNum = new ValnoLia.Documents.UI.Controls.EditorControl();
			this.labelRefNo = new Infragistics.Win.Misc.UltraLabel();
			this.editorControlTitle = new ValnoLia.Documents.UI.Controls.EditorControl();
			this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
			this.editorControlNote = new ValnoLia.Documents.UI.Controls.EditorControl();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.dictionaryComboControLocation = new ValnoLia.Documents.UI.Controls.DictionaryComboControlEx();
			this.labelLocation = new Infragistics.Win.Misc.UltraLabel();
			this.editorControlStartDate = new ValnoLia.Documents.UI.Controls.DateTimeControl();
			this.labeStartDate = new Infragistics.Win.Misc.UltraLabel();
			this.editorControlDocNum = new ValnoLia.Documents.UI.Controls.DocNumberEditor();
			this.sectionLabelControl = new ValnoLia.Documents.UI.Components.Document.Control.SectionLabelControl();
			this.mainToolbarControl = new ValnoLia.Documents.UI.Components.Document.Control.MainToolbarControl();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// detailsGridControl
			// 
			this.detailsGridControl.BindingMember = "Details";
			this.detailsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.detailsGridControl.GridClassName = "ValnoLia.Documents.UI.Components.Document.Control.Grid.InvAdjAddGrid,ValnoLia.Docu" +
    "ments.UI";
			this.detailsGridControl.Location = new System.Drawing.Point(0, 161);
			this.detailsGridControl.Name = "detailsGridControl";
			this.detailsGridControl.Size = new System.Drawing.Size(950, 316);
			this.detailsGridControl.TabIndex = 2;
			this.detailsGridControl.Value = null;
			// 
			// totalLabelControl
			// 
			this.totalLabelControl.AddionalAmountDataMember = "TermDiscount";
			this.totalLabelControl.AdditionalAmount = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.totalLabelControl.AdditionalAmountCaption = "Bill Due Amount";
			this.totalLabelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.totalLabelControl.Location = new System.Drawing.Point(0, 477);
			this.totalLabelControl.Name = "totalLabelControl";
			this.totalLabelControl.SalesTax = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.totalLabelControl.ShippingCost = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.totalLabelControl.ShowSalesTax = false;
			this.totalLabelControl.ShowTopLine = false;
			this.totalLabelControl.Size = new System.Drawing.Size(950, 63);
			this.totalLabelControl.SubTotal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.totalLabelControl.TabIndex = 3;
			this.totalLabelControl.TabStop = false;
			this.totalLabelControl.TotalAmount = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.totalLabelControl.TotalRestockingFee = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.totalLabelControl.Value = null;
			this.totalLabelControl.Visible = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.docNumStaticControl);
			this.panel1.Controls.Add(this.controlRefNum);
			this.panel1.Controls.Add(this.labelRefNo);
			this.panel1.Controls.Add(this.editorControlTitle);
			this.panel1.Controls.Add(this.labelTitle);
			this.panel1.Controls.Add(this.editorControlNote);
			this.panel1.Controls.Add(this.ultraLabel2);
			this.panel1.Controls.Add(this.dictionaryComboControLocation);
			this.panel1.Controls.Add(this.labelLocation);
			this.panel1.Controls.Add(this.editorControlStartDate);
			this.panel1.Controls.Add(this.labeStartDate);
			this.panel1.Controls.Add(this.editorControlDocNum);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 60);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(950, 101);
			this.panel1.TabIndex = 0;
			this.panel1.TabStop = true;
			// 
			// docNumStaticControl
			// 
			this.docNumStaticControl.BindingMember = "DocumentTypeID";
			this.docNumStaticControl.Location = new System.Drawing.Point(7, 8);
			this.docNumStaticControl.Name = "docNumStaticControl";
			this.docNumStaticControl.Size = new System.Drawing.Size(87, 21);
			this.docNumStaticControl.TabIndex = 0;
			this.docNumStaticControl.Value = null;
			// 
			// controlRefNum
			// 
			this.controlRefNum.BindingMember = "ReferenceNumber";
			this.controlRefNum.Location = new System.Drawing.Point(100, 65);
			this.controlRefNum.Name = "controlRefNum";
			this.controlRefNum.Size = new System.Drawing.Size(105, 21);
			this.controlRefNum.TabIndex = 4;
			this.controlRefNum.Value = null;
			// 
			// labelRefNo
			// 
			appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
			this.labelRefNo.Appearance = appearance2;
			this.labelRefNo.Location = new System.Drawing.Point(0, 68);
			this.labelRefNo.Name = "labelRefNo";
			this.labelRefNo.Size = new System.Drawing.Size(94, 14);
			this.labelRefNo.TabIndex = 3;
			this.labelRefNo.Text = "&Reference#";
			// 
			// editorControlTitle
			// 
			this.editorControlTitle.BindingMember = "Title";
			this.editorControlTitle.Location = new System.Drawing.Point(289, 36);
			this.editorControlTitle.Name = "editorControlTitle";
			this.editorControlTitle.RightAligned = false;
			this.editorControlTitle.Size = new System.Drawing.Size(202, 21);
			this.editorControlTitle.TabIndex = 8;
			this.editorControlTitle.Value = null;
			// 
			// labelTitle
			// 
			appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
			this.labelTitle.Appearance = appearance1;
			this.labelTitle.Location = new System.Drawing.Point(211, 38);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(72, 14);
			this.labelTitle.TabIndex = 7;
			this.labelTitle.Text = "&Title";
			// 
			// editorControlNote
			// 
			this.editorControlNote.BindingMember = "Note";
			this.editorControlNote.Location = new System.Drawing.Point(289, 63);
			this.editorControlNote.Name = "editorControlNote";
			this.editorControlNote.RightAligned = false;
			this.editorControlNote.Size = new System.Drawing.Size(626, 21);
			this.editorControlNote.TabIndex = 10;
			this.editorControlNote.Value = null;
			// 
			// ultraLabel2
			// 
			appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel2.Appearance = appearance3;
			this.ultraLabel2.Location = new System.Drawing.Point(211, 67);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(72, 14);
			this.ultraLabel2.TabIndex = 9;
			this.ultraLabel2.Text = "&Notes";
			// 
			// dictionaryComboControLocation
			// 
			this.dictionaryComboControLocation.BindingMember = "SenderID";
			this.dictionaryComboControLocation.DataSource = null;
			this.dictionaryComboControLocation.DictionaryName = "Stores";
			this.dictionaryComboControLocation.DisplayMember = "Name";
			this.dictionaryComboControLocation.DropDownListWidth = 157;
			this.dictionaryComboControLocation.EmptyCaption = null;
			this.dictionaryComboControLocation.Location = new System.Drawing.Point(290, 8);
			this.dictionaryComboControLocation.Name = "dictionaryComboControLocation";
			this.dictionaryComboControLocation.SelectedIndex = -1;
			this.dictionaryComboControLocation.Size = new System.Drawing.Size(201, 21);
			this.dictionaryComboControLocation.TabIndex = 6;
			this.dictionaryComboControLocation.TabStop = false;
			this.dictionaryComboControLocation.Value = null;
			this.dictionaryComboControLocation.ValueMember = "LastVersionID";
			this.dictionaryComboControLocation.ValuePropertyMemberName = "SenderName";
			this.dictionaryComboControLocation.Load += new System.EventHandler(this.dictionaryComboControLocation_Load_1);
			// 
			// labelLocation
			// 
			appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
			this.labelLocation.Appearance = appearance4;
			this.labelLocation.Location = new System.Drawing.Point(211, 12);
			this.labelLocation.Name = "labelLocation";
			this.labelLocation.Size = new System.Drawing.Size(72, 14);
			this.labelLocation.TabIndex = 5;
			this.labelLocation.Text = "&Store";
			// 
			// editorControlStartDate
			// 
			this.editorControlStartDate.BindingMember = "CreatingDate";
			this.editorControlStartDate.Location = new System.Drawing.Point(100, 35);
			this.editorControlStartDate.Name = "editorControlStartDate";
			this.editorControlStartDate.Size = new System.Drawing.Size(105, 21);
			this.editorControlStartDate.TabIndex = 2;
			this.editorControlStartDate.TabStop = false;
			this.editorControlStartDate.Value = null;
			// 
			// labeStartDate
			// 
			appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
			this.labeStartDate.Appearance = appearance5;
			this.labeStartDate.Location = new System.Drawing.Point(7, 39);
			this.labeStartDate.Name = "labeStartDate";
			this.labeStartDate.Size = new System.Drawing.Size(87, 14);
			this.labeStartDate.TabIndex = 2;
			this.labeStartDate.Text = "&Date";
			// 
			// editorControlDocNum
			// 
			this.editorControlDocNum.BindingMember = "DocumentNumber";
			this.editorControlDocNum.Location = new System.Drawing.Point(100, 8);
			this.editorControlDocNum.Name = "editorControlDocNum";
			this.editorControlDocNum.Size = new System.Drawing.Size(105, 21);
			this.editorControlDocNum.TabIndex = 1;
			this.editorControlDocNum.Value = null;
			// 
			// sectionLabelControl
			// 
			this.sectionLabelControl.CreatedTS = new System.DateTime(2006, 11, 3, 0, 0, 0, 0);
			this.sectionLabelControl.CreatedUser = -1;
			this.sectionLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.sectionLabelControl.DocumentStatus = ValnoLia.Documents.DocumentStatuses.Dirty;
			this.sectionLabelControl.Location = new System.Drawing.Point(0, 30);
			this.sectionLabelControl.Name = "sectionLabelControl";
			this.sectionLabelControl.Size = new System.Drawing.Size(950, 30);
			this.sectionLabelControl.TabIndex = 12;
			this.sectionLabelControl.TabStop = false;
			this.sectionLabelControl.Value = null;
			// 
			// mainToolbarControl
			// 
			this.mainToolbarControl.AllowChangeStatus = true;
			this.mainToolbarControl.BackTotalQuantity = 0;
			this.mainToolbarControl.Dirty = true;
			this.mainToolbarControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.mainToolbarControl.DocumentStatusID = ValnoLia.Documents.DocumentStatuses.Dirty;
			this.mainToolbarControl.Location = new System.Drawing.Point(0, 0);
			this.mainToolbarControl.Name = "mainToolbarControl";
			this.mainToolbarControl.Saveable = true;
			this.mainToolbarControl.SaveableDraft = true;
			this.mainToolbarControl.Size = new System.Drawing.Size(950, 30);
			this.mainToolbarControl.TabIndex = 11;
			this.mainToolbarControl.TabStop = false;
			this.mainToolbarControl.Value = null;
			this.mainToolbarControl.Voidable = true;
			// 
			// InvAdjustmentSubViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.detailsGridControl);
			this.Controls.Add(this.totalLabelControl);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.sectionLabelControl);
			this.Controls.Add(this.mainToolbarControl);
			this.Name = "InvAdjustmentSubViewer";
			this.Size = new System.Drawing.Size(950, 540);
			this.MinimumSize = new System.Drawing.Size(950, 540);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private DetailsGridControl detailsGridControl;
		private TotalLabelControl totalLabelControl;
		private System.Windows.Forms.Panel panel1;
		private ValnoLia.Documents.UI.Controls.EditorControl editorControlNote;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private ValnoLia.Documents.UI.Controls.DictionaryComboControlEx dictionaryComboControLocation;
		private Infragistics.Win.Misc.UltraLabel labelLocation;
		private ValnoLia.Documents.UI.Controls.DateTimeControl editorControlStartDate;
		private Infragistics.Win.Misc.UltraLabel labeStartDate;
		private ValnoLia.Documents.UI.Controls.DocNumberEditor editorControlDocNum;
		private SectionLabelControl sectionLabelControl;
		private MainToolbarControl mainToolbarControl;
		private ValnoLia.Documents.UI.Controls.EditorControl editorControlTitle;
		private Infragistics.Win.Misc.UltraLabel labelTitle;
		private ValnoLia.Documents.UI.Controls.EditorControl controlRefNum;
		private Infragistics.Win.Misc.UltraLabel labelRefNo;
		private ValnoLia.Documents.UI.Controls.DocNumStaticControl docNumStaticControl;

	}
}
