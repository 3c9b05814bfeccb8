namespace ValnoLia.Client.PhoneChooser
{
    partial class FilterPage
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel panelTopRight;
        private WishListButton btnWishList;
        private Infragistics.Win.Misc.UltraLabel label;
        private MelreVex.Wireless.Client.Sales.ImageButton btnStartOver;
        private MelreVex.Wireless.Client.Sales.ImageButton btnNext;
        private MelreVex.Wireless.Client.Sales.ImageButton btnBack;
        private System.Windows.Forms.Panel pnlTopLeft;
        private System.Windows.Forms.Panel pnlCarriers;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCarriers;
        private Infragistics.Win.Misc.UltraPanel pnlBodyStyles;
        private Infragistics.Win.Misc.UltraFlowLayoutManager layoutBodyStyleManager;
        private Infragistics.Win.Misc.UltraPanel pnlProdAndFun;
        private Infragistics.Win.Misc.UltraLabel bvlVertical;
        private Infragistics.Win.Misc.UltraPanel pnlPhoneTypes;
        private Infragistics.Win.Misc.UltraFlowLayoutManager layoutProdAndFun;
        private Infragistics.Win.Misc.UltraFlowLayoutManager layoutPhoneTypes;
        private Infragistics.Win.Misc.UltraLabel lblCaption;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtPrice;
        private Infragistics.Win.UltraWinEditors.UltraTrackBar trackPrice;
        private Infragistics.Win.Misc.UltraPanel pnlManufacturer;
        private Infragistics.Win.Misc.UltraFlowLayoutManager layoutManufacturerManager;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel bvlTop_Bottom;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraPanel pnlButtons;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.Windows.Forms.Panel pnlTop;
            Infragistics.Win.Misc.UltraPanel pnlFeatures;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Misc.UltraLabel lblProdAndFun;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Misc.UltraLabel lblPhoneTypes;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.Windows.Forms.Panel pnlBodies;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel lblBodyStyles;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel lblCarriers;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.Windows.Forms.Panel pnlBottom;
            System.Windows.Forms.Panel pnlMan;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel lblManufacturers;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            System.Windows.Forms.Panel pnlPrice;
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            this.btnStartOver = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.btnNext = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.btnBack = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.pnlProdAndFun = new Infragistics.Win.Misc.UltraPanel();
            this.bvlVertical = new Infragistics.Win.Misc.UltraLabel();
            this.pnlPhoneTypes = new Infragistics.Win.Misc.UltraPanel();
            this.pnlTopLeft = new System.Windows.Forms.Panel();
            this.pnlBodyStyles = new Infragistics.Win.Misc.UltraPanel();
            this.pnlCarriers = new System.Windows.Forms.Panel();
            this.cmbCarriers = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.pnlManufacturer = new Infragistics.Win.Misc.UltraPanel();
            this.lblCaption = new Infragistics.Win.Misc.UltraLabel();
            this.txtPrice = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.trackPrice = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.panelTopRight = new Infragistics.Win.Misc.UltraPanel();
            this.btnWishList = new WishListButton();
            this.label = new Infragistics.Win.Misc.UltraLabel();
            this.layoutBodyStyleManager = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.layoutProdAndFun = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.layoutPhoneTypes = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.layoutManufacturerManager = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            bvlTop_Bottom = new Infragistics.Win.Misc.UltraLabel();
            pnlButtons = new Infragistics.Win.Misc.UltraPanel();
            pnlTop = new System.Windows.Forms.Panel();
            pnlFeatures = new Infragistics.Win.Misc.UltraPanel();
            lblProdAndFun = new Infragistics.Win.Misc.UltraLabel();
            lblPhoneTypes = new Infragistics.Win.Misc.UltraLabel();
            pnlBodies = new System.Windows.Forms.Panel();
            lblBodyStyles = new Infragistics.Win.Misc.UltraLabel();
            lblCarriers = new Infragistics.Win.Misc.UltraLabel();
            pnlBottom = new System.Windows.Forms.Panel();
            pnlMan = new System.Windows.Forms.Panel();
            lblManufacturers = new Infragistics.Win.Misc.UltraLabel();
            pnlPrice = new System.Windows.Forms.Panel();
            pnlButtons.ClientArea.SuspendLayout();
            pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartOver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            pnlTop.SuspendLayout();
            pnlFeatures.ClientArea.SuspendLayout();
            pnlFeatures.SuspendLayout();
            this.pnlProdAndFun.SuspendLayout();
            this.pnlPhoneTypes.SuspendLayout();
            this.pnlTopLeft.SuspendLayout();
            pnlBodies.SuspendLayout();
            this.pnlBodyStyles.SuspendLayout();
            this.pnlCarriers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCarriers)).BeginInit();
            pnlBottom.SuspendLayout();
            pnlMan.SuspendLayout();
            this.pnlManufacturer.SuspendLayout();
            pnlPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackPrice)).BeginInit();
            this.panelTopRight.ClientArea.SuspendLayout();
            this.panelTopRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnWishList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutBodyStyleManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutProdAndFun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPhoneTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutManufacturerManager)).BeginInit();
            this.SuspendLayout();
            // 
            // bvlTop_Bottom
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(128)))), ((int)(((byte)(162)))));
            bvlTop_Bottom.Appearance = appearance1;
            bvlTop_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            bvlTop_Bottom.Location = new System.Drawing.Point(0, 51);
            bvlTop_Bottom.Name = "bvlTop_Bottom";
            bvlTop_Bottom.Size = new System.Drawing.Size(994, 1);
            bvlTop_Bottom.TabIndex = 4;
            // 
            // pnlButtons
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(37)))), ((int)(((byte)(65)))));
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(91)))), ((int)(((byte)(122)))));
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            pnlButtons.Appearance = appearance2;
            pnlButtons.ClientArea.Controls.Add(this.btnStartOver);
            pnlButtons.ClientArea.Controls.Add(this.btnNext);
            pnlButtons.ClientArea.Controls.Add(this.btnBack);
            pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlButtons.Location = new System.Drawing.Point(0, 515);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new System.Drawing.Size(994, 71);
            pnlButtons.TabIndex = 10;
            // 
            // btnStartOver
            // 
            this.btnStartOver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStartOver.BackColor = System.Drawing.Color.Transparent;
            this.btnStartOver.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStartOver.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.start_over_pressed;
            this.btnStartOver.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.start_over_hover;
            this.btnStartOver.Location = new System.Drawing.Point(12, 21);
            this.btnStartOver.Name = "btnStartOver";
            this.btnStartOver.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.start_over;
            this.btnStartOver.Size = new System.Drawing.Size(120, 28);
            this.btnStartOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnStartOver.TabIndex = 24;
            this.btnStartOver.TabStop = false;
            this.btnStartOver.Click += new System.EventHandler(this.btnStartOver_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNext.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.next_button_pressed;
            this.btnNext.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.next_button_hover;
            this.btnNext.Location = new System.Drawing.Point(862, 21);
            this.btnNext.Name = "btnNext";
            this.btnNext.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.next_button;
            this.btnNext.Size = new System.Drawing.Size(120, 28);
            this.btnNext.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnNext.TabIndex = 23;
            this.btnNext.TabStop = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBack.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.back_button_pressed;
            this.btnBack.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.back_button_hover;
            this.btnBack.Location = new System.Drawing.Point(728, 21);
            this.btnBack.Name = "btnBack";
            this.btnBack.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.back_button;
            this.btnBack.Size = new System.Drawing.Size(120, 28);
            this.btnBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnBack.TabIndex = 22;
            this.btnBack.TabStop = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // pnlTop
            // 
            pnlTop.Controls.Add(pnlFeatures);
            pnlTop.Controls.Add(this.pnlTopLeft);
            pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlTop.Location = new System.Drawing.Point(0, 52);
            pnlTop.Name = "pnlTop";
            pnlTop.Padding = new System.Windows.Forms.Padding(20, 20, 20, 0);
            pnlTop.Size = new System.Drawing.Size(994, 318);
            pnlTop.TabIndex = 12;
            // 
            // pnlFeatures
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            pnlFeatures.Appearance = appearance3;
            pnlFeatures.ClientArea.Controls.Add(this.pnlProdAndFun);
            pnlFeatures.ClientArea.Controls.Add(lblProdAndFun);
            pnlFeatures.ClientArea.Controls.Add(this.bvlVertical);
            pnlFeatures.ClientArea.Controls.Add(this.pnlPhoneTypes);
            pnlFeatures.ClientArea.Controls.Add(lblPhoneTypes);
            pnlFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlFeatures.Location = new System.Drawing.Point(280, 20);
            pnlFeatures.Name = "pnlFeatures";
            pnlFeatures.Size = new System.Drawing.Size(694, 298);
            pnlFeatures.TabIndex = 4;
            // 
            // pnlProdAndFun
            // 
            this.pnlProdAndFun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProdAndFun.AutoScroll = true;
            this.pnlProdAndFun.Location = new System.Drawing.Point(311, 43);
            this.pnlProdAndFun.Name = "pnlProdAndFun";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.pnlProdAndFun.ScrollBarLook = scrollBarLook1;
            this.pnlProdAndFun.Size = new System.Drawing.Size(379, 241);
            this.pnlProdAndFun.TabIndex = 7;
            // 
            // lblProdAndFun
            // 
            lblProdAndFun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.BackColor = System.Drawing.Color.Transparent;
            lblProdAndFun.Appearance = appearance4;
            lblProdAndFun.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblProdAndFun.Location = new System.Drawing.Point(310, 3);
            lblProdAndFun.Name = "lblProdAndFun";
            lblProdAndFun.Size = new System.Drawing.Size(380, 34);
            lblProdAndFun.StyleSetName = "Filter Control Label";
            lblProdAndFun.TabIndex = 6;
            lblProdAndFun.Text = "Productivity and Fun";
            // 
            // bvlVertical
            // 
            this.bvlVertical.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            appearance5.BorderColor = System.Drawing.Color.White;
            appearance5.BorderColor2 = System.Drawing.Color.White;
            appearance5.BorderColor3DBase = System.Drawing.Color.White;
            this.bvlVertical.Appearance = appearance5;
            this.bvlVertical.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this.bvlVertical.Location = new System.Drawing.Point(260, 43);
            this.bvlVertical.Name = "bvlVertical";
            this.bvlVertical.Size = new System.Drawing.Size(2, 241);
            this.bvlVertical.TabIndex = 5;
            // 
            // pnlPhoneTypes
            // 
            this.pnlPhoneTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.pnlPhoneTypes.Appearance = appearance6;
            this.pnlPhoneTypes.AutoScroll = true;
            this.pnlPhoneTypes.Location = new System.Drawing.Point(9, 43);
            this.pnlPhoneTypes.Name = "pnlPhoneTypes";
            scrollBarLook2.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.pnlPhoneTypes.ScrollBarLook = scrollBarLook2;
            this.pnlPhoneTypes.Size = new System.Drawing.Size(220, 241);
            this.pnlPhoneTypes.TabIndex = 4;
            // 
            // lblPhoneTypes
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            lblPhoneTypes.Appearance = appearance7;
            lblPhoneTypes.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblPhoneTypes.Location = new System.Drawing.Point(11, 3);
            lblPhoneTypes.Name = "lblPhoneTypes";
            lblPhoneTypes.Size = new System.Drawing.Size(231, 34);
            lblPhoneTypes.StyleSetName = "Filter Control Label";
            lblPhoneTypes.TabIndex = 3;
            lblPhoneTypes.Text = "Phone Type(s)";
            // 
            // pnlTopLeft
            // 
            this.pnlTopLeft.Controls.Add(pnlBodies);
            this.pnlTopLeft.Controls.Add(this.pnlCarriers);
            this.pnlTopLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTopLeft.Location = new System.Drawing.Point(20, 20);
            this.pnlTopLeft.Name = "pnlTopLeft";
            this.pnlTopLeft.Size = new System.Drawing.Size(260, 298);
            this.pnlTopLeft.TabIndex = 0;
            // 
            // pnlBodies
            // 
            pnlBodies.Controls.Add(this.pnlBodyStyles);
            pnlBodies.Controls.Add(lblBodyStyles);
            pnlBodies.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlBodies.Location = new System.Drawing.Point(0, 70);
            pnlBodies.Name = "pnlBodies";
            pnlBodies.Size = new System.Drawing.Size(260, 228);
            pnlBodies.TabIndex = 7;
            // 
            // pnlBodyStyles
            // 
            this.pnlBodyStyles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.pnlBodyStyles.Appearance = appearance8;
            this.pnlBodyStyles.Location = new System.Drawing.Point(40, 46);
            this.pnlBodyStyles.Name = "pnlBodyStyles";
            this.pnlBodyStyles.Size = new System.Drawing.Size(208, 168);
            this.pnlBodyStyles.TabIndex = 5;
            // 
            // lblBodyStyles
            // 
            lblBodyStyles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.BackColor = System.Drawing.Color.Transparent;
            lblBodyStyles.Appearance = appearance9;
            lblBodyStyles.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblBodyStyles.Location = new System.Drawing.Point(40, 6);
            lblBodyStyles.Name = "lblBodyStyles";
            lblBodyStyles.Size = new System.Drawing.Size(219, 34);
            lblBodyStyles.StyleSetName = "Filter Control Label";
            lblBodyStyles.TabIndex = 4;
            lblBodyStyles.Text = "Body Style(s)";
            // 
            // pnlCarriers
            // 
            this.pnlCarriers.Controls.Add(this.cmbCarriers);
            this.pnlCarriers.Controls.Add(lblCarriers);
            this.pnlCarriers.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCarriers.Location = new System.Drawing.Point(0, 0);
            this.pnlCarriers.Name = "pnlCarriers";
            this.pnlCarriers.Size = new System.Drawing.Size(260, 70);
            this.pnlCarriers.TabIndex = 6;
            // 
            // cmbCarriers
            // 
            this.cmbCarriers.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbCarriers.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbCarriers.Location = new System.Drawing.Point(45, 43);
            this.cmbCarriers.Name = "cmbCarriers";
            this.cmbCarriers.NullText = global::ValnoLia.Client.PhoneChooser.Properties.Resources.SelectCarrier;
            this.cmbCarriers.Size = new System.Drawing.Size(203, 21);
            this.cmbCarriers.TabIndex = 7;
            // 
            // lblCarriers
            // 
            lblCarriers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.BackColor = System.Drawing.Color.Transparent;
            lblCarriers.Appearance = appearance10;
            lblCarriers.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblCarriers.Location = new System.Drawing.Point(40, 3);
            lblCarriers.Name = "lblCarriers";
            lblCarriers.Size = new System.Drawing.Size(217, 34);
            lblCarriers.StyleSetName = "Filter Control Label";
            lblCarriers.TabIndex = 6;
            lblCarriers.Text = "Carrier";
            // 
            // pnlBottom
            // 
            pnlBottom.Controls.Add(pnlMan);
            pnlBottom.Controls.Add(pnlPrice);
            pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlBottom.Location = new System.Drawing.Point(0, 370);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Padding = new System.Windows.Forms.Padding(20, 0, 20, 20);
            pnlBottom.Size = new System.Drawing.Size(994, 145);
            pnlBottom.TabIndex = 13;
            // 
            // pnlMan
            // 
            pnlMan.Controls.Add(this.pnlManufacturer);
            pnlMan.Controls.Add(lblManufacturers);
            pnlMan.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlMan.Location = new System.Drawing.Point(499, 0);
            pnlMan.Name = "pnlMan";
            pnlMan.Size = new System.Drawing.Size(475, 125);
            pnlMan.TabIndex = 1;
            // 
            // pnlManufacturer
            // 
            this.pnlManufacturer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.pnlManufacturer.Appearance = appearance11;
            this.pnlManufacturer.Location = new System.Drawing.Point(6, 38);
            this.pnlManufacturer.Name = "pnlManufacturer";
            this.pnlManufacturer.Size = new System.Drawing.Size(465, 80);
            this.pnlManufacturer.TabIndex = 6;
            // 
            // lblManufacturers
            // 
            lblManufacturers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.BackColor = System.Drawing.Color.Transparent;
            lblManufacturers.Appearance = appearance12;
            lblManufacturers.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblManufacturers.Location = new System.Drawing.Point(8, 3);
            lblManufacturers.Name = "lblManufacturers";
            lblManufacturers.Size = new System.Drawing.Size(286, 34);
            lblManufacturers.StyleSetName = "Filter Control Label";
            lblManufacturers.TabIndex = 5;
            lblManufacturers.Text = "Manufacturer(s)";
            // 
            // pnlPrice
            // 
            pnlPrice.Controls.Add(this.lblCaption);
            pnlPrice.Controls.Add(this.txtPrice);
            pnlPrice.Controls.Add(this.trackPrice);
            pnlPrice.Dock = System.Windows.Forms.DockStyle.Left;
            pnlPrice.Location = new System.Drawing.Point(20, 0);
            pnlPrice.Name = "pnlPrice";
            pnlPrice.Size = new System.Drawing.Size(479, 125);
            pnlPrice.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCaption.Location = new System.Drawing.Point(13, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(378, 34);
            this.lblCaption.StyleSetName = "Filter Control Label";
            this.lblCaption.TabIndex = 11;
            this.lblCaption.Text = "Maximum Price";
            // 
            // txtPrice
            // 
            this.txtPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.ForeColor = System.Drawing.Color.Gray;
            appearance13.TextHAlignAsString = "Right";
            this.txtPrice.Appearance = appearance13;
            this.txtPrice.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.txtPrice.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
            this.txtPrice.InputMask = "{currency:5.2}";
            this.txtPrice.Location = new System.Drawing.Point(399, 47);
            this.txtPrice.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.NullText = "MAX";
            this.txtPrice.Size = new System.Drawing.Size(70, 20);
            this.txtPrice.TabIndex = 10;
            this.txtPrice.Text = "$";
            this.txtPrice.ValueChanged += new System.EventHandler(this.txtPrice_ValueChanged);
            // 
            // trackPrice
            // 
            this.trackPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.trackPrice.Appearance = appearance14;
            this.trackPrice.BackColor = System.Drawing.Color.Transparent;
            this.trackPrice.BackColorInternal = System.Drawing.Color.Transparent;
            this.trackPrice.LargeChange = 25;
            this.trackPrice.Location = new System.Drawing.Point(10, 46);
            this.trackPrice.MaxValue = MAX_PRICE;
            this.trackPrice.Name = "trackPrice";
            this.trackPrice.Size = new System.Drawing.Size(388, 31);
            this.trackPrice.SmallChange = 25;
            this.trackPrice.TabIndex = 9;
            appearance15.BackColor = System.Drawing.Color.Black;
            this.trackPrice.TickmarkSettingsMajor.Appearance = appearance15;
            this.trackPrice.TickmarkSettingsMajor.Frequency = 100;
            this.trackPrice.TickmarkSettingsMajor.Visible = Infragistics.Win.DefaultableBoolean.True;
            appearance16.BackColor = System.Drawing.Color.Black;
            this.trackPrice.TickmarkSettingsMinor.Appearance = appearance16;
            this.trackPrice.TickmarkSettingsMinor.Frequency = 25;
            this.trackPrice.TickmarkSettingsMinor.Visible = Infragistics.Win.DefaultableBoolean.True;
            this.trackPrice.TrackClickAction = Infragistics.Win.UltraWinEditors.TrackClickAction.LargeChange;
            this.trackPrice.Value = MAX_PRICE;
            this.trackPrice.ValueObject = MAX_PRICE;
            this.trackPrice.ViewStyle = Infragistics.Win.UltraWinEditors.TrackBarViewStyle.Office2010;
            this.trackPrice.ValueChanged += new System.EventHandler(this.trackPrice_ValueChanged);
            // 
            // panelTopRight
            // 
            appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(37)))), ((int)(((byte)(65)))));
            appearance17.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(91)))), ((int)(((byte)(122)))));
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.panelTopRight.Appearance = appearance17;
            this.panelTopRight.ClientArea.Controls.Add(this.btnWishList);
            this.panelTopRight.ClientArea.Controls.Add(this.label);
            this.panelTopRight.ClientArea.Controls.Add(bvlTop_Bottom);
            this.panelTopRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopRight.Location = new System.Drawing.Point(0, 0);
            this.panelTopRight.Name = "panelTopRight";
            this.panelTopRight.Size = new System.Drawing.Size(994, 52);
            this.panelTopRight.TabIndex = 7;
            // 
            // btnWishList
            // 
            this.btnWishList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWishList.BackColor = System.Drawing.Color.Transparent;
            this.btnWishList.Count = 0;
            this.btnWishList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnWishList.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.shopcart;
            this.btnWishList.Font = new System.Drawing.Font("Arial", 10F);
            this.btnWishList.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.shopcart;
            this.btnWishList.Location = new System.Drawing.Point(769, 12);
            this.btnWishList.Name = "btnWishList";
            this.btnWishList.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.shopcart;
            this.btnWishList.Size = new System.Drawing.Size(218, 28);
            this.btnWishList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnWishList.TabIndex = 28;
            this.btnWishList.TabStop = false;
            this.btnWishList.Click += new System.EventHandler(this.btnWishList_Click);
            // 
            // label
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.Image = global::ValnoLia.Client.PhoneChooser.Properties.Resources.FilterLabel;
            this.label.Appearance = appearance18;
            this.label.ImageSize = new System.Drawing.Size(365, 40);
            this.label.Location = new System.Drawing.Point(30, 6);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(365, 40);
            this.label.TabIndex = 5;
            // 
            // layoutBodyStyleManager
            // 
            this.layoutBodyStyleManager.ContainerControl = this.pnlBodyStyles.ClientArea;
            this.layoutBodyStyleManager.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            // 
            // layoutProdAndFun
            // 
            this.layoutProdAndFun.ContainerControl = this.pnlProdAndFun.ClientArea;
            this.layoutProdAndFun.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.layoutProdAndFun.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.layoutProdAndFun.VerticalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            // 
            // layoutPhoneTypes
            // 
            this.layoutPhoneTypes.ContainerControl = this.pnlPhoneTypes.ClientArea;
            this.layoutPhoneTypes.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.layoutPhoneTypes.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.layoutPhoneTypes.VerticalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            // 
            // layoutManufacturerManager
            // 
            this.layoutManufacturerManager.ContainerControl = this.pnlManufacturer.ClientArea;
            this.layoutManufacturerManager.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            // 
            // FilterPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(101)))), ((int)(((byte)(144)))));
            this.Controls.Add(pnlTop);
            this.Controls.Add(this.panelTopRight);
            this.Controls.Add(pnlBottom);
            this.Controls.Add(pnlButtons);
            this.Name = "FilterPage";
            this.Size = new System.Drawing.Size(994, 586);
            pnlButtons.ClientArea.ResumeLayout(false);
            pnlButtons.ClientArea.PerformLayout();
            pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnStartOver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            pnlTop.ResumeLayout(false);
            pnlFeatures.ClientArea.ResumeLayout(false);
            pnlFeatures.ResumeLayout(false);
            this.pnlProdAndFun.ResumeLayout(false);
            this.pnlPhoneTypes.ResumeLayout(false);
            this.pnlTopLeft.ResumeLayout(false);
            pnlBodies.ResumeLayout(false);
            this.pnlBodyStyles.ResumeLayout(false);
            this.pnlCarriers.ResumeLayout(false);
            this.pnlCarriers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCarriers)).EndInit();
            pnlBottom.ResumeLayout(false);
            pnlMan.ResumeLayout(false);
            this.pnlManufacturer.ResumeLayout(false);
            pnlPrice.ResumeLayout(false);
            pnlPrice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackPrice)).EndInit();
            this.panelTopRight.ClientArea.ResumeLayout(false);
            this.panelTopRight.ClientArea.PerformLayout();
            this.panelTopRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnWishList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutBodyStyleManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutProdAndFun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPhoneTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutManufacturerManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
