namespace ValnoLia.Client.PhoneChooser
{
    partial class PagerControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            this.btnFirstPage = new Infragistics.Win.Misc.UltraButton();
            this.btnPrevPage = new Infragistics.Win.Misc.UltraButton();
            this.cmbPages = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btnNextPage = new Infragistics.Win.Misc.UltraButton();
            this.btnLastPage = new Infragistics.Win.Misc.UltraButton();
            this.lblSorting = new Infragistics.Win.Misc.UltraLabel();
            this.cmbSorting = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSorting)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFirstPage
            // 
            this.btnFirstPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BorderColor = System.Drawing.Color.Black;
            this.btnFirstPage.Appearance = appearance1;
            this.btnFirstPage.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnFirstPage.Location = new System.Drawing.Point(404, 6);
            this.btnFirstPage.Name = "btnFirstPage";
            this.btnFirstPage.ShowFocusRect = false;
            this.btnFirstPage.Size = new System.Drawing.Size(28, 23);
            this.btnFirstPage.StyleSetName = "Pager Button";
            this.btnFirstPage.TabIndex = 1;
            this.btnFirstPage.Text = "<<";
            this.btnFirstPage.Click += new System.EventHandler(this.btnFirstPage_Click);
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevPage.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnPrevPage.Location = new System.Drawing.Point(442, 6);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.ShowFocusRect = false;
            this.btnPrevPage.Size = new System.Drawing.Size(28, 23);
            this.btnPrevPage.StyleSetName = "Pager Button";
            this.btnPrevPage.TabIndex = 2;
            this.btnPrevPage.Text = "<";
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // cmbPages
            // 
            this.cmbPages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPages.Location = new System.Drawing.Point(490, 8);
            this.cmbPages.Name = "cmbPages";
            this.cmbPages.Size = new System.Drawing.Size(61, 19);
            this.cmbPages.TabIndex = 0;
            this.cmbPages.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbPages.ValueChanged += new System.EventHandler(this.cmbPages_ValueChanged);
            // 
            // btnNextPage
            // 
            this.btnNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextPage.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnNextPage.Location = new System.Drawing.Point(571, 6);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.ShowFocusRect = false;
            this.btnNextPage.Size = new System.Drawing.Size(28, 23);
            this.btnNextPage.StyleSetName = "Pager Button";
            this.btnNextPage.TabIndex = 3;
            this.btnNextPage.Text = ">";
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnLastPage
            // 
            this.btnLastPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastPage.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnLastPage.Location = new System.Drawing.Point(609, 6);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.ShowFocusRect = false;
            this.btnLastPage.Size = new System.Drawing.Size(28, 23);
            this.btnLastPage.StyleSetName = "Pager Button";
            this.btnLastPage.TabIndex = 4;
            this.btnLastPage.Text = ">>";
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // lblSorting
            // 
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(129)))), ((int)(((byte)(129)))));
            appearance2.TextHAlignAsString = "Right";
            appearance2.TextVAlignAsString = "Middle";
            this.lblSorting.Appearance = appearance2;
            this.lblSorting.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblSorting.Location = new System.Drawing.Point(0, 6);
            this.lblSorting.Name = "lblSorting";
            this.lblSorting.Size = new System.Drawing.Size(92, 23);
            this.lblSorting.TabIndex = 5;
            this.lblSorting.Text = "Sort By";
            // 
            // cmbSorting
            // 
            this.cmbSorting.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Price low to high";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Price high to low";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Manufacturer";
            valueListItem4.DataValue = 3;
            valueListItem4.DisplayText = "Product Name";
            this.cmbSorting.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.cmbSorting.Location = new System.Drawing.Point(98, 7);
            this.cmbSorting.Name = "cmbSorting";
            this.cmbSorting.Size = new System.Drawing.Size(166, 21);
            this.cmbSorting.TabIndex = 6;
            this.cmbSorting.ValueChanged += new System.EventHandler(this.cmbSorting_ValueChanged);
            // 
            // PagerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.cmbSorting);
            this.Controls.Add(this.lblSorting);
            this.Controls.Add(this.btnLastPage);
            this.Controls.Add(this.btnNextPage);
            this.Controls.Add(this.cmbPages);
            this.Controls.Add(this.btnPrevPage);
            this.Controls.Add(this.btnFirstPage);
            this.Name = "PagerControl";
            this.Size = new System.Drawing.Size(640, 36);
            ((System.ComponentModel.ISupportInitialize)(this.cmbPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSorting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton btnPrevPage;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPages;
        private Infragistics.Win.Misc.UltraButton btnNextPage;
        private Infragistics.Win.Misc.UltraButton btnLastPage;
        private Infragistics.Win.Misc.UltraButton btnFirstPage;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbSorting;
        private Infragistics.Win.Misc.UltraLabel lblSorting;
    }
}
