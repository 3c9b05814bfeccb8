/*
 * A user control that shows and edits the extra parameters of one service plan option: feature
 * type, account type, account categories, line type, an account-level flag and a component ID.
 * Assigning SelectedServicePlanOption loads the lookup lists from the service plan manager through
 * TransportFacade, binds them to the combo boxes and selects the option's stored IDs, using
 * defaults where an ID is zero. A change of account type reloads the category list, and right
 * after a new option is assigned it also checks the categories already linked to that option.
 * EndEdit copies the control values back onto the option, while SaveAccCategories saves the
 * categories through the multi-select control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using WW.Common.Data;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using Infragistics.Win.Misc;




namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	/// <summary>

	/// Summary description for ServicePlanOptionAdditionalParamPage

	/// This is a UserControl to configure the additional parameters

	/// of Plan Options.

	/// It loads the comboboxes that will be used to establish the various parameters, among them,

	/// Feature Types, Account Types and Line Types, and shows the ComponentID

	/// </summary>
	public class ServicePlanOptionAdditionalParamPage : UserControl
	{
		private ServicePlanOption _selectedServicePlanOption;
		
		private WirelessDataSet featureTypeDataSet;
		private WirelessDataSet accountTypeDataSet;
		private WirelessDataSet lineTypeDataSet;
		private WirelessDataSet accountCategoriesDataSet;	
		private System.ComponentModel.IContainer components;
		private UltraLabel ultraLabelCompID;
		private UltraLabel ultraLabelAccLevel;
		private UltraLabel ultraLabelLineType;
		private UltraLabel ultraLabelAccCat;
		private UltraLabel ultraLabelAccType;
		private UltraLabel ultraLabelPlanType;
		private UltraComboEditor featureTypeComboBox;
		private UltraComboEditor accountTypeComboBox;
		private UltraComboEditor lineTypeComboBox;
		private CheckBox accLevelCheckBox;
		private UltraTextEditor ultraTextEditorComponentID;
		/// <summary>
		/// Category IDs linked to the current option. They are loaded before the account type is
		/// set, because the ValueChanged handler passes them on when it looks up category names.
		/// </summary>
		private List<int> servicePlanOptionCategoryIDs = new List<int>();
		/// <summary>
		/// While this list is empty, the category check marks have not yet been applied for the
		/// current option. It is reset for each newly assigned option.
		/// </summary>
		private List<string> catNames = new List<string>();
		private multipleComboControl accCategoryUltraComboEditor;
		public ServicePlanOptionAdditionalParamPage()
		{
			InitializeComponent();
		}	
		public ServicePlanOption SelectedServicePlanOption
		{
			get
			{
				return this._selectedServicePlanOption;
			}
			set
			{
				// Assigning the same instance again does nothing, so the lookups are not reloaded.
				if (this._selectedServicePlanOption != value)
				{
					this._selectedServicePlanOption = value;
					this.OnSelectedServicePlanOptionChanged();
				}
			}
		}

		private void OnSelectedServicePlanOptionChanged()
		{
			// A null option disables the page and leaves the controls showing their previous
			// contents.
			if (this.SelectedServicePlanOption == null)
			{
				this.Enabled = false;
				return;
			}
			this.Enabled = true;
			
            // A component ID of 0 is shown as empty text, and EndEdit turns empty text back into
            // 0.
            this.ultraTextEditorComponentID.Text = SelectedServicePlanOption.OfferBook_FeatureProductDependency_ComponentID == 0 ? string.Empty : SelectedServicePlanOption.OfferBook_FeatureProductDependency_ComponentID.ToString();
            accLevelCheckBox.Checked = SelectedServicePlanOption.OfferBook_AccountLevel;
            
            //field FeatureType - plan types			
            this.featureTypeDataSet = TransportFacade.GetServicePlanManager().ServiceOperation<WirelessDataSet>(e => e.LoadFeatureTypes());
            featureTypeComboBox.DataSource = featureTypeDataSet.Fruit_FeatureType;
            featureTypeComboBox.DataBind();
            // A zero feature type puts a placeholder string in Value instead of an ID.
            if (SelectedServicePlanOption.Fruit_FeatureTypeID != 0)
                featureTypeComboBox.Value = SelectedServicePlanOption.Fruit_FeatureTypeID;
            else
                featureTypeComboBox.Value = "< Select >";

            //field Account Categories
            this.servicePlanOptionCategoryIDs = TransportFacade.GetServicePlanManager().ServiceOperation<List<int>>(e => e.LoadServicePlanOptionCategoryIDs(SelectedServicePlanOption.Identity));
			
            //field AccountTypes
            this.accountTypeDataSet = TransportFacade.GetServicePlanManager().ServiceOperation<WirelessDataSet>(e => e.LoadAccountTypes());
            accountTypeComboBox.DataSource = accountTypeDataSet.Fruit_UsedBy;
            accountTypeComboBox.DataBind();
            // The list is cleared before the account type is assigned, so that the handler raised
            // by that assignment loads and checks this option's categories.
            this.catNames = new List<string>();
            // If the new account type equals the old one, the handler is called by hand below.
            // This way the categories are reloaded even when the value does not change.
            object previousAccountType = accountTypeComboBox.Value;
            // A zero account type falls back to ID 3.
            if (SelectedServicePlanOption.Fruit_UsedByID != 0)
                accountTypeComboBox.Value = SelectedServicePlanOption.Fruit_UsedByID;
            else
                accountTypeComboBox.Value = 3;
            if (Equals(previousAccountType, accountTypeComboBox.Value))
                accountTypeComboBox_ValueChanged(accountTypeComboBox, EventArgs.Empty);

            //field Line Type
            this.lineTypeDataSet = TransportFacade.GetServicePlanManager().ServiceOperation<WirelessDataSet>(e => e.LoadLineTypes(0));
            lineTypeComboBox.DataSource = lineTypeDataSet.Fruit_LineTypes;
            lineTypeComboBox.DataBind();
            // A zero line type falls back to ID 3 in the same way.
            if (SelectedServicePlanOption.Fruit_LineTypeID != 0)
                lineTypeComboBox.Value = SelectedServicePlanOption.Fruit_LineTypeID;
            else
                lineTypeComboBox.Value = 3;

		}
         
		/// <summary>
		/// The controls are copied back only when the owning carrier's reference number is
		/// BILLPAYMENT_C30IPH. For any other carrier, every parameter is reset to 0 or false.
		/// </summary>
		public void EndEdit()
		{
            if (SelectedServicePlanOption.OwnerServicePlanOptionGroup.OwnerCarrier.ReferenceNumber == "BILLPAYMENT_C30IPH")
            {
                int componentID;
                // Empty text gives 0, text of "42" gives 42, and text that fails to parse leaves
                // the current ID unchanged.
                SelectedServicePlanOption.OfferBook_FeatureProductDependency_ComponentID = string.IsNullOrEmpty(this.ultraTextEditorComponentID.Text) ? 0 : (int.TryParse(this.ultraTextEditorComponentID.Text, out componentID) ? componentID : SelectedServicePlanOption.OfferBook_FeatureProductDependency_ComponentID);
                // With no feature type selected, the stored value is kept.
                if (featureTypeComboBox.SelectedItem != null)
                    SelectedServicePlanOption.Fruit_FeatureTypeID = Convert.ToInt32(featureTypeComboBox.SelectedItem.DataValue);
                // The account type and line type are read without a null check, so both combos are
                // expected to have a selected item here.
                SelectedServicePlanOption.Fruit_UsedByID = Convert.ToInt32(accountTypeComboBox.SelectedItem.DataValue);
                SelectedServicePlanOption.Fruit_LineTypeID = Convert.ToInt32(lineTypeComboBox.SelectedItem.DataValue);
                SelectedServicePlanOption.OfferBook_AccountLevel = accLevelCheckBox.Checked;
            }
            else
            {
                SelectedServicePlanOption.OfferBook_FeatureProductDependency_ComponentID = 0;
                SelectedServicePlanOption.Fruit_FeatureTypeID = 0;
                SelectedServicePlanOption.Fruit_UsedByID = 0;
                SelectedServicePlanOption.Fruit_LineTypeID = 0;
                SelectedServicePlanOption.OfferBook_AccountLevel = false;
            }
		}

        /// <summary>
        /// Returns false and saves nothing while the editor text is exactly "Select  ", with two
        /// trailing spaces. Otherwise it saves and returns true, passing true as the flag only when
        /// the text is "None".
        /// </summary>
        public bool SaveAccCategories()
        {
            if (accCategoryUltraComboEditor.Text != "Select  ")
            {
                if (accCategoryUltraComboEditor.Text == "None")
                {
                    accCategoryUltraComboEditor.SavePlanOptionsAccCategories(SelectedServicePlanOption.Identity, true);
                }
                else
                {
                    accCategoryUltraComboEditor.SavePlanOptionsAccCategories(SelectedServicePlanOption.Identity, false);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the multi-select, then fills it with the categories for the chosen account type
        /// ID. Check marks are applied only while catNames is empty, so a later account-type change
        /// by the user does not re-check the option's stored categories.
        /// </summary>
        private void accountTypeComboBox_ValueChanged(object sender, EventArgs e)
        {
            this.accCategoryUltraComboEditor.Reset();
            string[] colList = TransportFacade.GetServicePlanManager().ServiceOperation<List<string>>(o => o.LoadCategories(Convert.ToInt32(accountTypeComboBox.Value))).ToArray();
            accCategoryUltraComboEditor.SetColum(colList);
            if (this.catNames.Count == 0)
            {
                this.catNames = TransportFacade.GetServicePlanManager().ServiceOperation<List<string>>(o => o.LoadCategoryNames(Convert.ToInt32(accountTypeComboBox.Value), servicePlanOptionCategoryIDs));
                accCategoryUltraComboEditor.CheckListViewItems(this.catNames);
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            this.ultraLabelCompID = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelAccLevel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelLineType = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelAccCat = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelAccType = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPlanType = new Infragistics.Win.Misc.UltraLabel();
            this.featureTypeComboBox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.accountTypeComboBox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lineTypeComboBox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.accLevelCheckBox = new System.Windows.Forms.CheckBox();
            this.ultraTextEditorComponentID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.accCategoryUltraComboEditor = new MelreVex.Wireless.UIP.ServicePlanManagements.multipleComboControl();
            ((System.ComponentModel.ISupportInitialize)(this.featureTypeComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountTypeComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineTypeComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorComponentID)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelCompID
            // 
            appearance9.TextHAlignAsString = "Right";
            appearance9.TextVAlignAsString = "Middle";
            this.ultraLabelCompID.Appearance = appearance9;
            this.ultraLabelCompID.Location = new System.Drawing.Point(20, 147);
            this.ultraLabelCompID.Name = "ultraLabelCompID";
            this.ultraLabelCompID.Size = new System.Drawing.Size(93, 14);
            this.ultraLabelCompID.TabIndex = 160;
            this.ultraLabelCompID.Text = "Component ID:";
            // 
            // ultraLabelAccLevel
            // 
            appearance12.TextHAlignAsString = "Right";
            appearance12.TextVAlignAsString = "Middle";
            this.ultraLabelAccLevel.Appearance = appearance12;
            this.ultraLabelAccLevel.Location = new System.Drawing.Point(33, 119);
            this.ultraLabelAccLevel.Name = "ultraLabelAccLevel";
            this.ultraLabelAccLevel.Size = new System.Drawing.Size(80, 14);
            this.ultraLabelAccLevel.TabIndex = 159;
            this.ultraLabelAccLevel.Text = "Account Level:";
            // 
            // ultraLabelLineType
            // 
            appearance13.TextHAlignAsString = "Right";
            appearance13.TextVAlignAsString = "Middle";
            this.ultraLabelLineType.Appearance = appearance13;
            this.ultraLabelLineType.Location = new System.Drawing.Point(9, 93);
            this.ultraLabelLineType.Name = "ultraLabelLineType";
            this.ultraLabelLineType.Size = new System.Drawing.Size(104, 14);
            this.ultraLabelLineType.TabIndex = 158;
            this.ultraLabelLineType.Text = "Line Type:";
            // 
            // ultraLabelAccCat
            // 
            appearance10.TextHAlignAsString = "Right";
            appearance10.TextVAlignAsString = "Middle";
            this.ultraLabelAccCat.Appearance = appearance10;
            this.ultraLabelAccCat.Location = new System.Drawing.Point(15, 66);
            this.ultraLabelAccCat.Name = "ultraLabelAccCat";
            this.ultraLabelAccCat.Size = new System.Drawing.Size(98, 14);
            this.ultraLabelAccCat.TabIndex = 157;
            this.ultraLabelAccCat.Text = "Account Category:";
            // 
            // ultraLabelAccType
            // 
            appearance20.TextHAlignAsString = "Right";
            appearance20.TextVAlignAsString = "Middle";
            this.ultraLabelAccType.Appearance = appearance20;
            this.ultraLabelAccType.Location = new System.Drawing.Point(15, 38);
            this.ultraLabelAccType.Name = "ultraLabelAccType";
            this.ultraLabelAccType.Size = new System.Drawing.Size(98, 14);
            this.ultraLabelAccType.TabIndex = 156;
            this.ultraLabelAccType.Text = "Account Type:";
            // 
            // ultraLabelPlanType
            // 
            appearance21.TextHAlignAsString = "Right";
            appearance21.TextVAlignAsString = "Middle";
            this.ultraLabelPlanType.Appearance = appearance21;
            this.ultraLabelPlanType.Location = new System.Drawing.Point(33, 11);
            this.ultraLabelPlanType.Name = "ultraLabelPlanType";
            this.ultraLabelPlanType.Size = new System.Drawing.Size(80, 14);
            this.ultraLabelPlanType.TabIndex = 155;
            this.ultraLabelPlanType.Text = "Feature Type:";
            // 
            // featureTypeComboBox
            // 
            this.featureTypeComboBox.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.featureTypeComboBox.DisplayMember = "Name";
            this.featureTypeComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.featureTypeComboBox.Location = new System.Drawing.Point(128, 7);
            this.featureTypeComboBox.Name = "planTypeComboBox";
            this.featureTypeComboBox.NullText = "<Select>";
            this.featureTypeComboBox.Size = new System.Drawing.Size(114, 21);
            this.featureTypeComboBox.TabIndex = 161;
            this.featureTypeComboBox.ValueMember = "ID";
            // 
            // accountTypeComboBox
            // 
            this.accountTypeComboBox.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.accountTypeComboBox.DisplayMember = "Name";
            this.accountTypeComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.accountTypeComboBox.Location = new System.Drawing.Point(128, 34);
            this.accountTypeComboBox.Name = "accountTypeComboBox";
            this.accountTypeComboBox.Size = new System.Drawing.Size(114, 21);
            this.accountTypeComboBox.TabIndex = 162;
            this.accountTypeComboBox.ValueMember = "ID";
            this.accountTypeComboBox.ValueChanged += new System.EventHandler(this.accountTypeComboBox_ValueChanged);
            // 
            // lineTypeComboBox
            // 
            this.lineTypeComboBox.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.lineTypeComboBox.DisplayMember = "Name";
            this.lineTypeComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.lineTypeComboBox.Location = new System.Drawing.Point(128, 89);
            this.lineTypeComboBox.Name = "lineTypeComboBox";
            this.lineTypeComboBox.NullText = "<Select>";
            this.lineTypeComboBox.Size = new System.Drawing.Size(114, 21);
            this.lineTypeComboBox.TabIndex = 164;
            this.lineTypeComboBox.ValueMember = "ID";
            // 
            // accLevelCheckBox
            // 
            this.accLevelCheckBox.Checked = false;
            this.accLevelCheckBox.Location = new System.Drawing.Point(128, 116);
            this.accLevelCheckBox.Name = "accLevelCheckBox";
            this.accLevelCheckBox.Size = new System.Drawing.Size(15, 21);
            this.accLevelCheckBox.TabIndex = 165;
            // 
            // ultraTextEditorComponentID
            // 
            this.ultraTextEditorComponentID.Location = new System.Drawing.Point(128, 143);
            this.ultraTextEditorComponentID.MaxLength = 8;
            this.ultraTextEditorComponentID.Name = "ultraTextEditorComponentID";
            this.ultraTextEditorComponentID.Size = new System.Drawing.Size(110, 21);
            this.ultraTextEditorComponentID.TabIndex = 166;
            this.ultraTextEditorComponentID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraTextEditorComponentID_KeyPress);
            // 
            // accCategoryUltraComboEditor
            // 
            this.accCategoryUltraComboEditor.AllButtonEnable = true;
            this.accCategoryUltraComboEditor.AllButtonVisible = false;
            this.accCategoryUltraComboEditor.ArrangeWidth = true;
            this.accCategoryUltraComboEditor.Caption = "";
            this.accCategoryUltraComboEditor.DataMember = "";
            this.accCategoryUltraComboEditor.DataSource = null;
            this.accCategoryUltraComboEditor.EnabledSelectAllButton = true;
            this.accCategoryUltraComboEditor.Location = new System.Drawing.Point(128, 60);
            this.accCategoryUltraComboEditor.MaxCheckedItems = 0;
            this.accCategoryUltraComboEditor.Name = "accCategoryUltraComboEditor";
            this.accCategoryUltraComboEditor.SelectedRecords = "";
            this.accCategoryUltraComboEditor.ShowToolTip = false;
            this.accCategoryUltraComboEditor.Size = new System.Drawing.Size(216, 22);
            this.accCategoryUltraComboEditor.TabIndex = 167;
            // 
            // ServicePlanOptionAdditionalParamPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.accCategoryUltraComboEditor);
            this.Controls.Add(this.ultraTextEditorComponentID);
            this.Controls.Add(this.accLevelCheckBox);
            this.Controls.Add(this.lineTypeComboBox);
            this.Controls.Add(this.accountTypeComboBox);
            this.Controls.Add(this.featureTypeComboBox);
            this.Controls.Add(this.ultraLabelCompID);
            this.Controls.Add(this.ultraLabelAccLevel);
            this.Controls.Add(this.ultraLabelLineType);
            this.Controls.Add(this.ultraLabelAccCat);
            this.Controls.Add(this.ultraLabelAccType);
            this.Controls.Add(this.ultraLabelPlanType);
            this.Name = "ServicePlanOptionAdditionalParamPage";
            this.Size = new System.Drawing.Size(389, 198);
            ((System.ComponentModel.ISupportInitialize)(this.featureTypeComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountTypeComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineTypeComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorComponentID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Only digits and control keys such as backspace reach the editor. Together with MaxLength
        /// 8, a typed value is at most 99,999,999, which fits an int.
        /// </summary>
        private void ultraTextEditorComponentID_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }
	}
}
