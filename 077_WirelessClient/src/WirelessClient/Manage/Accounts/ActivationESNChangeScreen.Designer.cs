namespace WirelessClient.Manage.Accounts
{
    partial class ActivationESNChangeScreen
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	this.components = new System.ComponentModel.Container();
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationESNChangeScreen));
        	Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
        	Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
        	Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
        	Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
        	Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
        	Infragistics.Win.ValueList valueList5 = new Infragistics.Win.ValueList(6056960);
        	Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
        	Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
        	Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
        	this.simMaskValidating = new DataValidation.Controls.MaskValidatingControl();
        	this.esnMaskValidating = new DataValidation.Controls.MaskValidatingControl();
        	this.gbxFields = new System.Windows.Forms.GroupBox();
        	this.lblCustomerPhone = new System.Windows.Forms.Label();
        	this.btnESNPicker = new System.Windows.Forms.Button();
        	this.label3 = new System.Windows.Forms.Label();
        	this.lblInventoryStatusImage = new System.Windows.Forms.Label();
        	this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        	this.label2 = new System.Windows.Forms.Label();
        	this.cbxUserStores = new System.Windows.Forms.ComboBox();
        	this.txtDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
        	this.lblPhoneModel = new System.Windows.Forms.Label();
        	this.txtPhoneModel = new NorneMex.MaskedTextBox();
        	this.lblNote = new System.Windows.Forms.Label();
        	this.label1 = new System.Windows.Forms.Label();
        	this.txtNote = new NorneMex.MaskedTextBox();
        	this.txtESN = new System.Windows.Forms.TextBox();
        	this.txtSIM = new System.Windows.Forms.TextBox();
        	this.label4 = new System.Windows.Forms.Label();
        	this.gbxButtons = new System.Windows.Forms.GroupBox();
        	this.buttonFake = new System.Windows.Forms.Button();
        	this.btnModify = new System.Windows.Forms.Button();
        	this.btnClear = new System.Windows.Forms.Button();
        	this.btnCancel = new System.Windows.Forms.Button();
        	this.btnDelete = new System.Windows.Forms.Button();
        	this.btnChange = new System.Windows.Forms.Button();
        	this.pnlButtons = new System.Windows.Forms.Panel();
        	this.pblDataGrid = new System.Windows.Forms.Panel();
        	this.dgESN = new Infragistics.Win.UltraWinGrid.UltraGrid();
        	this.sbrESN = new System.Windows.Forms.StatusBar();
        	this.panel1 = new System.Windows.Forms.Panel();
        	this.panel2 = new System.Windows.Forms.Panel();
        	this.panel3 = new System.Windows.Forms.Panel();
        	((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.simMaskValidating)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.esnMaskValidating)).BeginInit();
        	this.gbxFields.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.txtDate)).BeginInit();
        	this.gbxButtons.SuspendLayout();
        	this.pnlButtons.SuspendLayout();
        	this.pblDataGrid.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.dgESN)).BeginInit();
        	this.panel1.SuspendLayout();
        	this.panel2.SuspendLayout();
        	this.panel3.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// simMaskValidating
        	// 
        	this.simMaskValidating.AnchorQuadrant = DataValidation.Controls.BallonControl.AnchorQuadrant.Right;
        	this.simMaskValidating.ContainerControl = this;
        	this.simMaskValidating.MessageLabel = null;
        	this.simMaskValidating.MessageViewBy = DataValidation.Controls.MessageViewBy.WhileLeavingWithFocus;
        	// 
        	// esnMaskValidating
        	// 
        	this.esnMaskValidating.AnchorQuadrant = DataValidation.Controls.BallonControl.AnchorQuadrant.AboveANDLeft;
        	this.esnMaskValidating.ContainerControl = this;
        	this.esnMaskValidating.MessageLabel = null;
        	this.esnMaskValidating.MessageViewBy = DataValidation.Controls.MessageViewBy.WhileLeavingWithFocus;
        	// 
        	// gbxFields
        	// 
        	this.gbxFields.Controls.Add(this.lblCustomerPhone);
        	this.gbxFields.Controls.Add(this.btnESNPicker);
        	this.gbxFields.Controls.Add(this.label3);
        	this.gbxFields.Controls.Add(this.lblInventoryStatusImage);
        	this.gbxFields.Controls.Add(this.label2);
        	this.gbxFields.Controls.Add(this.cbxUserStores);
        	this.gbxFields.Controls.Add(this.txtDate);
        	this.gbxFields.Controls.Add(this.lblPhoneModel);
        	this.gbxFields.Controls.Add(this.txtPhoneModel);
        	this.gbxFields.Controls.Add(this.lblNote);
        	this.gbxFields.Controls.Add(this.label1);
        	this.gbxFields.Controls.Add(this.txtNote);
        	this.gbxFields.Controls.Add(this.txtESN);
        	this.gbxFields.Controls.Add(this.txtSIM);
        	this.gbxFields.Controls.Add(this.label4);
        	this.gbxFields.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.gbxFields.Location = new System.Drawing.Point(0, 0);
        	this.gbxFields.Name = "gbxFields";
        	this.gbxFields.Size = new System.Drawing.Size(648, 160);
        	this.gbxFields.TabIndex = 1;
        	this.gbxFields.TabStop = false;
        	// 
        	// lblCustomerPhone
        	// 
        	this.lblCustomerPhone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCustomerPhone.ForeColor = System.Drawing.Color.DarkRed;
        	this.lblCustomerPhone.Location = new System.Drawing.Point(134, 40);
        	this.lblCustomerPhone.Name = "lblCustomerPhone";
        	this.lblCustomerPhone.Size = new System.Drawing.Size(148, 14);
        	this.lblCustomerPhone.TabIndex = 35;
        	this.lblCustomerPhone.Text = "* Customer Phone";
        	this.lblCustomerPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	this.lblCustomerPhone.Visible = false;
        	// 
        	// btnESNPicker
        	// 
        	this.btnESNPicker.BackColor = System.Drawing.Color.WhiteSmoke;
        	this.btnESNPicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        	this.btnESNPicker.Image = ((System.Drawing.Image)(resources.GetObject("btnESNPicker.Image")));
        	this.btnESNPicker.Location = new System.Drawing.Point(256, 20);
        	this.btnESNPicker.Name = "btnESNPicker";
        	this.btnESNPicker.Size = new System.Drawing.Size(28, 20);
        	this.btnESNPicker.TabIndex = 34;
        	this.btnESNPicker.UseVisualStyleBackColor = false;
        	this.btnESNPicker.Click += new System.EventHandler(this.btnESNPicker_Click);
        	// 
        	// label3
        	// 
        	this.label3.Location = new System.Drawing.Point(20, 20);
        	this.label3.Name = "label3";
        	this.label3.Size = new System.Drawing.Size(82, 24);
        	this.label3.TabIndex = 29;
        	this.label3.Text = "Phone Serial #";
        	this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// lblInventoryStatusImage
        	// 
        	this.lblInventoryStatusImage.ImageList = this.imageList1;
        	this.lblInventoryStatusImage.Location = new System.Drawing.Point(4, 24);
        	this.lblInventoryStatusImage.Name = "lblInventoryStatusImage";
        	this.lblInventoryStatusImage.Size = new System.Drawing.Size(16, 16);
        	this.lblInventoryStatusImage.TabIndex = 28;
        	// 
        	// imageList1
        	// 
        	this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
        	this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
        	this.imageList1.Images.SetKeyName(0, "");
        	this.imageList1.Images.SetKeyName(1, "");
        	// 
        	// label2
        	// 
        	this.label2.Location = new System.Drawing.Point(388, 64);
        	this.label2.Name = "label2";
        	this.label2.Size = new System.Drawing.Size(52, 16);
        	this.label2.TabIndex = 10;
        	this.label2.Text = "In Store";
        	this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// cbxUserStores
        	// 
        	this.cbxUserStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbxUserStores.Enabled = false;
        	this.cbxUserStores.Location = new System.Drawing.Point(448, 60);
        	this.cbxUserStores.Name = "cbxUserStores";
        	this.cbxUserStores.Size = new System.Drawing.Size(192, 21);
        	this.cbxUserStores.TabIndex = 4;
        	this.cbxUserStores.SelectedIndexChanged += new System.EventHandler(this.cbxUserStores_SelectedIndexChanged);
        	// 
        	// txtDate
        	// 
        	this.txtDate.Location = new System.Drawing.Point(96, 88);
        	this.txtDate.Name = "txtDate";
        	this.txtDate.Nullable = false;
        	this.txtDate.Size = new System.Drawing.Size(96, 21);
        	this.txtDate.TabIndex = 5;
        	// 
        	// lblPhoneModel
        	// 
        	this.lblPhoneModel.Location = new System.Drawing.Point(368, 24);
        	this.lblPhoneModel.Name = "lblPhoneModel";
        	this.lblPhoneModel.Size = new System.Drawing.Size(72, 16);
        	this.lblPhoneModel.TabIndex = 7;
        	this.lblPhoneModel.Text = "Phone Model";
        	this.lblPhoneModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// txtPhoneModel
        	// 
        	this.txtPhoneModel.Currency = null;
        	this.txtPhoneModel.Location = new System.Drawing.Point(448, 20);
        	this.txtPhoneModel.Masked = NorneMex.Mask.none;
        	this.txtPhoneModel.MaxLength = 50;
        	this.txtPhoneModel.Name = "txtPhoneModel";
        	this.txtPhoneModel.Size = new System.Drawing.Size(192, 20);
        	this.txtPhoneModel.TabIndex = 2;
        	this.txtPhoneModel.Enter += new System.EventHandler(this.txtPhoneModel_Enter);
        	// 
        	// lblNote
        	// 
        	this.lblNote.Location = new System.Drawing.Point(60, 120);
        	this.lblNote.Name = "lblNote";
        	this.lblNote.Size = new System.Drawing.Size(32, 16);
        	this.lblNote.TabIndex = 5;
        	this.lblNote.Text = "Note";
        	this.lblNote.TextAlign = System.Drawing.ContentAlignment.TopRight;
        	// 
        	// label1
        	// 
        	this.label1.Location = new System.Drawing.Point(32, 92);
        	this.label1.Name = "label1";
        	this.label1.Size = new System.Drawing.Size(60, 16);
        	this.label1.TabIndex = 4;
        	this.label1.Text = "As of Date";
        	this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
        	// 
        	// txtNote
        	// 
        	this.txtNote.Currency = null;
        	this.txtNote.Location = new System.Drawing.Point(96, 120);
        	this.txtNote.Masked = NorneMex.Mask.none;
        	this.txtNote.MaxLength = 255;
        	this.txtNote.Name = "txtNote";
        	this.txtNote.Size = new System.Drawing.Size(544, 20);
        	this.txtNote.TabIndex = 6;
        	// 
        	// txtESN
        	// 
        	this.txtESN.Location = new System.Drawing.Point(126, 20);
        	this.txtESN.MaxLength = 50;
        	this.txtESN.Name = "txtESN";
        	this.txtESN.Size = new System.Drawing.Size(126, 20);
        	this.txtESN.TabIndex = 1;
        	this.txtESN.TextChanged += new System.EventHandler(this.txtESN_TextChanged);
        	this.txtESN.Leave += new System.EventHandler(this.txtESN_Leave);
        	this.txtESN.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtESN_KeyUp);
        	// 
        	// txtSIM
        	// 
        	this.txtSIM.Location = new System.Drawing.Point(96, 56);
        	this.txtSIM.Name = "txtSIM";
        	this.txtSIM.ReadOnly = true;
        	this.txtSIM.Size = new System.Drawing.Size(156, 20);
        	this.txtSIM.TabIndex = 1;
        	this.txtSIM.TextChanged += new System.EventHandler(this.txtSIM_TextChanged);
        	// 
        	// label4
        	// 
        	this.label4.Location = new System.Drawing.Point(28, 52);
        	this.label4.Name = "label4";
        	this.label4.Size = new System.Drawing.Size(64, 24);
        	this.label4.TabIndex = 29;
        	this.label4.Text = "Linked SIM";
        	this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// gbxButtons
        	// 
        	this.gbxButtons.Controls.Add(this.buttonFake);
        	this.gbxButtons.Controls.Add(this.btnModify);
        	this.gbxButtons.Controls.Add(this.btnClear);
        	this.gbxButtons.Controls.Add(this.btnCancel);
        	this.gbxButtons.Controls.Add(this.btnDelete);
        	this.gbxButtons.Controls.Add(this.btnChange);
        	this.gbxButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.gbxButtons.Location = new System.Drawing.Point(0, 0);
        	this.gbxButtons.Name = "gbxButtons";
        	this.gbxButtons.Size = new System.Drawing.Size(648, 40);
        	this.gbxButtons.TabIndex = 8;
        	this.gbxButtons.TabStop = false;
        	// 
        	// buttonFake
        	// 
        	this.buttonFake.Anchor = System.Windows.Forms.AnchorStyles.Right;
        	this.buttonFake.Enabled = false;
        	this.buttonFake.Image = ((System.Drawing.Image)(resources.GetObject("buttonFake.Image")));
        	this.buttonFake.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.buttonFake.Location = new System.Drawing.Point(15, 12);
        	this.buttonFake.Name = "buttonFake";
        	this.buttonFake.Size = new System.Drawing.Size(104, 23);
        	this.buttonFake.TabIndex = 12;
        	this.buttonFake.Text = "Change Phone #";
        	this.buttonFake.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	this.buttonFake.Visible = false;
        	// 
        	// btnModify
        	// 
        	this.btnModify.Anchor = System.Windows.Forms.AnchorStyles.Right;
        	this.btnModify.Image = ((System.Drawing.Image)(resources.GetObject("btnModify.Image")));
        	this.btnModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.btnModify.Location = new System.Drawing.Point(140, 12);
        	this.btnModify.Name = "btnModify";
        	this.btnModify.Size = new System.Drawing.Size(104, 23);
        	this.btnModify.TabIndex = 8;
        	this.btnModify.Text = "Modify Selected";
        	this.btnModify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
        	// 
        	// btnClear
        	// 
        	this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Right;
        	this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
        	this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.btnClear.Location = new System.Drawing.Point(404, 12);
        	this.btnClear.Name = "btnClear";
        	this.btnClear.Size = new System.Drawing.Size(104, 23);
        	this.btnClear.TabIndex = 10;
        	this.btnClear.Text = "Clear Fields";
        	this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
        	// 
        	// btnCancel
        	// 
        	this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        	this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
        	this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.btnCancel.Location = new System.Drawing.Point(536, 12);
        	this.btnCancel.Name = "btnCancel";
        	this.btnCancel.Size = new System.Drawing.Size(104, 23);
        	this.btnCancel.TabIndex = 11;
        	this.btnCancel.Text = "Close";
        	this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        	// 
        	// btnDelete
        	// 
        	this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Right;
        	this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
        	this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.btnDelete.Location = new System.Drawing.Point(272, 12);
        	this.btnDelete.Name = "btnDelete";
        	this.btnDelete.Size = new System.Drawing.Size(104, 23);
        	this.btnDelete.TabIndex = 9;
        	this.btnDelete.Text = "Delete";
        	this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        	// 
        	// btnChange
        	// 
        	this.btnChange.Anchor = System.Windows.Forms.AnchorStyles.Right;
        	this.btnChange.Image = ((System.Drawing.Image)(resources.GetObject("btnChange.Image")));
        	this.btnChange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.btnChange.Location = new System.Drawing.Point(7, 12);
        	this.btnChange.Name = "btnChange";
        	this.btnChange.Size = new System.Drawing.Size(125, 23);
        	this.btnChange.TabIndex = 7;
        	this.btnChange.Text = "Exchange Phone";
        	this.btnChange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
        	// 
        	// pnlButtons
        	// 
        	this.pnlButtons.Controls.Add(this.gbxFields);
        	this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.pnlButtons.Location = new System.Drawing.Point(0, 0);
        	this.pnlButtons.Name = "pnlButtons";
        	this.pnlButtons.Size = new System.Drawing.Size(648, 160);
        	this.pnlButtons.TabIndex = 2;
        	// 
        	// pblDataGrid
        	// 
        	this.pblDataGrid.Controls.Add(this.dgESN);
        	this.pblDataGrid.Controls.Add(this.sbrESN);
        	this.pblDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.pblDataGrid.Location = new System.Drawing.Point(0, 0);
        	this.pblDataGrid.Name = "pblDataGrid";
        	this.pblDataGrid.Size = new System.Drawing.Size(648, 140);
        	this.pblDataGrid.TabIndex = 3;
        	// 
        	// dgESN
        	// 
        	this.dgESN.DisplayLayout.AddNewBox.Prompt = "Add ...";
        	appearance21.BackColor = System.Drawing.Color.White;
        	appearance21.BorderColor = System.Drawing.Color.LightGray;
        	appearance21.FontData.SizeInPoints = 8F;
        	this.dgESN.DisplayLayout.Appearance = appearance21;
        	ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
        	this.dgESN.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
        	appearance22.BackColor = System.Drawing.Color.SlateGray;
        	appearance22.BackColor2 = System.Drawing.Color.Silver;
        	appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        	appearance22.BorderColor = System.Drawing.Color.SlateGray;
        	appearance22.BorderColor3DBase = System.Drawing.Color.SlateGray;
        	appearance22.FontData.BoldAsString = "False";
        	appearance22.FontData.SizeInPoints = 9.25F;
        	appearance22.ForeColor = System.Drawing.Color.White;
        	appearance22.TextHAlign = Infragistics.Win.HAlign.Left;
        	this.dgESN.DisplayLayout.CaptionAppearance = appearance22;
        	this.dgESN.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
        	this.dgESN.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
        	this.dgESN.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
        	this.dgESN.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
        	this.dgESN.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        	appearance23.BackColor = System.Drawing.Color.Gainsboro;
        	appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.None;
        	appearance23.BorderColor = System.Drawing.Color.WhiteSmoke;
        	appearance23.ForeColor = System.Drawing.Color.Black;
        	this.dgESN.DisplayLayout.Override.HeaderAppearance = appearance23;
        	this.dgESN.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
        	this.dgESN.DisplayLayout.Override.NullText = "";
        	appearance24.BackColor = System.Drawing.Color.AliceBlue;
        	appearance24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
        	this.dgESN.DisplayLayout.Override.RowAlternateAppearance = appearance24;
        	appearance25.BackColor = System.Drawing.Color.Ivory;
        	appearance25.FontData.SizeInPoints = 8F;
        	appearance25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
        	this.dgESN.DisplayLayout.Override.RowAppearance = appearance25;
        	appearance26.ForeColor = System.Drawing.Color.White;
        	this.dgESN.DisplayLayout.Override.RowSelectorAppearance = appearance26;
        	this.dgESN.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        	this.dgESN.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
        	appearance27.BackColor = System.Drawing.Color.LightSlateGray;
        	appearance27.ForeColor = System.Drawing.Color.White;
        	this.dgESN.DisplayLayout.Override.SelectedRowAppearance = appearance27;
        	this.dgESN.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
        	this.dgESN.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
        	this.dgESN.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
        	appearance28.BackColor = System.Drawing.SystemColors.Control;
        	scrollBarLook1.Appearance = appearance28;
        	appearance29.BackColor = System.Drawing.SystemColors.Control;
        	appearance29.ForeColor = System.Drawing.Color.Black;
        	scrollBarLook1.ButtonAppearance = appearance29;
        	appearance30.BackColor = System.Drawing.SystemColors.ControlLight;
        	appearance30.ForeColor = System.Drawing.Color.White;
        	scrollBarLook1.ThumbAppearance = appearance30;
        	appearance31.BackColor = System.Drawing.SystemColors.Control;
        	appearance31.ForeColor = System.Drawing.Color.White;
        	scrollBarLook1.TrackAppearance = appearance31;
        	this.dgESN.DisplayLayout.ScrollBarLook = scrollBarLook1;
        	this.dgESN.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        	appearance32.ImageHAlign = Infragistics.Win.HAlign.Center;
        	appearance32.ImageVAlign = Infragistics.Win.VAlign.Middle;
        	valueList5.Appearance = appearance32;
        	valueList5.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
        	appearance33.ImageHAlign = Infragistics.Win.HAlign.Center;
        	appearance33.ImageVAlign = Infragistics.Win.VAlign.Middle;
        	valueListItem1.Appearance = appearance33;
        	valueListItem1.DataValue = "Y";
        	valueList5.ValueListItems.Add(valueListItem1);
        	this.dgESN.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
        	valueList5});
        	this.dgESN.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
        	this.dgESN.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.dgESN.Location = new System.Drawing.Point(0, 0);
        	this.dgESN.Name = "dgESN";
        	this.dgESN.Size = new System.Drawing.Size(648, 124);
        	this.dgESN.TabIndex = 0;
        	this.dgESN.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgESN_InitializeLayout);
        	this.dgESN.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgESN_AfterSelectChange);
        	this.dgESN.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.dgESN_BeforeRowsDeleted);
        	// 
        	// sbrESN
        	// 
        	this.sbrESN.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.sbrESN.Location = new System.Drawing.Point(0, 124);
        	this.sbrESN.Name = "sbrESN";
        	this.sbrESN.Size = new System.Drawing.Size(648, 16);
        	this.sbrESN.SizingGrip = false;
        	this.sbrESN.TabIndex = 0;
        	this.sbrESN.Text = "Records:";
        	// 
        	// panel1
        	// 
        	this.panel1.Controls.Add(this.gbxButtons);
        	this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.panel1.Location = new System.Drawing.Point(0, 300);
        	this.panel1.Name = "panel1";
        	this.panel1.Size = new System.Drawing.Size(648, 40);
        	this.panel1.TabIndex = 4;
        	// 
        	// panel2
        	// 
        	this.panel2.Controls.Add(this.pnlButtons);
        	this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.panel2.Location = new System.Drawing.Point(0, 140);
        	this.panel2.Name = "panel2";
        	this.panel2.Size = new System.Drawing.Size(648, 160);
        	this.panel2.TabIndex = 5;
        	// 
        	// panel3
        	// 
        	this.panel3.Controls.Add(this.pblDataGrid);
        	this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.panel3.Location = new System.Drawing.Point(0, 0);
        	this.panel3.Name = "panel3";
        	this.panel3.Size = new System.Drawing.Size(648, 140);
        	this.panel3.TabIndex = 6;
        	// 
        	// ActivationESNChangeScreen
        	// 
        	this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        	this.ClientSize = new System.Drawing.Size(648, 340);
        	this.Controls.Add(this.panel3);
        	this.Controls.Add(this.panel2);
        	this.Controls.Add(this.panel1);
        	this.MinimumSize = new System.Drawing.Size(656, 367);
        	this.Name = "ActivationESNChangeScreen";
        	this.Text = "Activation Phone# History";
        	this.Load += new System.EventHandler(this.ActivationCellPhoneChangeScreen_Load);
        	this.Controls.SetChildIndex(this.btnAccept, 0);
        	this.Controls.SetChildIndex(this.panel1, 0);
        	this.Controls.SetChildIndex(this.panel2, 0);
        	this.Controls.SetChildIndex(this.panel3, 0);
        	((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.simMaskValidating)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.esnMaskValidating)).EndInit();
        	this.gbxFields.ResumeLayout(false);
        	this.gbxFields.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.txtDate)).EndInit();
        	this.gbxButtons.ResumeLayout(false);
        	this.pnlButtons.ResumeLayout(false);
        	this.pblDataGrid.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.dgESN)).EndInit();
        	this.panel1.ResumeLayout(false);
        	this.panel2.ResumeLayout(false);
        	this.panel3.ResumeLayout(false);
        	this.ResumeLayout(false);
        }
        #endregion
        
        private System.Windows.Forms.GroupBox gbxFields;
        private System.Windows.Forms.GroupBox gbxButtons;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Panel pblDataGrid;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private NorneMex.MaskedTextBox txtNote;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TextBox txtESN;
        private System.Windows.Forms.StatusBar sbrESN;
        private System.Windows.Forms.Label lblPhoneModel;
        private NorneMex.MaskedTextBox txtPhoneModel;
        private System.Windows.Forms.Button btnModify;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgESN;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxUserStores;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblInventoryStatusImage;
        private System.Windows.Forms.Button btnESNPicker;
        private System.Windows.Forms.Label lblCustomerPhone;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtSIM;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button buttonFake;
    }
}
