/*
 * First page of the CRM wizard, where the user picks one of three operations and GetData passes
 * the choice on as an OperationsEnum. Each time it is shown it sets the titles, reveals the red
 * notice for each operation the permission check denies, and, if an extension was imported,
 * replaces the three description texts with the extension's strings. The option handler then
 * offers Next only for a permitted operation. The extension comes from an optional assembly
 * composed through MEF in the constructor, and the container built there is released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition;
using ValnoLia.Client.CRM.Properties;
using ValnoLia.Contract.Extensions.DocumentFramework.CRM;

namespace ValnoLia.Client.CRM.MainScreen
{
    class FrontPage : WizardPageBase
    {
	    /// <summary>
	    /// Built by Compose only when the extensions assembly exists; otherwise it stays null and
	    /// Dispose skips it.
	    /// </summary>
	    private CompositionContainer _container;

		/// <summary>
		/// Filled in by Compose through MEF; stays null when the extensions assembly is absent,
		/// which OnShowPage checks.
		/// </summary>
		[Import]
		private ValnoLia.Contract.Extensions.DocumentFramework.CRM.ICRMExtension Extension { get; set; }


        public FrontPage()
        {
	        // Runs before the controls are created, so the import is settled before OnShowPage
	        // reads it.
	        Compose();

            InitializeComponent();
        }

		

        public override void OnShowPage()
        {
            SetWizardTitle(Resources.MainWizardFrontPageTitle);
            SetWizardSubTitle(Resources.MainWizardFrontPageSubtitle);
            // Calls the option handler directly so the wizard buttons match the current option
            // every time the page is shown, not only after a change.
            optionSetOperation_ValueChanged(this, EventArgs.Empty);

			
			// A nonzero ItemPermission result is treated as denied and reveals that operation's
			// notice; each code matches the one the option handler uses.
			labelPermissionFilters.Visible = WirelessClient.ApplicationClient.ItemPermission("M0050A001") != 0;
			labelPermissionTemplates.Visible = WirelessClient.ApplicationClient.ItemPermission("M0050A002") != 0;
			labelPermissionCampaign.Visible = WirelessClient.ApplicationClient.ItemPermission("M0050A003") != 0;

			// Without an extension the designer texts remain.
			if (Extension != null)
			{
				labelLists.Text = Extension.GetString(CampaignManager.CampaignCustomerList);
				labelTemplates.Text = Extension.GetString(CampaignManager.CampaignTemplates);
				labelRun.Text = Extension.GetString(CampaignManager.CampaignRun);
		
			}
        }

        public override object GetData()
        {
            // The option items carry DataValue 0, 1 and 2, in the same order as CustomerLists,
            // Templates and RunCampaign, so the cast maps each choice directly.
            return (OperationsEnum)optionSetOperation.Value;
        }

		private void buttonViewLog_Click(object sender, EventArgs e)
		{
			// Shown modeless; the page keeps no reference to the viewer.
			CampaignViewerScreen campaignviwer = new CampaignViewerScreen();
			campaignviwer.Show();
		}

		private void optionSetOperation_ValueChanged(object sender, EventArgs e)
		{
			// Only the branch matching the current value runs; a zero result offers Cancel and
			// Next, anything else leaves only Cancel.
			if ((OperationsEnum)optionSetOperation.Value == OperationsEnum.CustomerLists)
			{
				EnableNext(WirelessClient.ApplicationClient.ItemPermission("M0050A001") == 0 ? true : false);

			}
			if ((OperationsEnum)optionSetOperation.Value == OperationsEnum.Templates)
			{
				EnableNext(WirelessClient.ApplicationClient.ItemPermission("M0050A002") == 0 ? true : false);
			}
			if ((OperationsEnum)optionSetOperation.Value == OperationsEnum.RunCampaign)
			{
				EnableNext(WirelessClient.ApplicationClient.ItemPermission("M0050A003") == 0 ? true : false);
			}
		}

		private void EnableNext(bool enable)
		{
			if (enable)
			{
				WizardForm.SetupButtons(new WizardButtons[] { WizardButtons.Cancel, WizardButtons.Next });
			}
			else WizardForm.SetupButtons(WizardButtons.Cancel);
		}

		/// <summary>
		/// Adds this page as a part of a batch, so the container can satisfy the [Import] on
		/// Extension from the catalog of the extensions assembly.
		/// </summary>
		private void Compose()
		{
			// The extensions assembly is optional; the path is relative to the application folder,
			// and when it is absent no import is made and Extension stays null.
			if (System.IO.File.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
			{
				// The assembly is loaded by display name rather than from the path that was
				// checked.
				var catalog = new AssemblyCatalog(System.Reflection.Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
				var batch = new CompositionBatch();
				batch.AddPart(this);
				_container = new CompositionContainer(catalog);
				_container.Compose(batch);
			}
		}




        #region Designer Code

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet1;
        private TableLayoutPanel tableLayoutPanel;
        private Panel panelContent;
        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.Misc.UltraLabel labelTitle;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optionSetOperation;
        private Infragistics.Win.Misc.UltraLabel labelRun;
        private Infragistics.Win.Misc.UltraLabel labelTemplates;
        private Infragistics.Win.Misc.UltraLabel labelLists;
        private Infragistics.Win.Misc.UltraButton buttonViewLog;
        private Infragistics.Win.Misc.UltraLabel labelPermissionFilters;
        private Infragistics.Win.Misc.UltraLabel labelPermissionCampaign;
        private Infragistics.Win.Misc.UltraLabel labelPermissionTemplates;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Disposes the container built by Compose and clears the field, so a second Dispose
            // call skips it.
            if (disposing && (_container != null))
            {
                _container.Dispose();
                _container = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrontPage));
            this.ultraOptionSet1 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelContent = new System.Windows.Forms.Panel();
            this.labelPermissionCampaign = new Infragistics.Win.Misc.UltraLabel();
            this.labelPermissionTemplates = new Infragistics.Win.Misc.UltraLabel();
            this.labelPermissionFilters = new Infragistics.Win.Misc.UltraLabel();
            this.buttonViewLog = new Infragistics.Win.Misc.UltraButton();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.optionSetOperation = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.labelRun = new Infragistics.Win.Misc.UltraLabel();
            this.labelTemplates = new Infragistics.Win.Misc.UltraLabel();
            this.labelLists = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionSetOperation)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraOptionSet1
            // 
            appearance2.FontData.BoldAsString = "True";
            appearance2.FontData.Name = "Tahoma";
            appearance2.FontData.SizeInPoints = 9F;
            this.ultraOptionSet1.Appearance = appearance2;
            this.ultraOptionSet1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraOptionSet1.CheckedIndex = 0;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Manage Customer Lists";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Manage Templates";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Run Campaign";
            this.ultraOptionSet1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.ultraOptionSet1.ItemSpacingVertical = 110;
            this.ultraOptionSet1.Location = new System.Drawing.Point(27, 47);
            this.ultraOptionSet1.Name = "ultraOptionSet1";
            this.ultraOptionSet1.Size = new System.Drawing.Size(180, 356);
            this.ultraOptionSet1.TabIndex = 0;
            this.ultraOptionSet1.Text = "Manage Customer Lists";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 677F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel.Controls.Add(this.panelContent, 1, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 428F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(770, 500);
            this.tableLayoutPanel.TabIndex = 9;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.labelPermissionCampaign);
            this.panelContent.Controls.Add(this.labelPermissionTemplates);
            this.panelContent.Controls.Add(this.labelPermissionFilters);
            this.panelContent.Controls.Add(this.buttonViewLog);
            this.panelContent.Controls.Add(this.labelLine);
            this.panelContent.Controls.Add(this.labelTitle);
            this.panelContent.Controls.Add(this.optionSetOperation);
            this.panelContent.Controls.Add(this.labelRun);
            this.panelContent.Controls.Add(this.labelTemplates);
            this.panelContent.Controls.Add(this.labelLists);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(30, 39);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(671, 422);
            this.panelContent.TabIndex = 7;
            // 
            // labelPermissionCampaign
            // 
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(41)))), ((int)(((byte)(37)))));
            this.labelPermissionCampaign.Appearance = appearance3;
            this.labelPermissionCampaign.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelPermissionCampaign.Location = new System.Drawing.Point(16, 374);
            this.labelPermissionCampaign.Name = "labelPermissionCampaign";
            this.labelPermissionCampaign.Size = new System.Drawing.Size(188, 14);
            this.labelPermissionCampaign.TabIndex = 10;
            this.labelPermissionCampaign.Text = "Running campaigns is not permitted";
            this.labelPermissionCampaign.Visible = false;
            // 
            // labelPermissionTemplates
            // 
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(41)))), ((int)(((byte)(37)))));
            this.labelPermissionTemplates.Appearance = appearance4;
            this.labelPermissionTemplates.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelPermissionTemplates.Location = new System.Drawing.Point(16, 239);
            this.labelPermissionTemplates.Name = "labelPermissionTemplates";
            this.labelPermissionTemplates.Size = new System.Drawing.Size(188, 14);
            this.labelPermissionTemplates.TabIndex = 9;
            this.labelPermissionTemplates.Text = "Managing templates is not permitted";
            this.labelPermissionTemplates.Visible = false;
            // 
            // labelPermissionFilters
            // 
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(41)))), ((int)(((byte)(37)))));
            this.labelPermissionFilters.Appearance = appearance5;
            this.labelPermissionFilters.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelPermissionFilters.Location = new System.Drawing.Point(16, 106);
            this.labelPermissionFilters.Name = "labelPermissionFilters";
            this.labelPermissionFilters.Size = new System.Drawing.Size(188, 14);
            this.labelPermissionFilters.TabIndex = 8;
            this.labelPermissionFilters.Text = "Managing customer lists is not permitted";
            this.labelPermissionFilters.Visible = false;
            // 
            // buttonViewLog
            // 
            this.buttonViewLog.Location = new System.Drawing.Point(222, 377);
            this.buttonViewLog.Name = "buttonViewLog";
            this.buttonViewLog.Size = new System.Drawing.Size(212, 23);
            this.buttonViewLog.TabIndex = 7;
            this.buttonViewLog.Text = "View Log...";
            this.buttonViewLog.Click += new System.EventHandler(this.buttonViewLog_Click);
            // 
            // labelLine
            // 
            this.labelLine.BackColorInternal = System.Drawing.SystemColors.ControlDark;
            this.labelLine.Location = new System.Drawing.Point(3, 294);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(654, 1);
            this.labelLine.TabIndex = 6;
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(0, 1);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(624, 53);
            this.labelTitle.TabIndex = 4;
            this.labelTitle.Text = "This wizard allows you to manage the whole CRM subsystem. \r\n\r\nPlease choose what y" +
    "ou want to do:";
            // 
            // optionSetOperation
            // 
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.Name = "Tahoma";
            appearance1.FontData.SizeInPoints = 9F;
            this.optionSetOperation.Appearance = appearance1;
            this.optionSetOperation.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.optionSetOperation.CheckedIndex = 0;
            valueListItem4.DataValue = 0;
            valueListItem4.DisplayText = "Manage Customer Lists";
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = "Manage Templates";
            valueListItem6.DataValue = 2;
            valueListItem6.DisplayText = "Run Campaign";
            this.optionSetOperation.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.optionSetOperation.ItemSpacingVertical = 120;
            this.optionSetOperation.Location = new System.Drawing.Point(3, 24);
            this.optionSetOperation.Name = "optionSetOperation";
            this.optionSetOperation.Size = new System.Drawing.Size(180, 356);
            this.optionSetOperation.TabIndex = 0;
            this.optionSetOperation.Text = "Manage Customer Lists";
            this.optionSetOperation.ValueChanged += new System.EventHandler(this.optionSetOperation_ValueChanged);
            // 
            // labelRun
            // 
            this.labelRun.Location = new System.Drawing.Point(222, 312);
            this.labelRun.Name = "labelRun";
            this.labelRun.Size = new System.Drawing.Size(435, 74);
            this.labelRun.TabIndex = 3;
            this.labelRun.Text = "Send the advertisment messages to the customers using selected customer list and " +
    "template. \r\n\r\nYou will need to choose customer list and template and then confi" +
    "rm the start.";
            // 
            // labelTemplates
            // 
            this.labelTemplates.Location = new System.Drawing.Point(222, 215);
            this.labelTemplates.Name = "labelTemplates";
            this.labelTemplates.Size = new System.Drawing.Size(435, 75);
            this.labelTemplates.TabIndex = 2;
            this.labelTemplates.Text = resources.GetString("labelTemplates.Text");
            // 
            // labelLists
            // 
            this.labelLists.Location = new System.Drawing.Point(222, 65);
            this.labelLists.Name = "labelLists";
            this.labelLists.Size = new System.Drawing.Size(435, 138);
            this.labelLists.TabIndex = 1;
            this.labelLists.Text = resources.GetString("labelLists.Text");
            // 
            // FrontPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "FrontPage";
            this.Key = "FrontPage";
            this.Size = new System.Drawing.Size(770, 500);
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionSetOperation)).EndInit();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// The member order must match the DataValue of the optionSetOperation items, because
        /// GetData and the option handler cast that value directly.
        /// </summary>
        public enum OperationsEnum
        {
            CustomerLists,
            Templates,
            RunCampaign
        }
        #endregion
    }
}
