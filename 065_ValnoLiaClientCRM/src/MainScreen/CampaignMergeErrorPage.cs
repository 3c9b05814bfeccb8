/*
 * Shows a wizard page that reports a failed campaign merge. SetData takes a CampaignSlip and
 * splits its ErrorMessage at the first blank line, or failing that at the first newline. The text
 * before the split fills the bold, read-only title box and the rest fills the explanation label.
 * OnShowPage sets the wizard title and subtitle from resources. Until SetData finds a split point,
 * the designer text set in InitializeComponent stays on screen.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using ValnoLia.Documents.UI;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ValnoLia.Client.CRM.Properties;

namespace ValnoLia.Client.CRM.MainScreen
{
    internal class CampaignMergeErrorPage : WizardPageBase
    {
        #region Public Methods

        #region Constructors

        public CampaignMergeErrorPage()
        {
            InitializeComponent();
        }

        #endregion

        #region Overrided Functions

        public override void OnShowPage()
        {
            SetWizardTitle(Resources.MainWizardCampaignRunErrorTitle);
            SetWizardSubTitle(Resources.MainWizardCampaignRunErrorSubtitle);
        }

        public override void SetData(Object data)
        {
            // Data that is not a CampaignSlip leaves the field null, and both labels keep whatever
            // text they already had.
            _campaignslip = data as CampaignSlip;

            if (_campaignslip == null)
                return;

            try
            {
                // Example: for "Word missing\r\n\r\nInstall it" the index is 12, so the title
                // becomes "Word missing" and the explanation becomes "Install it" once the
                // separator is trimmed.
                Int32 _linesSeprarater = _campaignslip.ErrorMessage.IndexOf("\r\n\r\n", 0);
                if (_linesSeprarater == -1)
                    _linesSeprarater = _campaignslip.ErrorMessage.IndexOf("\n", 0);
                // The split is skipped when no separator is found (-1) or when the message starts
                // with one (0), so an empty title is never shown.
                if (_linesSeprarater > 0)
                {
                    labelTitle.Text = _campaignslip.ErrorMessage.Substring(0, _linesSeprarater).Trim();
                    labelExplanation.Text = _campaignslip.ErrorMessage.Substring(_linesSeprarater).Trim();
                }
            }
            catch (Exception ex)
            {
                // A null ErrorMessage throws a NullReferenceException at IndexOf and is routed
                // here instead of escaping the page.
                WorkspaceCore.HandleException(ex);
            }
        }


        #endregion

        #endregion

        #region Protected Methods

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Fields

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Panel panelContent;
        private UltraLabel labelExplanation;
        private UltraPictureBox pictureBoxIcon;
        private Panel panelNavigationComment;
        private UltraLabel labelNavigation;
        private UltraTextEditor labelTitle;

        private CampaignSlip _campaignslip = new CampaignSlip();

        #endregion

        #region Private Methods

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CampaignMergeErrorPage));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelContent = new System.Windows.Forms.Panel();
            this.labelTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelExplanation = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBoxIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.panelNavigationComment = new System.Windows.Forms.Panel();
            this.labelNavigation = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            this.panelNavigationComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 504F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel.Controls.Add(this.panelContent, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.panelNavigationComment, 1, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(744, 442);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.labelTitle);
            this.panelContent.Controls.Add(this.labelExplanation);
            this.panelContent.Controls.Add(this.pictureBoxIcon);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(75, 60);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(498, 244);
            this.panelContent.TabIndex = 0;
            // 
            // labelTitle
            // 
            appearance3.FontData.BoldAsString = "True";
            appearance3.FontData.Name = "Tahoma";
            this.labelTitle.Appearance = appearance3;
            this.labelTitle.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.labelTitle.Location = new System.Drawing.Point(81, 0);
            this.labelTitle.Multiline = true;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.ReadOnly = true;
            this.labelTitle.Size = new System.Drawing.Size(417, 66);
            this.labelTitle.SupportThemes = false;
            this.labelTitle.TabIndex = 4;
            this.labelTitle.Text = "Microsoft Word not installed or is lower version than the selected template.";
            // 
            // labelExplanation
            // 
            this.labelExplanation.Location = new System.Drawing.Point(81, 65);
            this.labelExplanation.Name = "labelExplanation";
            this.labelExplanation.Size = new System.Drawing.Size(417, 179);
            this.labelExplanation.TabIndex = 1;
            this.labelExplanation.Text = resources.GetString("labelExplanation.Text");
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxIcon.Image = ((object)(resources.GetObject("pictureBoxIcon.Image")));
            this.pictureBoxIcon.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.pictureBoxIcon.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.ScaleImage = Infragistics.Win.ScaleImage.Never;
            this.pictureBoxIcon.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxIcon.TabIndex = 0;
            // 
            // panelNavigationComment
            // 
            this.tableLayoutPanel.SetColumnSpan(this.panelNavigationComment, 2);
            this.panelNavigationComment.Controls.Add(this.labelNavigation);
            this.panelNavigationComment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNavigationComment.Location = new System.Drawing.Point(75, 347);
            this.panelNavigationComment.Name = "panelNavigationComment";
            this.panelNavigationComment.Size = new System.Drawing.Size(666, 92);
            this.panelNavigationComment.TabIndex = 4;
            // 
            // labelNavigation
            // 
            appearance8.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance8.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.labelNavigation.Appearance = appearance8;
            this.labelNavigation.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelNavigation.Location = new System.Drawing.Point(328, 0);
            this.labelNavigation.Name = "labelNavigation";
            this.labelNavigation.Padding = new System.Drawing.Size(14, 0);
            this.labelNavigation.Size = new System.Drawing.Size(338, 92);
            this.labelNavigation.TabIndex = 3;
            this.labelNavigation.Text = "Press \'Prev\' button  to create a campaign again or \'Retry\' to try to launch the " +
                "existing campaign again.";
            // 
            // CampaignMergeErrorPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Key = "CampaignMergeError";
            this.Name = "CampaignMergeErrorPage";
            this.Size = new System.Drawing.Size(744, 442);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            this.panelNavigationComment.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        #endregion
    }

}
