/*
 * Runs a wizard page where the user picks which customer type a campaign targets, stored on a
 * CampaignSlip. The constructor first fills the CRM and activation imports through MEF, then
 * builds the controls. SetData loads the slip's type into the option set, and GetData writes the
 * checked value back into the same slip. OnShowPage sets the titles, drops the activated option
 * when activation is off, and rewrites the texts from the CRM extension.
 */
using ValnoLia.Contract;
using ValnoLia.Contract.Extensions.DocumentFramework;
using ValnoLia.Contract.Extensions.DocumentFramework.CRM;
using ValnoLia.Client.CRM.Properties;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using System.IO;

namespace ValnoLia.Client.CRM.MainScreen
{
    /// <summary>
    /// Customer type selection page
    /// </summary>
    internal class CustomerTypePage : WizardPageBase
    {
        /// <summary>
        /// Starts non-null so GetData can run before SetData.
        /// </summary>
        private CampaignSlip _campaignslip = new CampaignSlip();
        /// <summary>
        /// Owns the composed parts; it is disposed with the page.
        /// </summary>
        private CompositionContainer _container;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Panel panelContent;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel2;
        private UltraOptionSet optionSetCustomerType;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel3;
        private UltraLabel labelAllCustomers;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerTypePage()
        {
            Compose();
            InitializeComponent();
        }

        /// <summary>
        /// On show.
        /// </summary>
        public override void OnShowPage()
        {
            SetWizardTitle(Resources.MainWizardCustomerTypeTitle);

            SetWizardSubTitle(Resources.MainWizardCustomerTypeSubtitle);

            // The count check makes the removal happen only once. After it three items are left,
            // so showing the page again does not remove a second item.
            if (ActivationExtension != null && optionSetCustomerType.Items.Count > 3 && !ActivationExtension.IsActivationEnabled)
            {
                // The labels are moved from the bottom up, so each position is copied before it is
                // overwritten. This closes the gap left by the hidden label.
                ultraLabel5.Location = ultraLabel4.Location;
                ultraLabel4.Location = ultraLabel3.Location;
                ultraLabel3.Visible = false;
                optionSetCustomerType.Items.RemoveAt((int)CustomerType.ActivatedCustomers);
            }

            // The caption writes find each item by its place in the list, which moves up by one
            // after the activated item is removed.
            if (CRMExtension != null)
            {
				labelAllCustomers.Text = CRMExtension.GetString(CustomerType.AllCustomers);
				ultraLabel3.Text = CRMExtension.GetString(CustomerType.ActivatedCustomers);
				ultraLabel4.Text = CRMExtension.GetString(CustomerType.NonActivatedCustomers);
				SetItemCaption(CustomerType.AllCustomers);
				SetItemCaption(CustomerType.ActivatedCustomers);
				SetItemCaption(CustomerType.NonActivatedCustomers);
			}
		}


		/// <summary>
		/// Set data.
		/// </summary>
		public override void SetData(object data)
        {
            _campaignslip = data as CampaignSlip;
            if (_campaignslip == null)
            {
                return;
            }
            // DBNull stands for no type chosen, so the option set shows nothing checked rather
            // than a default item.
            optionSetCustomerType.Value = _campaignslip.CustomerType == null ? DBNull.Value : _campaignslip.CustomerType;
        }

        /// <summary>
        /// Get data.
        /// </summary>
        public override object GetData()
        {
            // Maps DBNull back to null, the reverse of SetData, and returns the same slip instance
            // that SetData received.
            _campaignslip.CustomerType = optionSetCustomerType.Value == DBNull.Value ? null : optionSetCustomerType.Value;
            return _campaignslip;
        }

        private void SetItemCaption(CustomerType type)
        {
            // The items sit in the enum's order (their data values are not the enum values); once
            // the activated item is removed, three are left and those below it sit one place up.
            int index = (int)type;
            // With four items, the non-activated option is the third one (index 2). Once the
            // activated item is removed it sits at index 1 of three, so the index drops by one.
            // The removed item itself has nothing to caption.
            if (optionSetCustomerType.Items.Count == 3 && type >= CustomerType.ActivatedCustomers)
            {
                if (type == CustomerType.ActivatedCustomers)
                    return;
                index--;
            }
            optionSetCustomerType.Items[index].DisplayText = CRMExtension.GetCustomerTypeCaption(type);
        }

        /// <summary>
        /// CRM extension instance.
        /// </summary>
        [Import]
		private ICRMExtension CRMExtension { get; set; }

		/// <summary>
		/// This stays null when no extension assembly was composed, and OnShowPage then keeps all
		/// four options.
		/// </summary>
		[Import]

		private IActivationModuleExtension ActivationExtension { get; set; }

