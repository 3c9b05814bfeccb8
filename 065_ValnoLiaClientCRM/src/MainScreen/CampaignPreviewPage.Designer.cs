namespace ValnoLia.Client.CRM.MainScreen
{
    partial class CampaignPreviewPage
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.tabPageLoadProgressControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureBoxThumbnail = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.tabPageThumbnailControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanelTemplate = new System.Windows.Forms.TableLayoutPanel();
            this.labelNoThumbnail = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.labelFilterSummary = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.tabControlThumbnail = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.tabSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.labelExplanation = new Infragistics.Win.Misc.UltraLabel();
            this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.tabPageLoadProgressControl.SuspendLayout();
            this.tabPageThumbnailControl.SuspendLayout();
            this.tableLayoutPanelTemplate.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlThumbnail)).BeginInit();
            this.tabControlThumbnail.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageLoadProgressControl
            // 
            this.tabPageLoadProgressControl.Controls.Add(this.pictureBoxThumbnail);
            this.tabPageLoadProgressControl.Location = new System.Drawing.Point(0, 0);
            this.tabPageLoadProgressControl.Name = "tabPageLoadProgressControl";
            this.tabPageLoadProgressControl.Size = new System.Drawing.Size(250, 200);
            // 
            // pictureBoxThumbnail
            // 
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.pictureBoxThumbnail.Appearance = appearance1;
            this.pictureBoxThumbnail.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBoxThumbnail.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxThumbnail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxThumbnail.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxThumbnail.Name = "pictureBoxThumbnail";
            this.pictureBoxThumbnail.Size = new System.Drawing.Size(250, 200);
            this.pictureBoxThumbnail.TabIndex = 0;
            // 
            // tabPageThumbnailControl
            // 
            this.tabPageThumbnailControl.Controls.Add(this.tableLayoutPanelTemplate);
            this.tabPageThumbnailControl.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageThumbnailControl.Name = "tabPageThumbnailControl";
            this.tabPageThumbnailControl.Size = new System.Drawing.Size(250, 200);
            // 
            // tableLayoutPanelTemplate
            // 
            this.tableLayoutPanelTemplate.BackColor = System.Drawing.Color.Gainsboro;
            this.tableLayoutPanelTemplate.ColumnCount = 3;
            this.tableLayoutPanelTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 151F));
            this.tableLayoutPanelTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTemplate.Controls.Add(this.labelNoThumbnail, 1, 1);
            this.tableLayoutPanelTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTemplate.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTemplate.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelTemplate.Name = "tableLayoutPanelTemplate";
            this.tableLayoutPanelTemplate.RowCount = 3;
            this.tableLayoutPanelTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTemplate.Size = new System.Drawing.Size(250, 200);
            this.tableLayoutPanelTemplate.TabIndex = 35;
            // 
            // labelNoThumbnail
            // 
            appearance2.FontData.Name = "Tahoma";
            appearance2.FontData.SizeInPoints = 7F;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelNoThumbnail.Appearance = appearance2;
            this.labelNoThumbnail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNoThumbnail.Location = new System.Drawing.Point(52, 91);
            this.labelNoThumbnail.Name = "labelNoThumbnail";
            this.labelNoThumbnail.Size = new System.Drawing.Size(145, 18);
            this.labelNoThumbnail.TabIndex = 0;
            this.labelNoThumbnail.Text = "no thumbnail";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 700F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.groupBox, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.labelExplanation, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.labelTitle, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(725, 486);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoftColor;
            this.groupBox.Controls.Add(this.labelFilterSummary);
            this.groupBox.Controls.Add(this.ultraLabel13);
            this.groupBox.Controls.Add(this.tabControlThumbnail);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Dashed;
            this.groupBox.Location = new System.Drawing.Point(15, 120);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(694, 219);
            this.groupBox.SupportThemes = false;
            this.groupBox.TabIndex = 0;
            // 
            // labelFilterSummary
            // 
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelFilterSummary.Appearance = appearance3;
            this.labelFilterSummary.Location = new System.Drawing.Point(335, 88);
            this.labelFilterSummary.Name = "labelFilterSummary";
            this.labelFilterSummary.Size = new System.Drawing.Size(321, 51);
            this.labelFilterSummary.TabIndex = 31;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Font = new System.Drawing.Font("Wingdings", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.ultraLabel13.Location = new System.Drawing.Point(288, 94);
            this.ultraLabel13.Margin = new System.Windows.Forms.Padding(3, 17, 3, 3);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(41, 41);
            this.ultraLabel13.TabIndex = 30;
            this.ultraLabel13.Text = "à";
            // 
            // tabControlThumbnail
            // 
            this.tabControlThumbnail.Controls.Add(this.tabSharedControlsPage);
            this.tabControlThumbnail.Controls.Add(this.tabPageLoadProgressControl);
            this.tabControlThumbnail.Controls.Add(this.tabPageThumbnailControl);
            this.tabControlThumbnail.Location = new System.Drawing.Point(17, 10);
            this.tabControlThumbnail.Name = "tabControlThumbnail";
            this.tabControlThumbnail.SharedControlsPage = this.tabSharedControlsPage;
            this.tabControlThumbnail.Size = new System.Drawing.Size(250, 200);
            this.tabControlThumbnail.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Visio2003;
            this.tabControlThumbnail.TabIndex = 0;
            ultraTab1.TabPage = this.tabPageLoadProgressControl;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.tabPageThumbnailControl;
            ultraTab2.Text = "tab2";
            this.tabControlThumbnail.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tabControlThumbnail.Visible = false;
            // 
            // tabSharedControlsPage
            // 
            this.tabSharedControlsPage.Location = new System.Drawing.Point(-10000, -10000);
            this.tabSharedControlsPage.Name = "tabSharedControlsPage";
            this.tabSharedControlsPage.Size = new System.Drawing.Size(250, 200);
            // 
            // labelExplanation
            // 
            appearance4.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.labelExplanation.Appearance = appearance4;
            this.labelExplanation.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelExplanation.Location = new System.Drawing.Point(295, 345);
            this.labelExplanation.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
            this.labelExplanation.Name = "labelExplanation";
            this.labelExplanation.Size = new System.Drawing.Size(414, 134);
            this.labelExplanation.TabIndex = 7;
            this.labelExplanation.Text = "Press Start to initiate the process. The process will be carried on asynchronousl" +
    "y, so you can continue working with the system after the process be started.";
            // 
            // labelTitle
            // 
            appearance5.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.labelTitle.Appearance = appearance5;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.Location = new System.Drawing.Point(15, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(181, 111);
            this.labelTitle.TabIndex = 8;
            this.labelTitle.Text = "The campaign is going to start:\r\n\r\n";
            // 
            // CampaignPreviewPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Key = "CampaignPreview";
            this.Name = "CampaignPreviewPage";
            this.Size = new System.Drawing.Size(725, 486);
            this.tabPageLoadProgressControl.ResumeLayout(false);
            this.tabPageThumbnailControl.ResumeLayout(false);
            this.tableLayoutPanelTemplate.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlThumbnail)).EndInit();
            this.tabControlThumbnail.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel labelTitle;
        private Infragistics.Win.Misc.UltraLabel labelExplanation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private Infragistics.Win.Misc.UltraGroupBox groupBox;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControlThumbnail;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage tabSharedControlsPage;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageLoadProgressControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageThumbnailControl;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel labelFilterSummary;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTemplate;
        private Infragistics.Win.Misc.UltraLabel labelNoThumbnail;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxThumbnail;
    }
}
