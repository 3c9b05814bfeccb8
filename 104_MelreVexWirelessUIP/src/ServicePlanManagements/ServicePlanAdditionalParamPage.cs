/*
 * A WinForms control for viewing and editing a service plan's extra parameters: plan type, account
 * type, account categories, line type, package ID, component ID and a corporate flag. Assigning
 * SelectedServicePlan fetches lookup lists through the service plan manager, binds the combo boxes
 * and copies the plan's values into the controls, using defaults where a stored value is zero. The
 * account type handler refills the category list and, once per plan, checks the plan's saved
 * categories, so the plan's category IDs and the emptied catNames list must be in place before the
 * account type value is set. EndEdit writes the control values back to the plan, and
 * SaveAccCategories saves the category selection through the category editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelreVex.Wireless.UIP;
using WW.Common.Data;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract.ServicePlanManagements;
using Infragistics.Win;

namespace MelreVex.Wireless.UIP.ServicePlanManagements {
    public class ServicePlanAdditionalParamPage : UserControl {
        private ServicePlan _selectedServicePlan;
        private WirelessDataSet planTypeDataSet;
        private WirelessDataSet accountTypeDataSet;
        private WirelessDataSet lineTypeDataSet;
        private WirelessDataSet accountCategoriesDataSet;
        /// <summary>
        /// Category IDs stored for the current plan, loaded before the account type is set so the
        /// ValueChanged handler can turn them into names.
        /// </summary>
        private List<Int32> servicePlanCategoryIDs = new List<Int32>();
        /// <summary>
        /// Category names checked in the editor; while the list is non-empty the handler does not
        /// reload or re-check them.
        /// </summary>
        private List<string> catNames = new List<string>();

        public ServicePlanAdditionalParamPage() {
            InitializeComponent();
        }

        /// <summary>
        /// The reload runs only when a different plan reference is assigned, so assigning the same
        /// plan again does not refresh the controls.
        /// </summary>
        public ServicePlan SelectedServicePlan {
            get { return _selectedServicePlan; }
            set {
                if (_selectedServicePlan != value) {
                    _selectedServicePlan = value;
                    OnSelectedServicePlanChanged();
                }
            }
        }

        /// <summary>
        /// A null plan only disables the control, so the controls keep showing the previous plan's
        /// values.
        /// </summary>
        private void OnSelectedServicePlanChanged() {
            if (SelectedServicePlan == null) {
                Enabled = false;
                return;
            }
            Enabled = true;
            // Zero IDs are shown as empty text, and EndEdit turns empty text back into 0.
            ultraTextEditorPackID.Text = SelectedServicePlan.OfferBook_PackageID == 0 ? "" : SelectedServicePlan.OfferBook_PackageID.ToString();
            viewNetwork.Text = SelectedServicePlan.OfferBook_PlanProductDependency_ComponentID == 0 ? "" : SelectedServicePlan.OfferBook_PlanProductDependency_ComponentID.ToString();

            this.planTypeDataSet = TransportFacade.GetServicePlanManager().ServiceOperation(delegate(IServicePlanManager o) { return o.LoadPlanTypes(); });
            this.planTypeComboBox.DataSource = this.planTypeDataSet.Fruit_PlanTypes;
            this.planTypeComboBox.DataBind();
            // Zero means no plan type is stored, so the combo falls back to ID 1.
            if (SelectedServicePlan.Fruit_PlanTypeID != 0) {
                this.planTypeComboBox.Value = SelectedServicePlan.Fruit_PlanTypeID;
            } else {
                this.planTypeComboBox.Value = 1;
            }

            // Must run before the account type combo is set, because
            // accountTypeComboBox_ValueChanged reads these IDs.
            this.servicePlanCategoryIDs = TransportFacade.GetServicePlanManager().ServiceOperation(delegate(IServicePlanManager o) { return o.LoadServicePlanCategoryIDs(SelectedServicePlan.Identity); });
            this.accountTypeDataSet = TransportFacade.GetServicePlanManager().ServiceOperation(delegate(IServicePlanManager o) { return o.LoadAccountTypes(); });
            this.accountTypeComboBox.DataSource = this.accountTypeDataSet.Fruit_UsedBy;
            this.accountTypeComboBox.DataBind();
            // Emptied so the account type handler reloads the checked category names for this
            // plan.
            this.catNames = new List<string>();
            object previousAccountType = this.accountTypeComboBox.Value;
            if (SelectedServicePlan.Fruit_UsedByID != 0) {
                this.accountTypeComboBox.Value = SelectedServicePlan.Fruit_UsedByID;
            } else {
                this.accountTypeComboBox.Value = 3;
            }
            // If the account type value is the same as before, the handler is called directly so
            // the category list and checks are still rebuilt for the new plan.
            if (Equals(previousAccountType, this.accountTypeComboBox.Value))
                accountTypeComboBox_ValueChanged(this.accountTypeComboBox, EventArgs.Empty);
            
            // Line types are always requested with the argument 1, whatever the plan or account
            // type.
            this.lineTypeDataSet = TransportFacade.GetServicePlanManager().ServiceOperation(delegate(IServicePlanManager o) { return o.LoadLineTypes(1); });
            this.lineTypeComboBox.DataSource = this.lineTypeDataSet.Fruit_LineTypes;
            this.lineTypeComboBox.DataBind();
            if (SelectedServicePlan.Fruit_LineTypeID != 0) {
                this.lineTypeComboBox.Value = SelectedServicePlan.Fruit_LineTypeID;
            }else {
                // With no stored line type the value is set to a placeholder string rather than an
                // ID; if no item ends up selected, EndEdit leaves Fruit_LineTypeID unchanged.
                this.lineTypeComboBox.Value = "< Select >";
            }

            corporateCheckBox.Checked = SelectedServicePlan.Fruit_IsCorporate;
        }

        /// <summary>
        /// Expects SelectedServicePlan, its group and its carrier to be set. For any carrier other
        /// than "BILLPAYMENT_C30IPH" all fields edited here are reset to 0 or false, whatever the
        /// controls show.
        /// </summary>
        public void EndEdit() {
            if (SelectedServicePlan.OwnerServicePlanGroup.OwnerCarrier.ReferenceNumber != "BILLPAYMENT_C30IPH") {
                SelectedServicePlan.Fruit_LineTypeID = 0;
                SelectedServicePlan.Fruit_PlanTypeID = 0;
                SelectedServicePlan.Fruit_UsedByID = 0;
                SelectedServicePlan.OfferBook_PackageID = 0;
                SelectedServicePlan.OfferBook_PlanProductDependency_ComponentID = 0;
                SelectedServicePlan.Fruit_IsCorporate = false;
            } else {
                int componentID;
                // Empty text gives 0, text that parses gives the number, and any other text keeps
                // the plan's current value; for example "" gives 0 and "1234" gives 1234.
                SelectedServicePlan.OfferBook_PlanProductDependency_ComponentID = string.IsNullOrEmpty(viewNetwork.Text) ? 0 : (int.TryParse(viewNetwork.Text, out componentID) ? componentID : SelectedServicePlan.OfferBook_PlanProductDependency_ComponentID);
                // Plan type and account type assume an item is selected in each combo.
                SelectedServicePlan.Fruit_PlanTypeID = Convert.ToInt32(planTypeComboBox.SelectedItem.DataValue);
                SelectedServicePlan.Fruit_UsedByID = Convert.ToInt32(accountTypeComboBox.SelectedItem.DataValue);
                if(lineTypeComboBox.SelectedItem != null){
                    SelectedServicePlan.Fruit_LineTypeID = Convert.ToInt32(lineTypeComboBox.SelectedItem.DataValue);
                }
                int packageID;
                SelectedServicePlan.OfferBook_PackageID = string.IsNullOrEmpty(ultraTextEditorPackID.Text) ? 0 : (int.TryParse(ultraTextEditorPackID.Text, out packageID) ? packageID : SelectedServicePlan.OfferBook_PackageID);
                SelectedServicePlan.Fruit_IsCorporate = corporateCheckBox.Checked;
            }
        }

        /// <summary>
        /// Returns false and saves nothing when the editor text is "Select  " (with two trailing
        /// spaces); "&lt;All&gt;" passes true to the save, any other text passes false.
        /// </summary>
        public bool SaveAccCategories() {
            if (accCategoryUltraComboEditor.Text != "Select  ") {
                if(accCategoryUltraComboEditor.Text == "<All>")
                    accCategoryUltraComboEditor.SavePlansAccCategories(SelectedServicePlan.Identity, true);
                else
                    accCategoryUltraComboEditor.SavePlansAccCategories(SelectedServicePlan.Identity, false);
                return true;
            }
            else
                return false;
        }

        private void accountTypeComboBox_ValueChanged(object sender, EventArgs e) {
            accCategoryUltraComboEditor.Reset();
            // Categories are fetched for the chosen account type ID, and the editor is reset first
            // so items from the previous type are removed.
            List<string> accCategories = TransportFacade.GetServicePlanManager().ServiceOperation(delegate(IServicePlanManager o) { return o.LoadCategories(Convert.ToInt32(accountTypeComboBox.Value)); }).ToList();
            accCategoryUltraComboEditor.SetColum(accCategories.ToArray());
            // The checked category names are loaded only once per plan. Later account type
            // changes refill the list but do not re-check items.
            if (catNames.Count == 0) {
                // Resolves the plan's category IDs to names for this account type; if the result
                // is empty, the next account type change tries again.
                catNames = TransportFacade.GetServicePlanManager().ServiceOperation(delegate(IServicePlanManager o) { return o.LoadCategoryNames(Convert.ToInt32(accountTypeComboBox.Value), servicePlanCategoryIDs); });
                accCategoryUltraComboEditor.CheckListViewItems(catNames);
            }
        }

        private void planTypeComboBox_ValueChanged(object sender, EventArgs e) {
            // Plan type "2" forces the corporate flag off and locks it; any other value unlocks it
            // but does not restore an earlier check.
            if (this.planTypeComboBox.Value != null && this.planTypeComboBox.Value.ToString() == "2") {
                corporateCheckBox.Checked = false;
                corporateCheckBox.Enabled = false;
            } else {
                corporateCheckBox.Enabled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            this.ultraLabelCompID = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPackID = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelLineType = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelAccCat = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelAccType = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPlanType = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelCorporate = new Infragistics.Win.Misc.UltraLabel();
            this.planTypeComboBox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.accountTypeComboBox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lineTypeComboBox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.viewNetwork = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditorPackID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.accCategoryUltraComboEditor = new multipleComboControl();
            this.corporateCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.planTypeComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountTypeComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineTypeComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewNetwork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorPackID)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelCorporate
            // 
            appearance20.TextHAlignAsString = "Right";
            appearance20.TextVAlignAsString = "Middle";
            this.ultraLabelCorporate.Appearance = appearance20;
            this.ultraLabelCorporate.Location = new System.Drawing.Point(18, 174);
            this.ultraLabelCorporate.Name = "ultraLabelCorporate";
            this.ultraLabelCorporate.Size = new System.Drawing.Size(93, 14);
            this.ultraLabelCorporate.TabIndex = 160;
            this.ultraLabelCorporate.Text = "Corporate:";
            // 
            // ultraLabelCompID
            // 
            appearance19.TextHAlignAsString = "Right";
            appearance19.TextVAlignAsString = "Middle";
            this.ultraLabelCompID.Appearance = appearance19;
            this.ultraLabelCompID.Location = new System.Drawing.Point(20, 147);
            this.ultraLabelCompID.Name = "ultraLabelCompID";
            this.ultraLabelCompID.Size = new System.Drawing.Size(93, 14);
            this.ultraLabelCompID.TabIndex = 160;
            this.ultraLabelCompID.Text = "Component ID:";
            // 
            // ultraLabelPackID
            // 
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabelPackID.Appearance = appearance1;
            this.ultraLabelPackID.Location = new System.Drawing.Point(43, 120);
            this.ultraLabelPackID.Name = "ultraLabelPackID";
            this.ultraLabelPackID.Size = new System.Drawing.Size(70, 14);
            this.ultraLabelPackID.TabIndex = 159;
            this.ultraLabelPackID.Text = "Package ID:";
            // 
            // ultraLabelLineType
            // 
            appearance17.TextHAlignAsString = "Right";
            appearance17.TextVAlignAsString = "Middle";
            this.ultraLabelLineType.Appearance = appearance17;
            this.ultraLabelLineType.Location = new System.Drawing.Point(9, 93);
            this.ultraLabelLineType.Name = "ultraLabelLineType";
            this.ultraLabelLineType.Size = new System.Drawing.Size(104, 14);
            this.ultraLabelLineType.TabIndex = 158;
            this.ultraLabelLineType.Text = "Line Type:";
            // 
            // ultraLabelAccCat
            // 
            appearance16.TextHAlignAsString = "Right";
            appearance16.TextVAlignAsString = "Middle";
            this.ultraLabelAccCat.Appearance = appearance16;
            this.ultraLabelAccCat.Location = new System.Drawing.Point(15, 66);
            this.ultraLabelAccCat.Name = "ultraLabelAccCat";
            this.ultraLabelAccCat.Size = new System.Drawing.Size(98, 14);
            this.ultraLabelAccCat.TabIndex = 157;
            this.ultraLabelAccCat.Text = "Account Category:";
            // 
            // ultraLabelAccType
            // 
            appearance15.TextHAlignAsString = "Right";
            appearance15.TextVAlignAsString = "Middle";
            this.ultraLabelAccType.Appearance = appearance15;
            this.ultraLabelAccType.Location = new System.Drawing.Point(15, 38);
            this.ultraLabelAccType.Name = "ultraLabelAccType";
            this.ultraLabelAccType.Size = new System.Drawing.Size(98, 14);
            this.ultraLabelAccType.TabIndex = 156;
            this.ultraLabelAccType.Text = "Account Type:";
            // 
            // ultraLabelPlanType
            // 
            appearance14.TextHAlignAsString = "Right";
            appearance14.TextVAlignAsString = "Middle";
            this.ultraLabelPlanType.Appearance = appearance14;
            this.ultraLabelPlanType.Location = new System.Drawing.Point(53, 11);
            this.ultraLabelPlanType.Name = "ultraLabelPlanType";
            this.ultraLabelPlanType.Size = new System.Drawing.Size(60, 14);
            this.ultraLabelPlanType.TabIndex = 155;
            this.ultraLabelPlanType.Text = "Plan Type:";
            // 
            // planTypeComboBox
            // 
            this.planTypeComboBox.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.planTypeComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.planTypeComboBox.DisplayMember = "Name";
            this.planTypeComboBox.ValueMember = "ID";
            this.planTypeComboBox.Location = new System.Drawing.Point(128, 7);
            this.planTypeComboBox.Name = "planTypeComboBox";
            this.planTypeComboBox.Size = new System.Drawing.Size(114, 21);
            this.planTypeComboBox.TabIndex = 161;
            this.planTypeComboBox.ValueChanged += new System.EventHandler(this.planTypeComboBox_ValueChanged);
            // 
            // accountTypeComboBox
            // 
            this.accountTypeComboBox.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.accountTypeComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.accountTypeComboBox.DisplayMember = "Name";
            this.accountTypeComboBox.ValueMember = "ID";
            this.accountTypeComboBox.Location = new System.Drawing.Point(128, 34);
            this.accountTypeComboBox.Name = "accountTypeComboBox";
            this.accountTypeComboBox.Size = new System.Drawing.Size(114, 21);
            this.accountTypeComboBox.TabIndex = 162;
            this.accountTypeComboBox.ValueChanged += new System.EventHandler(this.accountTypeComboBox_ValueChanged);
            // 
            // lineTypeComboBox
            // 
            this.lineTypeComboBox.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.lineTypeComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.lineTypeComboBox.DisplayMember = "Name";
            this.lineTypeComboBox.ValueMember = "ID";
            this.lineTypeComboBox.Location = new System.Drawing.Point(128, 89);
            this.lineTypeComboBox.Name = "lineTypeComboBox";
            this.lineTypeComboBox.NullText = "<Select>";
            this.lineTypeComboBox.Size = new System.Drawing.Size(114, 21);
            this.lineTypeComboBox.TabIndex = 164;
            // 
            // viewNetwork
            // 
            this.viewNetwork.Location = new System.Drawing.Point(128, 143);
            this.viewNetwork.Name = "viewNetwork";
            this.viewNetwork.Size = new System.Drawing.Size(110, 21);
            this.viewNetwork.MaxLength = 8;
            this.viewNetwork.TabIndex = 165;
            this.viewNetwork.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.viewNetwork_KeyPress);
            // 
            // ultraTextEditorPackID
            // 
            this.ultraTextEditorPackID.Location = new System.Drawing.Point(128, 116);
            this.ultraTextEditorPackID.Name = "ultraTextEditorPackID";
            this.ultraTextEditorPackID.Size = new System.Drawing.Size(110, 21);
            this.ultraTextEditorPackID.MaxLength = 8;
            this.ultraTextEditorPackID.TabIndex = 166;
            this.ultraTextEditorPackID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraTextEditorPackID_KeyPress);
            // 
            // accCategoryUltraComboEditor
            // 
            this.accCategoryUltraComboEditor.AllButtonEnable = true;
            this.accCategoryUltraComboEditor.AllButtonVisible = false;
            this.accCategoryUltraComboEditor.ArrangeWidth = true;
            this.accCategoryUltraComboEditor.DataMember = "";
            this.accCategoryUltraComboEditor.Text = "<Select>";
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
            // corporateCheckBox
            // 
            this.corporateCheckBox.Location = new System.Drawing.Point(128, 171);
            this.corporateCheckBox.Name = "corporateCheckBox";
            this.corporateCheckBox.Size = new System.Drawing.Size(15, 21);
            this.corporateCheckBox.TabIndex = 168;
            this.corporateCheckBox.Checked = false;
            // 
            // ServicePlanAdditionalParamPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.accCategoryUltraComboEditor);
            this.Controls.Add(this.ultraTextEditorPackID);
            this.Controls.Add(this.viewNetwork);
            this.Controls.Add(this.lineTypeComboBox);
            this.Controls.Add(this.accountTypeComboBox);
            this.Controls.Add(this.planTypeComboBox);
            this.Controls.Add(this.ultraLabelCompID);
            this.Controls.Add(this.ultraLabelPackID);
            this.Controls.Add(this.ultraLabelLineType);
            this.Controls.Add(this.ultraLabelAccCat);
            this.Controls.Add(this.ultraLabelAccType);
            this.Controls.Add(this.ultraLabelPlanType);
            this.Controls.Add(this.ultraLabelCorporate);
            this.Controls.Add(this.corporateCheckBox);
            this.Name = "ServicePlanAdditionalParamPage";
            this.Size = new System.Drawing.Size(216, 40);
            ((System.ComponentModel.ISupportInitialize)(this.planTypeComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountTypeComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineTypeComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewNetwork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorPackID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        

        }
        #endregion

        #region Member Variables
        private IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCompID;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPackID;
        private Infragistics.Win.Misc.UltraLabel ultraLabelLineType;
        private Infragistics.Win.Misc.UltraLabel ultraLabelAccCat;
        private Infragistics.Win.Misc.UltraLabel ultraLabelAccType;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPlanType;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCorporate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor planTypeComboBox;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor accountTypeComboBox;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor lineTypeComboBox;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor viewNetwork;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorPackID;
        private multipleComboControl accCategoryUltraComboEditor;
        private System.Windows.Forms.CheckBox corporateCheckBox;

        #endregion

        private void ultraTextEditorPackID_KeyPress(object sender, KeyPressEventArgs e) {
            // Blocks any key that is neither a digit nor a control character such as Backspace;
            // non-numeric text that still reaches the box is handled by TryParse in EndEdit.
            e.Handled = (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar));
        }

        private void viewNetwork_KeyPress(object sender, KeyPressEventArgs e) {
            // Same digit-only filter as the package ID box, for the component ID.
            e.Handled = (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar));
        }

    }
}