		/// <summary>
		/// Compose.
		/// </summary>
		private void Compose()
        {
            // The relative path is resolved against the application folder, not the
            // current working directory.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                // The assembly is loaded by display name, so the runtime's normal probing finds
                // it. The File.Exists check only decides whether to try.
                AssemblyCatalog catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                CompositionBatch batch = new CompositionBatch();
                batch.AddPart(this);
                _container = new CompositionContainer(catalog);
                // Composing the batch fills this page's Import properties from the catalog's
                // exports before InitializeComponent runs.
                _container.Compose(batch);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && (_container != null))
            {
                // Disposing the container also releases the parts it created for the imports.
                _container.Dispose();
                _container = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The first item's data value comes from the resources, and the others use 0, 1 and 2.
        /// Because these do not match the list positions, captions are set by position.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ValueListItem valueListItem1 = new ValueListItem();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomerTypePage));
            ValueListItem valueListItem2 = new ValueListItem();
            ValueListItem valueListItem3 = new ValueListItem();
            ValueListItem valueListItem4 = new ValueListItem();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.panelContent = new Panel();
            this.ultraLabel6 = new UltraLabel();
            this.ultraLabel5 = new UltraLabel();
            this.ultraLabel4 = new UltraLabel();
            this.ultraLabel3 = new UltraLabel();
            this.labelAllCustomers = new UltraLabel();
            this.ultraLabel2 = new UltraLabel();
            this.optionSetCustomerType = new UltraOptionSet();
            this.tableLayoutPanel.SuspendLayout();
            this.panelContent.SuspendLayout();
            ((ISupportInitialize)(this.optionSetCustomerType)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 506F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel.Controls.Add(this.panelContent, 1, 1);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 342F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new Size(692, 489);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.ultraLabel6);
            this.panelContent.Controls.Add(this.ultraLabel5);
            this.panelContent.Controls.Add(this.ultraLabel4);
            this.panelContent.Controls.Add(this.ultraLabel3);
            this.panelContent.Controls.Add(this.labelAllCustomers);
            this.panelContent.Controls.Add(this.ultraLabel2);
            this.panelContent.Controls.Add(this.optionSetCustomerType);
            this.panelContent.Dock = DockStyle.Fill;
            this.panelContent.Location = new Point(58, 76);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new Size(500, 336);
            this.panelContent.TabIndex = 0;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.BorderStyleOuter = UIElementBorderStyle.Etched;
            this.ultraLabel6.Location = new Point(7, 97);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new Size(483, 2);
            this.ultraLabel6.TabIndex = 16;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new Point(235, 267);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new Size(240, 52);
            this.ultraLabel5.TabIndex = 20;
            this.ultraLabel5.Text = "The customers who haven't bought anything, but provided some information like carriers, model phone etc.";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new Point(235, 193);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new Size(240, 52);
            this.ultraLabel4.TabIndex = 19;
            this.ultraLabel4.Text = "The customers who haven't bought activations but bought any goods will be selected.";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new Point(235, 119);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new Size(240, 67);
            this.ultraLabel3.TabIndex = 18;
            this.ultraLabel3.Text = "Only activated customer will be selected, i.e. tha customers which have have bought the activations, not depend on the current status fo the activations (expired and cancelled are included).";
            // 
            // labelAllCustomers
            // 
            this.labelAllCustomers.Location = new Point(235, 45);
            this.labelAllCustomers.Name = "labelAllCustomers";
            this.labelAllCustomers.Size = new Size(240, 55);
            this.labelAllCustomers.TabIndex = 17;
            this.labelAllCustomers.Text = "All customers will be filtered, including activated and non-activatesd, and prospect customers.";
            // 
            // ultraLabel2
            // 
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.Name = "Tahoma";
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.Location = new Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(319, 15);
            this.ultraLabel2.TabIndex = 10;
            this.ultraLabel2.Text = "Which customer &type would you like send messages to:";
            // 
            // optionSetCustomerType
            // 
            this.optionSetCustomerType.BorderStyle = UIElementBorderStyle.None;
            this.optionSetCustomerType.CheckedIndex = 0;
            this.optionSetCustomerType.ItemAppearance = appearance2;
            valueListItem1.DataValue = resources.GetObject("valueListItem1.DataValue");
            valueListItem1.DisplayText = "All Customers";
            valueListItem2.DataValue = 0;
            valueListItem2.DisplayText = "Activated Customers";
            valueListItem3.DataValue = 1;
            valueListItem3.DisplayText = "Non‒Activated Customers";
            valueListItem4.DataValue = 2;
            valueListItem4.DisplayText = "Prospects";
            this.optionSetCustomerType.Items.Add(valueListItem1);
            this.optionSetCustomerType.Items.Add(valueListItem2);
            this.optionSetCustomerType.Items.Add(valueListItem3);
            this.optionSetCustomerType.Items.Add(valueListItem4);
            this.optionSetCustomerType.ItemSpacingVertical = 60;
            this.optionSetCustomerType.Location = new Point(7, 16);
            this.optionSetCustomerType.Name = "optionSetCustomerType";
            this.optionSetCustomerType.Size = new Size(180, 284);
            this.optionSetCustomerType.TabIndex = 11;
            this.optionSetCustomerType.Text = "All Customers";
            // 
            // CustomerTypePage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Key = "CustomerType";
            this.Name = "CustomerTypePage";
            this.Size = new Size(692, 489);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            ((ISupportInitialize)(this.optionSetCustomerType)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
