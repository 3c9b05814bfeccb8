using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Windows.Controls;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinCalcManager;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using WirelessClient;
using WirelessClient.Manage.Businesses.BusinessAddressBook.Controls;
using WirelessClient.NewProduct;
using WW.Controls;

namespace MelreVex.Manage.Product;

public partial class ProductEditor : CWirelessBaseEditDetailsForm, IWirelessForm
{

	private Label labelName;

	private Label labelTypeValue;

	private Label labelUPC;

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand(string.Empty, -1);
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
		Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
		Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(19400617);
		System.Windows.Forms.GroupBox grpPicture;
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductEditor));
		Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand(string.Empty, -1);
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SKU");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cost");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsPrimary");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VendorName");
		Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
		Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
		Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(19400617);
		Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand(string.Empty, -1);
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsAllow");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierName", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServicePlanGroups");
		Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ServicePlanGroups", 0);
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServicePlanGroupID");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierID");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupName");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServicePlansPricing");
		Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ServicePlansPricing", 1);
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanName");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsAllowToSell");
		Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook3 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
		Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
		Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(19400617);
		Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand(string.Empty, -1);
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Store");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MinSalePrice");
		Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailSalePrice");
		Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NotAllStore");
		Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("NotAllStore", 0);
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Store");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MinSalePrice");
		Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailSalePrice");
		Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NotAllStore");
		Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook4 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
		Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
		Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(19400617);
		Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand(string.Empty, -1);
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UPC");
		Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook5 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
		Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
		Infragistics.Win.ValueList valueList5 = new Infragistics.Win.ValueList(19400617);
		Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand(string.Empty, -1);
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FeatureID");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FeatureName");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Rate");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsChecked");
		Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand10 = new Infragistics.Win.UltraWinGrid.UltraGridBand(string.Empty, -1);
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MinLength");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MaxLength");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Number", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsUnique");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsRequired");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsPrimary");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Active");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Label");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
		Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook6 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
		Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
		Infragistics.Win.ValueList valueList6 = new Infragistics.Win.ValueList(19400617);
		Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand11 = new Infragistics.Win.UltraWinGrid.UltraGridBand(string.Empty, -1);
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SuggestItemID");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanValidation");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DiscWithPlan");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MaxDiscWithPlan");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DiscWithOutPlan");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MaxDiscWithOutPlan");
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
		Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook7 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
		Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
		Infragistics.Win.ValueList valueList7 = new Infragistics.Win.ValueList(19400617);
		Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
		Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
		this.btnDelete = new System.Windows.Forms.Button();
		this.btnBrowseForLogo = new System.Windows.Forms.Button();
		this.txtLogoFilePath = new System.Windows.Forms.TextBox();
		this.labelPoint2 = new System.Windows.Forms.Label();
		this.labelPoint1 = new System.Windows.Forms.Label();
		this.label10 = new System.Windows.Forms.Label();
		this.label11 = new System.Windows.Forms.Label();
		this.pnlLogoMaxSize = new System.Windows.Forms.Panel();
		this.pbxLogo = new System.Windows.Forms.PictureBox();
		this.imageChooser = new MelreVex.Wireless.Windows.Controls.ImageChooser();
		this.summary = new ValnoLia.Client.HtmlEditor.HtmlEditorControl();
		this.dgVendors = new Infragistics.Win.UltraWinGrid.UltraGrid();
		this.ultraGrid_Carriers = new Infragistics.Win.UltraWinGrid.UltraGrid();
		this.dgStores = new Infragistics.Win.UltraWinGrid.UltraGrid();
		this.dgUPCAliases = new Infragistics.Win.UltraWinGrid.UltraGrid();
		this.btnClose = new System.Windows.Forms.Button();
		this.btnAction = new System.Windows.Forms.Button();
		this.btnViewSerail = new System.Windows.Forms.Button();
		this.label2 = new System.Windows.Forms.Label();
		this.cbxSystemCategory = new System.Windows.Forms.ComboBox();
		this.lblQty = new System.Windows.Forms.Label();
		this.lblQtyLabel = new System.Windows.Forms.Label();
		this.cbxCategories = new WW.Controls.DropDownBox();
		this.cbxDepartments = new WW.Controls.DropDownBox();
		this.sbxVendors = new WW.Controls.SelectBox();
		this.txtCost = new WW.Controls.CurrencyBox();
		this.btnCategories = new System.Windows.Forms.Button();
		this.btnDepartments = new System.Windows.Forms.Button();
		this.label8 = new System.Windows.Forms.Label();
		this.label7 = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.labelOfferBookCat = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.cbxIntentoryType = new System.Windows.Forms.ComboBox();
		this.txtUPC = new System.Windows.Forms.TextBox();
		this.label3 = new System.Windows.Forms.Label();
		this.cbxActive = new System.Windows.Forms.CheckBox();
		this.txtShortName = new System.Windows.Forms.TextBox();
		this.txtFullName = new System.Windows.Forms.TextBox();
		this.label1 = new System.Windows.Forms.Label();
		this.lblCompanyLegalName = new System.Windows.Forms.Label();
		this.panel_PlanPricing = new System.Windows.Forms.Panel();
		this.label9 = new System.Windows.Forms.Label();
		this.label13 = new System.Windows.Forms.Label();
		this.currencyBox_MinPrice = new WW.Controls.CurrencyBox();
		this.currencyBox_Price = new WW.Controls.CurrencyBox();
		this.tabPage_SalesPricing = new System.Windows.Forms.TabPage();
		this.panelActivations = new System.Windows.Forms.Panel();
		this.panel5 = new System.Windows.Forms.Panel();
		this.servicePlanManagment = new MelreVex.Wireless.UIP.ServicePlanManagements.ServicePlanManagment();
		this.plitterStoreCarrier = new System.Windows.Forms.Splitter();
		this.panelStoresAndCarrier = new System.Windows.Forms.Panel();
		this.panelCarrier = new System.Windows.Forms.Panel();
		this.splitterStoreCarrier = new System.Windows.Forms.Splitter();
		this.panelStores = new System.Windows.Forms.Panel();
		this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
		this.tabPage_Aliases = new System.Windows.Forms.TabPage();
		this.tabPage_Vendors = new System.Windows.Forms.TabPage();
		this.tabPage_Commissions = new System.Windows.Forms.TabPage();
		this.lblCommissionAmmount = new System.Windows.Forms.Label();
		this.crbCommissionAmmount = new WW.Controls.CurrencyBox();
		this.cbxManufacturer = new System.Windows.Forms.ComboBox();
		this.productController = new MelreVex.Wireless.Windows.Controls.PMControl(this.components);
		this.dgFeatures = new Infragistics.Win.UltraWinGrid.UltraGrid();
		this.dgSerialInfo = new Infragistics.Win.UltraWinGrid.UltraGrid();
		this.dgSuggestItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
		this.tabPage_SuggestItems = new System.Windows.Forms.TabPage();
		this.splitter2 = new System.Windows.Forms.Splitter();
		this.suggestItemDesription1 = new WirelessClient.NewProduct.SuggestItemDesription();
		this.btnDeleteSuggestItem = new System.Windows.Forms.Button();
		this.tabPage_InventoryLevel = new System.Windows.Forms.TabPage();
		this.levelView = new WirelessClient.NewProduct.InventoryLevelView();
		this.splitter1 = new System.Windows.Forms.Splitter();
		this.inventoryLocationLevel = new MelreVex.Wireless.UIP.Locations.ExplorerLocation();
		this.btnDeleteVendor = new System.Windows.Forms.Button();
		this.btnDeleteUPCAlias = new System.Windows.Forms.Button();
		this.tabPage_SerialNumbers = new System.Windows.Forms.TabPage();
		this.tabPage_ESNLink = new System.Windows.Forms.TabPage();
		this.sbxSimID = new WW.Controls.SelectBox();
		this.cbxSimFreeSell = new System.Windows.Forms.CheckBox();
		this.cbxSimFreeReceive = new System.Windows.Forms.CheckBox();
		this.lbSimDescription = new System.Windows.Forms.Label();
		this.label12 = new System.Windows.Forms.Label();
		this.label14 = new System.Windows.Forms.Label();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.lblPercent = new System.Windows.Forms.Label();
		this.txtCOGS = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
		this.chkCOGS = new System.Windows.Forms.CheckBox();
		this.txtReferenceNum = new System.Windows.Forms.TextBox();
		this.lblReferenceNum = new System.Windows.Forms.Label();
		this.cbxIsProfitProduct = new System.Windows.Forms.CheckBox();
		this.cbxOfferBookCat = new WW.Controls.DropDownBox();
		this.btnOfferBookCat = new System.Windows.Forms.Button();
		this.cbxProtectCELLTier = new WW.Controls.DropDownBox();
		this.labelProtectCELLTier = new System.Windows.Forms.Label();
		this.tabPage_Accounting = new System.Windows.Forms.TabPage();
		this.tabPagePhotos = new System.Windows.Forms.TabPage();
		this.tabPageSymmary = new System.Windows.Forms.TabPage();
		this.tabPage_TradeIn = new System.Windows.Forms.TabPage();
		this.grTradeInValues = new Infragistics.Win.UltraWinGrid.UltraGrid();
		this.cbxEndOfLife = new System.Windows.Forms.CheckBox();
		this.grpLegend = new Infragistics.Win.Misc.UltraExpandableGroupBox();
		this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
		this.pnlLegendInfo = new System.Windows.Forms.Panel();
		this.lblLegendInfo = new System.Windows.Forms.Label();
		this.lblLegendHeader = new System.Windows.Forms.Label();
		this.tabPage_ReturnPolicy = new System.Windows.Forms.TabPage();
		this.lblPolicyDays = new Infragistics.Win.Misc.UltraLabel();
		this.txtPolicyDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
		this.lblPolicyPeriod = new Infragistics.Win.Misc.UltraLabel();
		this.chkPolicyActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.rbtnNotTaxable = new System.Windows.Forms.RadioButton();
		this.rbtnTaxable = new System.Windows.Forms.RadioButton();
		this.cbxTaxCode = new WirelessClient.Manage.Businesses.BusinessAddressBook.Controls.ComboGridControl();
		this.btnTaxCodes = new System.Windows.Forms.Button();
		this.tabPage_LangSupport = new System.Windows.Forms.TabPage();
		this.txtLangSupport_FullName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		this.txtLangSupport_ShortName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		this.lblLangSupport_FullName = new Infragistics.Win.Misc.UltraLabel();
		this.lblLangSupport_ShortName = new Infragistics.Win.Misc.UltraLabel();
		this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
		this.lblBodyStyle = new System.Windows.Forms.Label();
		this.cmbBodyStyle = new System.Windows.Forms.ComboBox();
		this.chbxGlobalDeps = new System.Windows.Forms.CheckBox();
		grpPicture = new System.Windows.Forms.GroupBox();
		this.tabControl1.SuspendLayout();
		this.tabPage_Header.SuspendLayout();
		this.tabPage_Contents.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
		this.panel_Contents.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
		grpPicture.SuspendLayout();
		this.pnlLogoMaxSize.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dgVendors)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraGrid_Carriers)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dgStores)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dgUPCAliases)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txtCost)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.currencyBox_MinPrice)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.currencyBox_Price)).BeginInit();
		this.tabPage_SalesPricing.SuspendLayout();
		this.panelActivations.SuspendLayout();
		this.panel5.SuspendLayout();
		this.panelStoresAndCarrier.SuspendLayout();
		this.panelCarrier.SuspendLayout();
		this.panelStores.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
		this.tabPage_Aliases.SuspendLayout();
		this.tabPage_Vendors.SuspendLayout();
		this.tabPage_Commissions.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.crbCommissionAmmount)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dgFeatures)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dgSerialInfo)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dgSuggestItems)).BeginInit();
		this.tabPage_SuggestItems.SuspendLayout();
		this.tabPage_InventoryLevel.SuspendLayout();
		this.tabPage_SerialNumbers.SuspendLayout();
		this.tabPage_ESNLink.SuspendLayout();
		this.groupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.txtCOGS)).BeginInit();
		this.tabPagePhotos.SuspendLayout();
		this.tabPageSymmary.SuspendLayout();
		this.tabPage_TradeIn.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.grTradeInValues)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.grpLegend)).BeginInit();
		this.grpLegend.SuspendLayout();
		this.ultraExpandableGroupBoxPanel1.SuspendLayout();
		this.pnlLegendInfo.SuspendLayout();
		this.tabPage_ReturnPolicy.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.txtPolicyDays)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.chkPolicyActive)).BeginInit();
		this.groupBox2.SuspendLayout();
		this.tabPage_LangSupport.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.txtLangSupport_FullName)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txtLangSupport_ShortName)).BeginInit();
		this.SuspendLayout();
		// 
		// button_OK
		// 
		this.button_OK.Location = new System.Drawing.Point(800, 416);
		this.button_OK.Visible = false;
		// 
		// button_Cancel
		// 
		this.button_Cancel.Location = new System.Drawing.Point(800, 440);
		this.button_Cancel.Visible = false;
		// 
		// tabControl1
		// 
		this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.tabControl1.Controls.Add(this.tabPageSymmary);
		this.tabControl1.Controls.Add(this.tabPagePhotos);
		this.tabControl1.Controls.Add(this.tabPage_TradeIn);
		this.tabControl1.Controls.Add(this.tabPage_ReturnPolicy);
		this.tabControl1.Controls.Add(this.tabPage_SalesPricing);
		this.tabControl1.Controls.Add(this.tabPage_InventoryLevel);
		this.tabControl1.Controls.Add(this.tabPage_SerialNumbers);
		this.tabControl1.Controls.Add(this.tabPage_ESNLink);
		this.tabControl1.Controls.Add(this.tabPage_SuggestItems);
		this.tabControl1.Controls.Add(this.tabPage_Aliases);
		this.tabControl1.Controls.Add(this.tabPage_Commissions);
		this.tabControl1.Controls.Add(this.tabPage_Vendors);
		this.tabControl1.Controls.Add(this.tabPage_Accounting);
		this.tabControl1.Controls.Add(this.tabPage_LangSupport);
		this.tabControl1.Dock = System.Windows.Forms.DockStyle.None;
		this.tabControl1.Size = new System.Drawing.Size(737, 522);
		this.tabControl1.TabIndex = 0;
		this.tabControl1.Tag = "";
		this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
		this.tabControl1.Controls.SetChildIndex(this.tabPage_LangSupport, 0);
		this.tabControl1.Controls.SetChildIndex(this.tabPage_Accounting, 0);
		this.tabControl1.Controls.SetChildIndex(this.tabPage_Vendors, 0);
		this.tabControl1.Controls.SetChildIndex(this.tabPage_Commissions, 0);
		this.tabControl1.Controls.SetChildIndex(this.tabPage_Aliases, 0);
		this.tabControl1.Controls.SetChildIndex(this.tabPage_SuggestItems, 0);
		this.tabControl1.Controls.SetChildIndex(this.tabPage_ESNLink, 0);
		this.tabControl1.Controls.SetChildIndex(this.tabPage_SerialNumbers, 0);
		this.tabControl1.Controls.SetChildIndex(this.tabPage_InventoryLevel, 0);
		this.tabControl1.Controls.SetChildIndex(this.tabPage_SalesPricing, 0);
		this.tabControl1.Controls.SetChildIndex(this.tabPage_ReturnPolicy, 0);
		this.tabControl1.Controls.SetChildIndex(this.tabPage_TradeIn, 0);
		this.tabControl1.Controls.SetChildIndex(this.tabPagePhotos, 0);
		this.tabControl1.Controls.SetChildIndex(this.tabPageSymmary, 0);
		this.tabControl1.Controls.SetChildIndex(this.tabPage_Contents, 0);
		this.tabControl1.Controls.SetChildIndex(this.tabPage_Header, 0);
		// 
		// tabPage_Header
		// 
		this.tabPage_Header.Controls.Add(this.lblBodyStyle);
		this.tabPage_Header.Controls.Add(this.cmbBodyStyle);
		this.tabPage_Header.Controls.Add(grpPicture);
		this.tabPage_Header.Controls.Add(this.groupBox2);
		this.tabPage_Header.Controls.Add(this.grpLegend);
		this.tabPage_Header.Controls.Add(this.cbxEndOfLife);
		this.tabPage_Header.Controls.Add(this.cbxIsProfitProduct);
		this.tabPage_Header.Controls.Add(this.txtReferenceNum);
		this.tabPage_Header.Controls.Add(this.txtUPC);
		this.tabPage_Header.Controls.Add(this.txtShortName);
		this.tabPage_Header.Controls.Add(this.txtFullName);
		this.tabPage_Header.Controls.Add(this.cbxActive);
		this.tabPage_Header.Controls.Add(this.lblReferenceNum);
		this.tabPage_Header.Controls.Add(this.groupBox1);
		this.tabPage_Header.Controls.Add(this.cbxManufacturer);
		this.tabPage_Header.Controls.Add(this.label2);
		this.tabPage_Header.Controls.Add(this.cbxSystemCategory);
		this.tabPage_Header.Controls.Add(this.lblQty);
		this.tabPage_Header.Controls.Add(this.lblQtyLabel);
		this.tabPage_Header.Controls.Add(this.cbxCategories);
		this.tabPage_Header.Controls.Add(this.cbxDepartments);
		this.tabPage_Header.Controls.Add(this.sbxVendors);
		this.tabPage_Header.Controls.Add(this.btnCategories);
		this.tabPage_Header.Controls.Add(this.btnDepartments);
		this.tabPage_Header.Controls.Add(this.label7);
		this.tabPage_Header.Controls.Add(this.label6);
		this.tabPage_Header.Controls.Add(this.label5);
		this.tabPage_Header.Controls.Add(this.label4);
		this.tabPage_Header.Controls.Add(this.cbxIntentoryType);
		this.tabPage_Header.Controls.Add(this.label3);
		this.tabPage_Header.Controls.Add(this.label1);
		this.tabPage_Header.Controls.Add(this.lblCompanyLegalName);
		this.tabPage_Header.Controls.Add(this.chbxGlobalDeps);
		this.tabPage_Header.Size = new System.Drawing.Size(729, 496);
		this.tabPage_Header.Text = "Details";
		this.tabPage_Header.UseVisualStyleBackColor = true;
		// 
		// tabPage_Contents
		// 
		this.tabPage_Contents.Controls.Add(this.panel_PlanPricing);
		this.tabPage_Contents.Size = new System.Drawing.Size(729, 496);
		this.tabPage_Contents.Text = "Sales Pricing";
		this.tabPage_Contents.UseVisualStyleBackColor = true;
		this.tabPage_Contents.Controls.SetChildIndex(this.panel_Contents, 0);
		this.tabPage_Contents.Controls.SetChildIndex(this.panel_PlanPricing, 0);
		// 
		// dgItems
		// 
		this.dgItems.DisplayLayout.AddNewBox.Prompt = "Add ...";
		appearance1.BackColor = System.Drawing.Color.White;
		appearance1.BorderColor = System.Drawing.Color.LightGray;
		appearance1.FontData.SizeInPoints = 8F;
		this.dgItems.DisplayLayout.Appearance = appearance1;
		ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
		this.dgItems.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
		appearance2.BackColor = System.Drawing.Color.SlateGray;
		appearance2.BackColor2 = System.Drawing.Color.Silver;
		appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
		appearance2.BorderColor = System.Drawing.Color.SlateGray;
		appearance2.BorderColor3DBase = System.Drawing.Color.SlateGray;
		appearance2.FontData.BoldAsString = "False";
		appearance2.FontData.SizeInPoints = 9.25F;
		appearance2.ForeColor = System.Drawing.Color.White;
		appearance2.TextHAlignAsString = "Left";
		this.dgItems.DisplayLayout.CaptionAppearance = appearance2;
		this.dgItems.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
		appearance3.BackColor = System.Drawing.Color.Silver;
		appearance3.BackColor2 = System.Drawing.Color.Silver;
		this.dgItems.DisplayLayout.Override.ActiveRowAppearance = appearance3;
		this.dgItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
		this.dgItems.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
		this.dgItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
		this.dgItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
		appearance4.BorderColor = System.Drawing.Color.Magenta;
		this.dgItems.DisplayLayout.Override.EditCellAppearance = appearance4;
		appearance5.BackColor = System.Drawing.Color.Gainsboro;
		appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.None;
		appearance5.BorderColor = System.Drawing.Color.WhiteSmoke;
		appearance5.ForeColor = System.Drawing.Color.Black;
		this.dgItems.DisplayLayout.Override.HeaderAppearance = appearance5;
		this.dgItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
		this.dgItems.DisplayLayout.Override.NullText = "";
		appearance6.BackColor = System.Drawing.Color.AliceBlue;
		appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
		this.dgItems.DisplayLayout.Override.RowAlternateAppearance = appearance6;
		appearance7.BackColor = System.Drawing.Color.Ivory;
		appearance7.FontData.SizeInPoints = 8F;
		appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
		this.dgItems.DisplayLayout.Override.RowAppearance = appearance7;
		appearance8.ForeColor = System.Drawing.Color.White;
		this.dgItems.DisplayLayout.Override.RowSelectorAppearance = appearance8;
		this.dgItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
		this.dgItems.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
		appearance9.BackColor = System.Drawing.Color.LightSlateGray;
		appearance9.ForeColor = System.Drawing.Color.White;
		this.dgItems.DisplayLayout.Override.SelectedRowAppearance = appearance9;
		this.dgItems.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
		this.dgItems.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
		this.dgItems.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
		appearance10.BackColor = System.Drawing.SystemColors.Control;
		scrollBarLook1.Appearance = appearance10;
		appearance11.BackColor = System.Drawing.SystemColors.Control;
		appearance11.ForeColor = System.Drawing.Color.Black;
		scrollBarLook1.ButtonAppearance = appearance11;
		appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
		appearance12.ForeColor = System.Drawing.Color.White;
		scrollBarLook1.ThumbAppearance = appearance12;
		appearance13.BackColor = System.Drawing.SystemColors.Control;
		appearance13.ForeColor = System.Drawing.Color.White;
		scrollBarLook1.TrackAppearance = appearance13;
		this.dgItems.DisplayLayout.ScrollBarLook = scrollBarLook1;
		this.dgItems.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
		this.dgItems.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
                                                                                            valueList1});
		this.dgItems.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
		this.dgItems.Dock = System.Windows.Forms.DockStyle.Top;
		this.dgItems.Size = new System.Drawing.Size(717, 0);
		this.dgItems.TabIndex = 0;
		this.dgItems.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgItems_ClickCellButton);
		// 
		// panel_Contents
		// 
		this.panel_Contents.Size = new System.Drawing.Size(717, 484);
		this.panel_Contents.Tag = "SalesPricing";
		// 
		// grpPicture
		// 
		grpPicture.Controls.Add(this.btnDelete);
		grpPicture.Controls.Add(this.btnBrowseForLogo);
		grpPicture.Controls.Add(this.txtLogoFilePath);
		grpPicture.Controls.Add(this.labelPoint2);
		grpPicture.Controls.Add(this.labelPoint1);
		grpPicture.Controls.Add(this.label10);
		grpPicture.Controls.Add(this.label11);
		grpPicture.Controls.Add(this.pnlLogoMaxSize);
		grpPicture.Location = new System.Drawing.Point(509, 2);
		grpPicture.Name = "grpPicture";
		grpPicture.Size = new System.Drawing.Size(216, 380);
		grpPicture.TabIndex = 40;
		grpPicture.TabStop = false;
		grpPicture.Tag = "Picture";
		grpPicture.Text = "Picture";
		// 
		// btnDelete
		// 
		this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnDelete.Location = new System.Drawing.Point(110, 351);
		this.btnDelete.Name = "btnDelete";
		this.btnDelete.Size = new System.Drawing.Size(97, 25);
		this.btnDelete.TabIndex = 58;
		this.btnDelete.Text = "&Delete";
		this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
		// 
		// btnBrowseForLogo
		// 
		this.btnBrowseForLogo.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.btnBrowseForLogo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnBrowseForLogo.Location = new System.Drawing.Point(6, 351);
		this.btnBrowseForLogo.Name = "btnBrowseForLogo";
		this.btnBrowseForLogo.Size = new System.Drawing.Size(101, 25);
		this.btnBrowseForLogo.TabIndex = 57;
		this.btnBrowseForLogo.Text = "&Browse ...";
		this.btnBrowseForLogo.Click += new System.EventHandler(this.btnBrowseForLogo_Click);
		// 
		// txtLogoFilePath
		// 
		this.txtLogoFilePath.Location = new System.Drawing.Point(6, 328);
		this.txtLogoFilePath.Name = "txtLogoFilePath";
		this.txtLogoFilePath.Size = new System.Drawing.Size(200, 20);
		this.txtLogoFilePath.TabIndex = 56;
		// 
		// labelPoint2
		// 
		this.labelPoint2.Location = new System.Drawing.Point(3, 295);
		this.labelPoint2.Name = "labelPoint2";
		this.labelPoint2.Size = new System.Drawing.Size(9, 10);
		this.labelPoint2.TabIndex = 55;
		this.labelPoint2.Text = "*";
		// 
		// labelPoint1
		// 
		this.labelPoint1.Location = new System.Drawing.Point(3, 262);
		this.labelPoint1.Name = "labelPoint1";
		this.labelPoint1.Size = new System.Drawing.Size(9, 10);
		this.labelPoint1.TabIndex = 54;
		this.labelPoint1.Text = "*";
		// 
		// label10
		// 
		this.label10.Location = new System.Drawing.Point(14, 297);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(196, 29);
		this.label10.TabIndex = 53;
		this.label10.Text = "The maximum allowed file size is 100KB.";
		// 
		// label11
		// 
		this.label11.Location = new System.Drawing.Point(14, 257);
		this.label11.Name = "label11";
		this.label11.Size = new System.Drawing.Size(196, 40);
		this.label11.TabIndex = 52;
		this.label11.Text = "Logo size - 500x640 pixels. It can be stored as .jpg, .gif, .bmp or .tif";
		// 
		// pnlLogoMaxSize
		// 
		this.pnlLogoMaxSize.BackColor = System.Drawing.SystemColors.InactiveCaption;
		this.pnlLogoMaxSize.Controls.Add(this.pbxLogo);
		this.pnlLogoMaxSize.Location = new System.Drawing.Point(8, 15);
		this.pnlLogoMaxSize.Name = "pnlLogoMaxSize";
		this.pnlLogoMaxSize.Size = new System.Drawing.Size(200, 240);
		this.pnlLogoMaxSize.TabIndex = 5;
		// 
		// pbxLogo
		// 
		this.pbxLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.pbxLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pbxLogo.Location = new System.Drawing.Point(10, 10);
		this.pbxLogo.MaximumSize = new System.Drawing.Size(180, 220);
		this.pbxLogo.Name = "pbxLogo";
		this.pbxLogo.Size = new System.Drawing.Size(180, 220);
		this.pbxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pbxLogo.TabIndex = 0;
		this.pbxLogo.TabStop = false;
		// 
		// imageChooser
		// 
		this.imageChooser.Dock = System.Windows.Forms.DockStyle.Fill;
		this.imageChooser.Location = new System.Drawing.Point(3, 3);
		this.imageChooser.MaxFileSize = 512000;
		this.imageChooser.MaxImages = 10;
		this.imageChooser.Name = "imageChooser";
		this.imageChooser.Size = new System.Drawing.Size(866, 363);
		this.imageChooser.TabIndex = 0;
		this.imageChooser.Tag = "Photos";
		// 
		// summary
		// 
		this.summary.Dock = System.Windows.Forms.DockStyle.Fill;
		this.summary.FixUnknownWirelessBug = true;
		this.summary.InnerText = null;
		this.summary.Location = new System.Drawing.Point(3, 3);
		this.summary.Name = "summary";
		this.summary.Size = new System.Drawing.Size(866, 363);
		this.summary.TabIndex = 0;
		this.summary.Tag = "Summary";
		// 
		// dgVendors
		// 
		this.dgVendors.DisplayLayout.AddNewBox.Prompt = "Add ...";
		appearance14.BackColor = System.Drawing.Color.White;
		appearance14.BorderColor = System.Drawing.Color.LightGray;
		appearance14.FontData.SizeInPoints = 8F;
		this.dgVendors.DisplayLayout.Appearance = appearance14;
		ultraGridBand2.AddButtonCaption = "ps_Stores_Product_Carrier";
		ultraGridColumn1.Header.VisiblePosition = 2;
		ultraGridColumn1.MaxLength = 50;
		ultraGridColumn1.RowLayoutColumnInfo.OriginX = 4;
		ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(108, 0);
		ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn2.Format = "$#######0.00";
		ultraGridColumn2.Header.VisiblePosition = 1;
		ultraGridColumn2.MaskInput = "";
		ultraGridColumn2.RowLayoutColumnInfo.OriginX = 6;
		ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn3.Header.Caption = "Primary";
		ultraGridColumn3.Header.VisiblePosition = 0;
		ultraGridColumn3.RowLayoutColumnInfo.OriginX = 0;
		ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(53, 0);
		ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn4.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
		ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
		ultraGridColumn4.Header.Caption = "Vendor";
		ultraGridColumn4.Header.VisiblePosition = 3;
		ultraGridColumn4.RowLayoutColumnInfo.OriginX = 2;
		ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
		ultraGridBand2.Columns.AddRange(new object[] {
                                                         ultraGridColumn1,
                                                         ultraGridColumn2,
                                                         ultraGridColumn3,
                                                         ultraGridColumn4});
		ultraGridBand2.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
		ultraGridBand2.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
		ultraGridBand2.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
		ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
		this.dgVendors.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
		appearance15.BackColor = System.Drawing.Color.SlateGray;
		appearance15.BackColor2 = System.Drawing.Color.Silver;
		appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
		appearance15.BorderColor = System.Drawing.Color.SlateGray;
		appearance15.BorderColor3DBase = System.Drawing.Color.SlateGray;
		appearance15.FontData.BoldAsString = "False";
		appearance15.FontData.SizeInPoints = 9.25F;
		appearance15.ForeColor = System.Drawing.Color.White;
		appearance15.TextHAlignAsString = "Left";
		this.dgVendors.DisplayLayout.CaptionAppearance = appearance15;
		this.dgVendors.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
		this.dgVendors.DisplayLayout.MaxBandDepth = 2;
		appearance16.BackColor = System.Drawing.Color.Silver;
		appearance16.BackColor2 = System.Drawing.Color.Silver;
		this.dgVendors.DisplayLayout.Override.ActiveRowAppearance = appearance16;
		this.dgVendors.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
		this.dgVendors.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
		this.dgVendors.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
		this.dgVendors.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
		this.dgVendors.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
		appearance17.BorderColor = System.Drawing.Color.Magenta;
		this.dgVendors.DisplayLayout.Override.EditCellAppearance = appearance17;
		appearance18.BackColor = System.Drawing.Color.Gainsboro;
		appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.None;
		appearance18.BorderColor = System.Drawing.Color.WhiteSmoke;
		appearance18.ForeColor = System.Drawing.Color.Black;
		this.dgVendors.DisplayLayout.Override.HeaderAppearance = appearance18;
		this.dgVendors.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
		this.dgVendors.DisplayLayout.Override.NullText = "";
		appearance19.BackColor = System.Drawing.Color.AliceBlue;
		appearance19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
		this.dgVendors.DisplayLayout.Override.RowAlternateAppearance = appearance19;
		appearance20.BackColor = System.Drawing.Color.Ivory;
		appearance20.FontData.SizeInPoints = 8F;
		appearance20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
		this.dgVendors.DisplayLayout.Override.RowAppearance = appearance20;
		appearance21.ForeColor = System.Drawing.Color.White;
		this.dgVendors.DisplayLayout.Override.RowSelectorAppearance = appearance21;
		this.dgVendors.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
		this.dgVendors.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
		appearance22.BackColor = System.Drawing.Color.LightSlateGray;
		appearance22.ForeColor = System.Drawing.Color.White;
		this.dgVendors.DisplayLayout.Override.SelectedRowAppearance = appearance22;
		this.dgVendors.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
		this.dgVendors.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
		this.dgVendors.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
		appearance23.BackColor = System.Drawing.SystemColors.Control;
		scrollBarLook2.Appearance = appearance23;
		appearance24.BackColor = System.Drawing.SystemColors.Control;
		appearance24.ForeColor = System.Drawing.Color.Black;
		scrollBarLook2.ButtonAppearance = appearance24;
		appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
		appearance25.ForeColor = System.Drawing.Color.White;
		scrollBarLook2.ThumbAppearance = appearance25;
		appearance26.BackColor = System.Drawing.SystemColors.Control;
		appearance26.ForeColor = System.Drawing.Color.White;
		scrollBarLook2.TrackAppearance = appearance26;
		this.dgVendors.DisplayLayout.ScrollBarLook = scrollBarLook2;
		this.dgVendors.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		valueList2.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
		this.dgVendors.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
                                                                                              valueList2});
		this.dgVendors.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
		this.dgVendors.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dgVendors.Location = new System.Drawing.Point(0, 0);
		this.dgVendors.Name = "dgVendors";
		this.dgVendors.Size = new System.Drawing.Size(729, 496);
		this.dgVendors.TabIndex = 23;
		this.dgVendors.Tag = "Vendors";
		this.dgVendors.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
		this.dgVendors.AfterExitEditMode += new System.EventHandler(this.dgVendors_AfterExitEditMode);
		this.dgVendors.AfterRowActivate += new System.EventHandler(this.dgVendors_AfterRowActivate);
		this.dgVendors.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgVendors_CellChange);
		this.dgVendors.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgVendors_ClickCellButton);
		this.dgVendors.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dgVendors_CellDataError);
		// 
		// ultraGrid_Carriers
		// 
		this.ultraGrid_Carriers.DisplayLayout.AddNewBox.Prompt = "Add ...";
		appearance27.BackColor = System.Drawing.Color.White;
		appearance27.BorderColor = System.Drawing.Color.LightGray;
		appearance27.FontData.SizeInPoints = 8F;
		this.ultraGrid_Carriers.DisplayLayout.Appearance = appearance27;
		ultraGridBand3.AddButtonCaption = "ps_Stores_Product_Carrier";
		ultraGridColumn5.Header.VisiblePosition = 2;
		ultraGridColumn5.Hidden = true;
		ultraGridColumn6.Header.Caption = "Allowed";
		ultraGridColumn6.Header.VisiblePosition = 1;
		ultraGridColumn7.Header.Caption = "Carrier";
		ultraGridColumn7.Header.VisiblePosition = 0;
		ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(293, 0);
		ultraGridColumn8.Header.VisiblePosition = 3;
		ultraGridBand3.Columns.AddRange(new object[] {
                                                         ultraGridColumn5,
                                                         ultraGridColumn6,
                                                         ultraGridColumn7,
                                                         ultraGridColumn8});
		ultraGridBand3.Header.Caption = "Pricing by Service Plan";
		ultraGridBand3.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
		ultraGridBand3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
		ultraGridColumn9.Header.VisiblePosition = 2;
		ultraGridColumn9.Hidden = true;
		ultraGridColumn10.Header.VisiblePosition = 3;
		ultraGridColumn10.Hidden = true;
		ultraGridColumn11.Header.VisiblePosition = 0;
		ultraGridColumn11.Hidden = true;
		ultraGridColumn12.Header.Caption = "Group";
		ultraGridColumn12.Header.VisiblePosition = 1;
		ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(273, 0);
		ultraGridColumn13.Header.VisiblePosition = 4;
		ultraGridBand4.Columns.AddRange(new object[] {
                                                         ultraGridColumn9,
                                                         ultraGridColumn10,
                                                         ultraGridColumn11,
                                                         ultraGridColumn12,
                                                         ultraGridColumn13});
		ultraGridBand4.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
		ultraGridColumn14.Header.VisiblePosition = 2;
		ultraGridColumn15.Header.VisiblePosition = 0;
		ultraGridColumn16.Header.VisiblePosition = 1;
		ultraGridBand5.Columns.AddRange(new object[] {
                                                         ultraGridColumn14,
                                                         ultraGridColumn15,
                                                         ultraGridColumn16});
		this.ultraGrid_Carriers.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
		this.ultraGrid_Carriers.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
		this.ultraGrid_Carriers.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
		appearance28.BackColor = System.Drawing.Color.SlateGray;
		appearance28.BackColor2 = System.Drawing.Color.Silver;
		appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
		appearance28.BorderColor = System.Drawing.Color.SlateGray;
		appearance28.BorderColor3DBase = System.Drawing.Color.SlateGray;
		appearance28.FontData.BoldAsString = "False";
		appearance28.FontData.SizeInPoints = 9.25F;
		appearance28.TextHAlignAsString = "Left";
		this.ultraGrid_Carriers.DisplayLayout.CaptionAppearance = appearance28;
		this.ultraGrid_Carriers.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
		appearance29.BackColor = System.Drawing.Color.Silver;
		appearance29.BackColor2 = System.Drawing.Color.Silver;
		this.ultraGrid_Carriers.DisplayLayout.Override.ActiveRowAppearance = appearance29;
		this.ultraGrid_Carriers.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
		this.ultraGrid_Carriers.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
		this.ultraGrid_Carriers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
		appearance30.BackColor = System.Drawing.Color.Gainsboro;
		appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.None;
		appearance30.BorderColor = System.Drawing.Color.WhiteSmoke;
		appearance30.ForeColor = System.Drawing.Color.Black;
		this.ultraGrid_Carriers.DisplayLayout.Override.HeaderAppearance = appearance30;
		this.ultraGrid_Carriers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
		this.ultraGrid_Carriers.DisplayLayout.Override.NullText = "";
		appearance31.BackColor = System.Drawing.Color.AliceBlue;
		appearance31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
		this.ultraGrid_Carriers.DisplayLayout.Override.RowAlternateAppearance = appearance31;
		appearance32.BackColor = System.Drawing.Color.Ivory;
		appearance32.FontData.SizeInPoints = 8F;
		appearance32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
		this.ultraGrid_Carriers.DisplayLayout.Override.RowAppearance = appearance32;
		appearance33.ForeColor = System.Drawing.Color.White;
		this.ultraGrid_Carriers.DisplayLayout.Override.RowSelectorAppearance = appearance33;
		this.ultraGrid_Carriers.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
		appearance34.BackColor = System.Drawing.Color.LightSlateGray;
		appearance34.ForeColor = System.Drawing.Color.White;
		this.ultraGrid_Carriers.DisplayLayout.Override.SelectedRowAppearance = appearance34;
		this.ultraGrid_Carriers.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
		this.ultraGrid_Carriers.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
		this.ultraGrid_Carriers.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
		appearance35.BackColor = System.Drawing.SystemColors.Control;
		scrollBarLook3.Appearance = appearance35;
		appearance36.BackColor = System.Drawing.SystemColors.Control;
		appearance36.ForeColor = System.Drawing.Color.Black;
		scrollBarLook3.ButtonAppearance = appearance36;
		appearance37.BackColor = System.Drawing.SystemColors.ControlLight;
		appearance37.ForeColor = System.Drawing.Color.White;
		scrollBarLook3.ThumbAppearance = appearance37;
		appearance38.BackColor = System.Drawing.SystemColors.Control;
		appearance38.ForeColor = System.Drawing.Color.White;
		scrollBarLook3.TrackAppearance = appearance38;
		this.ultraGrid_Carriers.DisplayLayout.ScrollBarLook = scrollBarLook3;
		valueList3.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
		this.ultraGrid_Carriers.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
                                                                                                       valueList3});
		this.ultraGrid_Carriers.Dock = System.Windows.Forms.DockStyle.Fill;
		this.ultraGrid_Carriers.Location = new System.Drawing.Point(0, 0);
		this.ultraGrid_Carriers.Name = "ultraGrid_Carriers";
		this.ultraGrid_Carriers.Size = new System.Drawing.Size(369, 144);
		this.ultraGrid_Carriers.TabIndex = 4;
		this.ultraGrid_Carriers.Tag = "SalesPricing";
		this.ultraGrid_Carriers.Text = "Pricing by Service Pan";
		this.ultraGrid_Carriers.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_Carriers_AfterCellUpdate);
		this.ultraGrid_Carriers.AfterRowActivate += new System.EventHandler(this.ultraGrid_Carriers_AfterRowActivate);
		this.ultraGrid_Carriers.AfterRowExpanded += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid_Carriers_AfterRowExpanded);
		this.ultraGrid_Carriers.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_Carriers_CellChange);
		this.ultraGrid_Carriers.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGrid_Carriers_BeforeCellUpdate);
		this.ultraGrid_Carriers.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ultraGrid_Carriers_CellDataError);
		this.ultraGrid_Carriers.Enter += new System.EventHandler(this.ultraGrid_Carriers_Enter);
		this.ultraGrid_Carriers.Leave += new System.EventHandler(this.ultraGrid_Carriers_Leave);
		// 
		// dgStores
		// 
		this.dgStores.DisplayLayout.AddNewBox.Prompt = "Add ...";
		appearance39.BackColor = System.Drawing.Color.White;
		appearance39.BorderColor = System.Drawing.Color.LightGray;
		appearance39.FontData.SizeInPoints = 8F;
		this.dgStores.DisplayLayout.Appearance = appearance39;
		ultraGridBand6.AddButtonCaption = "ps_Stores_Product_Carrier";
		ultraGridColumn17.Header.VisiblePosition = 3;
		ultraGridColumn17.Hidden = true;
		ultraGridColumn17.RowLayoutColumnInfo.OriginX = 6;
		ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
		ultraGridColumn18.Header.VisiblePosition = 2;
		ultraGridColumn18.RowLayoutColumnInfo.OriginX = 0;
		ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn18.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(144, 0);
		ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
		appearance40.TextHAlignAsString = "Right";
		ultraGridColumn19.CellAppearance = appearance40;
		ultraGridColumn19.Format = "$######0.00";
		ultraGridColumn19.Header.Caption = "Min Price";
		ultraGridColumn19.Header.VisiblePosition = 1;
		ultraGridColumn19.Hidden = true;
		ultraGridColumn19.MaskInput = "";
		ultraGridColumn19.RowLayoutColumnInfo.OriginX = 4;
		ultraGridColumn19.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn19.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn19.RowLayoutColumnInfo.SpanY = 2;
		appearance41.TextHAlignAsString = "Right";
		ultraGridColumn20.CellAppearance = appearance41;
		ultraGridColumn20.Format = "$######0.00";
		ultraGridColumn20.Header.Caption = "Retail Price";
		ultraGridColumn20.Header.VisiblePosition = 0;
		ultraGridColumn20.MaskInput = "";
		ultraGridColumn20.RowLayoutColumnInfo.OriginX = 2;
		ultraGridColumn20.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn20.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn21.Header.VisiblePosition = 4;
		ultraGridBand6.Columns.AddRange(new object[] {
                                                         ultraGridColumn17,
                                                         ultraGridColumn18,
                                                         ultraGridColumn19,
                                                         ultraGridColumn20,
                                                         ultraGridColumn21});
		ultraGridBand6.Header.Caption = "Pricing by Store";
		ultraGridBand6.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
		ultraGridColumn22.Header.VisiblePosition = 3;
		ultraGridColumn22.Hidden = true;
		ultraGridColumn22.RowLayoutColumnInfo.OriginX = 6;
		ultraGridColumn22.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
		ultraGridColumn23.Header.VisiblePosition = 2;
		ultraGridColumn23.RowLayoutColumnInfo.OriginX = 0;
		ultraGridColumn23.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn23.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn23.RowLayoutColumnInfo.SpanY = 2;
		appearance42.TextHAlignAsString = "Right";
		ultraGridColumn24.CellAppearance = appearance42;
		ultraGridColumn24.Format = "$######0.00";
		ultraGridColumn24.Header.Caption = "Min Price";
		ultraGridColumn24.Header.VisiblePosition = 1;
		ultraGridColumn24.Hidden = true;
		ultraGridColumn24.MaskInput = "";
		ultraGridColumn24.RowLayoutColumnInfo.OriginX = 4;
		ultraGridColumn24.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn24.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
		appearance43.TextHAlignAsString = "Right";
		ultraGridColumn25.CellAppearance = appearance43;
		ultraGridColumn25.Format = "$######0.00";
		ultraGridColumn25.Header.Caption = "Retail Price";
		ultraGridColumn25.Header.VisiblePosition = 0;
		ultraGridColumn25.MaskInput = "";
		ultraGridColumn25.RowLayoutColumnInfo.OriginX = 2;
		ultraGridColumn25.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn25.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn25.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn26.Header.VisiblePosition = 4;
		ultraGridBand7.Columns.AddRange(new object[] {
                                                         ultraGridColumn22,
                                                         ultraGridColumn23,
                                                         ultraGridColumn24,
                                                         ultraGridColumn25,
                                                         ultraGridColumn26});
		ultraGridBand7.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
		this.dgStores.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
		this.dgStores.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
		appearance44.BackColor = System.Drawing.Color.SlateGray;
		appearance44.BackColor2 = System.Drawing.Color.Silver;
		appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
		appearance44.BorderColor = System.Drawing.Color.SlateGray;
		appearance44.BorderColor3DBase = System.Drawing.Color.SlateGray;
		appearance44.FontData.BoldAsString = "False";
		appearance44.FontData.SizeInPoints = 9.25F;
		appearance44.TextHAlignAsString = "Left";
		this.dgStores.DisplayLayout.CaptionAppearance = appearance44;
		this.dgStores.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
		this.dgStores.DisplayLayout.MaxBandDepth = 2;
		appearance45.BackColor = System.Drawing.Color.Silver;
		appearance45.BackColor2 = System.Drawing.Color.Silver;
		this.dgStores.DisplayLayout.Override.ActiveRowAppearance = appearance45;
		this.dgStores.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
		this.dgStores.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
		this.dgStores.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
		this.dgStores.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
		this.dgStores.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
		appearance46.BorderColor = System.Drawing.Color.Magenta;
		this.dgStores.DisplayLayout.Override.EditCellAppearance = appearance46;
		appearance47.BackColor = System.Drawing.Color.Gainsboro;
		appearance47.BackGradientStyle = Infragistics.Win.GradientStyle.None;
		appearance47.BorderColor = System.Drawing.Color.WhiteSmoke;
		appearance47.ForeColor = System.Drawing.Color.Black;
		this.dgStores.DisplayLayout.Override.HeaderAppearance = appearance47;
		this.dgStores.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
		this.dgStores.DisplayLayout.Override.NullText = "";
		appearance48.BackColor = System.Drawing.Color.AliceBlue;
		appearance48.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
		this.dgStores.DisplayLayout.Override.RowAlternateAppearance = appearance48;
		appearance49.BackColor = System.Drawing.Color.Ivory;
		appearance49.FontData.SizeInPoints = 8F;
		appearance49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
		this.dgStores.DisplayLayout.Override.RowAppearance = appearance49;
		appearance50.ForeColor = System.Drawing.Color.White;
		this.dgStores.DisplayLayout.Override.RowSelectorAppearance = appearance50;
		this.dgStores.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
		appearance51.BackColor = System.Drawing.Color.LightSlateGray;
		appearance51.ForeColor = System.Drawing.Color.White;
		this.dgStores.DisplayLayout.Override.SelectedRowAppearance = appearance51;
		this.dgStores.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
		this.dgStores.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
		this.dgStores.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
		appearance52.BackColor = System.Drawing.SystemColors.Control;
		scrollBarLook4.Appearance = appearance52;
		appearance53.BackColor = System.Drawing.SystemColors.Control;
		appearance53.ForeColor = System.Drawing.Color.Black;
		scrollBarLook4.ButtonAppearance = appearance53;
		appearance54.BackColor = System.Drawing.SystemColors.ControlLight;
		appearance54.ForeColor = System.Drawing.Color.White;
		scrollBarLook4.ThumbAppearance = appearance54;
		appearance55.BackColor = System.Drawing.SystemColors.Control;
		appearance55.ForeColor = System.Drawing.Color.White;
		scrollBarLook4.TrackAppearance = appearance55;
		this.dgStores.DisplayLayout.ScrollBarLook = scrollBarLook4;
		valueList4.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
		this.dgStores.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
                                                                                             valueList4});
		this.dgStores.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dgStores.Location = new System.Drawing.Point(0, 0);
		this.dgStores.Name = "dgStores";
		this.dgStores.Size = new System.Drawing.Size(352, 144);
		this.dgStores.TabIndex = 1;
		this.dgStores.Tag = "SalesPricing";
		this.dgStores.Text = "Pricing by Store";
		this.dgStores.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgStores_AfterCellUpdate);
		this.dgStores.AfterEnterEditMode += new System.EventHandler(this.dgStores_AfterEnterEditMode);
		this.dgStores.AfterRowActivate += new System.EventHandler(this.dgStores_AfterRowActivate);
		this.dgStores.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.dgStores_BeforeRowActivate);
		this.dgStores.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.dgStores_BeforeExitEditMode);
		this.dgStores.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.dgStores_BeforeRowDeactivate);
		this.dgStores.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgStores_BeforeCellUpdate);
		this.dgStores.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dgItems_CellDataError);
		this.dgStores.Enter += new System.EventHandler(this.dgStores_Enter);
		// 
		// dgUPCAliases
		// 
		this.dgUPCAliases.DisplayLayout.AddNewBox.Prompt = "Add ...";
		appearance56.BackColor = System.Drawing.Color.White;
		appearance56.BorderColor = System.Drawing.Color.LightGray;
		appearance56.FontData.SizeInPoints = 8F;
		this.dgUPCAliases.DisplayLayout.Appearance = appearance56;
		ultraGridBand8.AddButtonCaption = "ps_Stores_Product_Carrier";
		ultraGridColumn27.DefaultCellValue = "";
		ultraGridColumn27.Header.VisiblePosition = 0;
		ultraGridColumn27.MaxLength = 50;
		ultraGridColumn27.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(499, 0);
		ultraGridBand8.Columns.AddRange(new object[] {
                                                         ultraGridColumn27});
		ultraGridBand8.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
		ultraGridBand8.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
		this.dgUPCAliases.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
		appearance57.BackColor = System.Drawing.Color.SlateGray;
		appearance57.BackColor2 = System.Drawing.Color.Silver;
		appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
		appearance57.BorderColor = System.Drawing.Color.SlateGray;
		appearance57.BorderColor3DBase = System.Drawing.Color.SlateGray;
		appearance57.FontData.BoldAsString = "False";
		appearance57.FontData.SizeInPoints = 9.25F;
		appearance57.ForeColor = System.Drawing.Color.White;
		appearance57.TextHAlignAsString = "Left";
		this.dgUPCAliases.DisplayLayout.CaptionAppearance = appearance57;
		this.dgUPCAliases.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
		this.dgUPCAliases.DisplayLayout.MaxBandDepth = 2;
		appearance58.BackColor = System.Drawing.Color.Silver;
		appearance58.BackColor2 = System.Drawing.Color.Silver;
		this.dgUPCAliases.DisplayLayout.Override.ActiveRowAppearance = appearance58;
		this.dgUPCAliases.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
		this.dgUPCAliases.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
		this.dgUPCAliases.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
		appearance59.BorderColor = System.Drawing.Color.Magenta;
		this.dgUPCAliases.DisplayLayout.Override.EditCellAppearance = appearance59;
		appearance60.BackColor = System.Drawing.Color.Gainsboro;
		appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.None;
		appearance60.BorderColor = System.Drawing.Color.WhiteSmoke;
		appearance60.ForeColor = System.Drawing.Color.Black;
		this.dgUPCAliases.DisplayLayout.Override.HeaderAppearance = appearance60;
		this.dgUPCAliases.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
		this.dgUPCAliases.DisplayLayout.Override.NullText = "";
		appearance61.BackColor = System.Drawing.Color.AliceBlue;
		appearance61.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
		this.dgUPCAliases.DisplayLayout.Override.RowAlternateAppearance = appearance61;
		appearance62.BackColor = System.Drawing.Color.Ivory;
		appearance62.FontData.SizeInPoints = 8F;
		appearance62.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
		this.dgUPCAliases.DisplayLayout.Override.RowAppearance = appearance62;
		appearance63.ForeColor = System.Drawing.Color.White;
		this.dgUPCAliases.DisplayLayout.Override.RowSelectorAppearance = appearance63;
		this.dgUPCAliases.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
		appearance64.BackColor = System.Drawing.Color.LightSlateGray;
		appearance64.ForeColor = System.Drawing.Color.White;
		this.dgUPCAliases.DisplayLayout.Override.SelectedRowAppearance = appearance64;
		this.dgUPCAliases.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
		this.dgUPCAliases.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
		this.dgUPCAliases.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
		appearance65.BackColor = System.Drawing.SystemColors.Control;
		scrollBarLook5.Appearance = appearance65;
		appearance66.BackColor = System.Drawing.SystemColors.Control;
		appearance66.ForeColor = System.Drawing.Color.Black;
		scrollBarLook5.ButtonAppearance = appearance66;
		appearance67.BackColor = System.Drawing.SystemColors.ControlLight;
		appearance67.ForeColor = System.Drawing.Color.White;
		scrollBarLook5.ThumbAppearance = appearance67;
		appearance68.BackColor = System.Drawing.SystemColors.Control;
		appearance68.ForeColor = System.Drawing.Color.White;
		scrollBarLook5.TrackAppearance = appearance68;
		this.dgUPCAliases.DisplayLayout.ScrollBarLook = scrollBarLook5;
		valueList5.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
		this.dgUPCAliases.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
                                                                                                 valueList5});
		this.dgUPCAliases.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dgUPCAliases.Location = new System.Drawing.Point(0, 0);
		this.dgUPCAliases.Name = "dgUPCAliases";
		this.dgUPCAliases.Size = new System.Drawing.Size(729, 496);
		this.dgUPCAliases.TabIndex = 22;
		this.dgUPCAliases.Tag = "UpcAliases";
		this.dgUPCAliases.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
		this.dgUPCAliases.AfterRowActivate += new System.EventHandler(this.dgUPCAliases_AfterRowActivate);
		this.dgUPCAliases.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgUPCAliases_CellChange);
		this.dgUPCAliases.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgUPCAliases_BeforeCellUpdate);
		// 
		// btnClose
		// 
		this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnClose.Location = new System.Drawing.Point(609, 524);
		this.btnClose.Name = "btnClose";
		this.btnClose.Size = new System.Drawing.Size(120, 23);
		this.btnClose.TabIndex = 3;
		this.btnClose.Text = "Close";
		this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
		// 
		// btnAction
		// 
		this.btnAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnAction.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnAction.Location = new System.Drawing.Point(481, 524);
		this.btnAction.Name = "btnAction";
		this.btnAction.Size = new System.Drawing.Size(120, 23);
		this.btnAction.TabIndex = 2;
		this.btnAction.Text = "Save";
		this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
		// 
		// btnViewSerail
		// 
		this.btnViewSerail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnViewSerail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnViewSerail.Location = new System.Drawing.Point(353, 524);
		this.btnViewSerail.Name = "btnViewSerail";
		this.btnViewSerail.Size = new System.Drawing.Size(120, 23);
		this.btnViewSerail.TabIndex = 1;
		this.btnViewSerail.TabStop = false;
		this.btnViewSerail.Text = "View Stock";
		this.btnViewSerail.Click += new System.EventHandler(this.btnViewSerail_Click);
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(52, 138);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(136, 23);
		this.label2.TabIndex = 12;
		this.label2.Text = "System Category";
		this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// cbxSystemCategory
		// 
		this.cbxSystemCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbxSystemCategory.Location = new System.Drawing.Point(192, 138);
		this.cbxSystemCategory.Name = "cbxSystemCategory";
		this.cbxSystemCategory.Size = new System.Drawing.Size(264, 21);
		this.cbxSystemCategory.TabIndex = 13;
		this.cbxSystemCategory.Tag = "SystemCategory";
		this.cbxSystemCategory.SelectedIndexChanged += new System.EventHandler(this.cbxSystemCategory_SelectedIndexChanged);
		// 
		// lblQty
		// 
		this.lblQty.BackColor = System.Drawing.Color.WhiteSmoke;
		this.lblQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblQty.Location = new System.Drawing.Point(414, 444);
		this.lblQty.Name = "lblQty";
		this.lblQty.Size = new System.Drawing.Size(64, 16);
		this.lblQty.TabIndex = 29;
		this.lblQty.Tag = "QuantityInCurrentStore";
		this.lblQty.Text = "0";
		this.lblQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// lblQtyLabel
		// 
		this.lblQtyLabel.Location = new System.Drawing.Point(191, 444);
		this.lblQtyLabel.Name = "lblQtyLabel";
		this.lblQtyLabel.Size = new System.Drawing.Size(221, 16);
		this.lblQtyLabel.TabIndex = 28;
		this.lblQtyLabel.Text = "Quantity in Current Store:";
		this.lblQtyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// cbxCategories
		// 
		this.cbxCategories.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.cbxCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbxCategories.Location = new System.Drawing.Point(192, 115);
		this.cbxCategories.Name = "cbxCategories";
		this.cbxCategories.SelectedKey = 0;
		this.cbxCategories.Size = new System.Drawing.Size(264, 21);
		this.cbxCategories.TabIndex = 10;
		this.cbxCategories.Tag = "Category";
		this.cbxCategories.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbxCategories_DrawItem);
		this.cbxCategories.SelectedIndexChanged += new System.EventHandler(this.cbxCategories_SelectedIndexChanged);
		// 
		// cbxDepartments
		// 
		this.cbxDepartments.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.cbxDepartments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbxDepartments.Location = new System.Drawing.Point(192, 92);
		this.cbxDepartments.Name = "cbxDepartments";
		this.cbxDepartments.SelectedKey = 0;
		this.cbxDepartments.Size = new System.Drawing.Size(264, 21);
		this.cbxDepartments.TabIndex = 7;
		this.cbxDepartments.Tag = "Department";
		this.cbxDepartments.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbxDepartments_DrawItem);
		this.cbxDepartments.SelectedIndexChanged += new System.EventHandler(this.cbxDepartments_SelectedIndexChanged);
		// 
		// sbxVendors
		// 
		this.sbxVendors.BackColor = System.Drawing.SystemColors.ControlLight;
		this.sbxVendors.CausesValidation = false;
		this.sbxVendors.DefaultText = " < None >";
		this.sbxVendors.DefaultValue = 0;
		this.sbxVendors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.sbxVendors.Location = new System.Drawing.Point(192, 184);
		this.sbxVendors.Name = "sbxVendors";
		this.sbxVendors.ReadOnly = true;
		this.sbxVendors.Size = new System.Drawing.Size(264, 21);
		this.sbxVendors.TabIndex = 17;
		this.sbxVendors.Tag = "Provider";
		this.sbxVendors.Text = " < Any >";
		this.sbxVendors.Value = 0;
		this.sbxVendors.SelectButtonClickedEvent += new WW.Controls.SelectBox.OnSelectButtonClickedHandler(this.sbxVendors_SelectButtonClickedEvent);
		// 
		// txtCost
		// 
		this.txtCost.Location = new System.Drawing.Point(168, 16);
		this.txtCost.Name = "txtCost";
		this.txtCost.Size = new System.Drawing.Size(264, 21);
		this.txtCost.TabIndex = 19;
		this.txtCost.Tag = "Cost";
		this.txtCost.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
		// 
		// btnCategories
		// 
		this.btnCategories.Location = new System.Drawing.Point(460, 115);
		this.btnCategories.Name = "btnCategories";
		this.btnCategories.Size = new System.Drawing.Size(24, 20);
		this.btnCategories.TabIndex = 11;
		this.btnCategories.Tag = "Category";
		this.btnCategories.Text = "...";
		this.btnCategories.Click += new System.EventHandler(this.btnCategories_Click);
		// 
		// btnDepartments
		// 
		this.btnDepartments.Location = new System.Drawing.Point(460, 92);
		this.btnDepartments.Name = "btnDepartments";
		this.btnDepartments.Size = new System.Drawing.Size(24, 20);
		this.btnDepartments.TabIndex = 8;
		this.btnDepartments.Tag = "Department";
		this.btnDepartments.Text = "...";
		this.btnDepartments.Click += new System.EventHandler(this.btnDepartments_Click);
		// 
		// label8
		// 
		this.label8.Location = new System.Drawing.Point(48, 20);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(116, 15);
		this.label8.TabIndex = 18;
		this.label8.Text = "Cost";
		this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// label7
		// 
		this.label7.Location = new System.Drawing.Point(36, 184);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(152, 23);
		this.label7.TabIndex = 16;
		this.label7.Text = "Manufacturer / Provider";
		this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// label6
		// 
		this.label6.Location = new System.Drawing.Point(36, 161);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(152, 23);
		this.label6.TabIndex = 14;
		this.label6.Text = "Inventory Type";
		this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// label5
		// 
		this.label5.Location = new System.Drawing.Point(36, 115);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(152, 23);
		this.label5.TabIndex = 9;
		this.label5.Text = "Category";
		this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// labelOfferBookCat
		// 
		this.labelOfferBookCat.Location = new System.Drawing.Point(212, 25);
		this.labelOfferBookCat.Name = "labelOfferBookCat";
		this.labelOfferBookCat.Size = new System.Drawing.Size(152, 23);
		this.labelOfferBookCat.TabIndex = 9;
		this.labelOfferBookCat.Text = "Offer Book Category:";
		this.labelOfferBookCat.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// label4
		// 
		this.label4.Location = new System.Drawing.Point(36, 92);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(152, 23);
		this.label4.TabIndex = 6;
		this.label4.Text = "Department";
		this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// cbxIntentoryType
		// 
		this.cbxIntentoryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbxIntentoryType.Location = new System.Drawing.Point(192, 161);
		this.cbxIntentoryType.Name = "cbxIntentoryType";
		this.cbxIntentoryType.Size = new System.Drawing.Size(264, 21);
		this.cbxIntentoryType.TabIndex = 15;
		this.cbxIntentoryType.Tag = "InventoryType";
		this.cbxIntentoryType.SelectedIndexChanged += new System.EventHandler(this.cbxIntentoryType_SelectedIndexChanged);
		// 
		// txtUPC
		// 
		this.txtUPC.Location = new System.Drawing.Point(192, 71);
		this.txtUPC.MaxLength = 50;
		this.txtUPC.Name = "txtUPC";
		this.txtUPC.Size = new System.Drawing.Size(264, 20);
		this.txtUPC.TabIndex = 5;
		this.txtUPC.Tag = "UPC";
		this.txtUPC.TextChanged += new System.EventHandler(this.txtUPC_TextChanged);
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(36, 71);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(152, 23);
		this.label3.TabIndex = 4;
		this.label3.Text = "UPC";
		this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// cbxActive
		// 
		this.cbxActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.cbxActive.Checked = true;
		this.cbxActive.CheckState = System.Windows.Forms.CheckState.Checked;
		this.cbxActive.Location = new System.Drawing.Point(169, 412);
		this.cbxActive.Name = "cbxActive";
		this.cbxActive.Size = new System.Drawing.Size(106, 16);
		this.cbxActive.TabIndex = 27;
		this.cbxActive.Tag = "Active";
		this.cbxActive.Text = "Active";
		this.cbxActive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// txtShortName
		// 
		this.txtShortName.Location = new System.Drawing.Point(192, 8);
		this.txtShortName.MaxLength = 100;
		this.txtShortName.Name = "txtShortName";
		this.txtShortName.Size = new System.Drawing.Size(264, 20);
		this.txtShortName.TabIndex = 0;
		this.txtShortName.Tag = "ShortName";
		// 
		// txtFullName
		// 
		this.txtFullName.Location = new System.Drawing.Point(192, 30);
		this.txtFullName.MaxLength = 255;
		this.txtFullName.Multiline = true;
		this.txtFullName.Name = "txtFullName";
		this.txtFullName.Size = new System.Drawing.Size(264, 40);
		this.txtFullName.TabIndex = 3;
		this.txtFullName.Tag = "FullName";
		this.txtFullName.Enter += new System.EventHandler(this.txtFullName_Enter);
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(28, 8);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(160, 20);
		this.label1.TabIndex = 0;
		this.label1.Text = "Product / Service Short Name";
		this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// lblCompanyLegalName
		// 
		this.lblCompanyLegalName.Location = new System.Drawing.Point(20, 31);
		this.lblCompanyLegalName.Name = "lblCompanyLegalName";
		this.lblCompanyLegalName.Size = new System.Drawing.Size(168, 23);
		this.lblCompanyLegalName.TabIndex = 2;
		this.lblCompanyLegalName.Text = "Product / Service Full Name";
		this.lblCompanyLegalName.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// panel_PlanPricing
		// 
		this.panel_PlanPricing.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panel_PlanPricing.Location = new System.Drawing.Point(6, 162);
		this.panel_PlanPricing.Name = "panel_PlanPricing";
		this.panel_PlanPricing.Size = new System.Drawing.Size(717, 328);
		this.panel_PlanPricing.TabIndex = 15;
		// 
		// label9
		// 
		this.label9.Location = new System.Drawing.Point(12, 99);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(152, 15);
		this.label9.TabIndex = 20;
		this.label9.Text = "Min Price";
		this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// label13
		// 
		this.label13.Location = new System.Drawing.Point(12, 71);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(152, 15);
		this.label13.TabIndex = 22;
		this.label13.Text = "Retail Price";
		this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// currencyBox_MinPrice
		// 
		this.currencyBox_MinPrice.Location = new System.Drawing.Point(168, 95);
		this.currencyBox_MinPrice.Name = "currencyBox_MinPrice";
		this.currencyBox_MinPrice.Size = new System.Drawing.Size(264, 21);
		this.currencyBox_MinPrice.TabIndex = 21;
		this.currencyBox_MinPrice.Tag = "MinPrice";
		this.currencyBox_MinPrice.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
		this.currencyBox_MinPrice.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.currencyBox_MinPrice_BeforeEnterEditMode);
		this.currencyBox_MinPrice.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(this.currencyBox_MinPrice_BeforeExitEditMode);
		// 
		// currencyBox_Price
		// 
		this.currencyBox_Price.FormatString = "";
		this.currencyBox_Price.Location = new System.Drawing.Point(168, 67);
		this.currencyBox_Price.Name = "currencyBox_Price";
		this.currencyBox_Price.Size = new System.Drawing.Size(264, 21);
		this.currencyBox_Price.TabIndex = 20;
		this.currencyBox_Price.Tag = "RetailPrice";
		this.currencyBox_Price.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
		this.currencyBox_Price.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.currencyBox_Price_BeforeEnterEditMode);
		this.currencyBox_Price.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(this.currencyBox_Price_BeforeExitEditMode);
		// 
		// tabPage_SalesPricing
		// 
		this.tabPage_SalesPricing.Controls.Add(this.panelActivations);
		this.tabPage_SalesPricing.Controls.Add(this.plitterStoreCarrier);
		this.tabPage_SalesPricing.Controls.Add(this.panelStoresAndCarrier);
		this.tabPage_SalesPricing.Location = new System.Drawing.Point(4, 22);
		this.tabPage_SalesPricing.Name = "tabPage_SalesPricing";
		this.tabPage_SalesPricing.Size = new System.Drawing.Size(729, 496);
		this.tabPage_SalesPricing.TabIndex = 2;
		this.tabPage_SalesPricing.Text = "Sales Pricing";
		this.tabPage_SalesPricing.UseVisualStyleBackColor = true;
		// 
		// panelActivations
		// 
		this.panelActivations.Controls.Add(this.panel5);
		this.panelActivations.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panelActivations.Location = new System.Drawing.Point(0, 152);
		this.panelActivations.Name = "panelActivations";
		this.panelActivations.Size = new System.Drawing.Size(729, 344);
		this.panelActivations.TabIndex = 9;
		// 
		// panel5
		// 
		this.panel5.Controls.Add(this.servicePlanManagment);
		this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel5.Location = new System.Drawing.Point(0, 0);
		this.panel5.Name = "panel5";
		this.panel5.Size = new System.Drawing.Size(729, 344);
		this.panel5.TabIndex = 4;
		// 
		// servicePlanManagment
		// 
		this.servicePlanManagment.Dock = System.Windows.Forms.DockStyle.Fill;
		this.servicePlanManagment.EnableCalculator = true;
		this.servicePlanManagment.HasChanged = false;
		this.servicePlanManagment.Location = new System.Drawing.Point(0, 0);
		this.servicePlanManagment.ManualPricingMode = true;
		this.servicePlanManagment.Name = "servicePlanManagment";
		this.servicePlanManagment.Product = null;
		this.servicePlanManagment.Size = new System.Drawing.Size(729, 344);
		this.servicePlanManagment.StoreID = 0;
		this.servicePlanManagment.TabIndex = 6;
		this.servicePlanManagment.Tag = "SalesPricing";
		// 
		// plitterStoreCarrier
		// 
		this.plitterStoreCarrier.Dock = System.Windows.Forms.DockStyle.Top;
		this.plitterStoreCarrier.Location = new System.Drawing.Point(0, 144);
		this.plitterStoreCarrier.Name = "plitterStoreCarrier";
		this.plitterStoreCarrier.Size = new System.Drawing.Size(729, 8);
		this.plitterStoreCarrier.TabIndex = 8;
		this.plitterStoreCarrier.TabStop = false;
		// 
		// panelStoresAndCarrier
		// 
		this.panelStoresAndCarrier.Controls.Add(this.panelCarrier);
		this.panelStoresAndCarrier.Controls.Add(this.splitterStoreCarrier);
		this.panelStoresAndCarrier.Controls.Add(this.panelStores);
		this.panelStoresAndCarrier.Dock = System.Windows.Forms.DockStyle.Top;
		this.panelStoresAndCarrier.Location = new System.Drawing.Point(0, 0);
		this.panelStoresAndCarrier.Name = "panelStoresAndCarrier";
		this.panelStoresAndCarrier.Size = new System.Drawing.Size(729, 144);
		this.panelStoresAndCarrier.TabIndex = 7;
		// 
		// panelCarrier
		// 
		this.panelCarrier.Controls.Add(this.ultraGrid_Carriers);
		this.panelCarrier.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panelCarrier.Location = new System.Drawing.Point(360, 0);
		this.panelCarrier.Name = "panelCarrier";
		this.panelCarrier.Size = new System.Drawing.Size(369, 144);
		this.panelCarrier.TabIndex = 2;
		// 
		// splitterStoreCarrier
		// 
		this.splitterStoreCarrier.Location = new System.Drawing.Point(352, 0);
		this.splitterStoreCarrier.Name = "splitterStoreCarrier";
		this.splitterStoreCarrier.Size = new System.Drawing.Size(8, 144);
		this.splitterStoreCarrier.TabIndex = 1;
		this.splitterStoreCarrier.TabStop = false;
		// 
		// panelStores
		// 
		this.panelStores.Controls.Add(this.dgStores);
		this.panelStores.Dock = System.Windows.Forms.DockStyle.Left;
		this.panelStores.Location = new System.Drawing.Point(0, 0);
		this.panelStores.Name = "panelStores";
		this.panelStores.Size = new System.Drawing.Size(352, 144);
		this.panelStores.TabIndex = 0;
		// 
		// errorProvider1
		// 
		this.errorProvider1.ContainerControl = this;
		// 
		// tabPage_Aliases
		// 
		this.tabPage_Aliases.Controls.Add(this.dgUPCAliases);
		this.tabPage_Aliases.Location = new System.Drawing.Point(4, 22);
		this.tabPage_Aliases.Name = "tabPage_Aliases";
		this.tabPage_Aliases.Size = new System.Drawing.Size(729, 496);
		this.tabPage_Aliases.TabIndex = 3;
		this.tabPage_Aliases.Text = "UPC Aliases";
		this.tabPage_Aliases.UseVisualStyleBackColor = true;
		// 
		// tabPage_Vendors
		// 
		this.tabPage_Vendors.Controls.Add(this.dgVendors);
		this.tabPage_Vendors.Location = new System.Drawing.Point(4, 22);
		this.tabPage_Vendors.Name = "tabPage_Vendors";
		this.tabPage_Vendors.Size = new System.Drawing.Size(729, 496);
		this.tabPage_Vendors.TabIndex = 4;
		this.tabPage_Vendors.Text = "Vendors";
		this.tabPage_Vendors.UseVisualStyleBackColor = true;
		// 
		// tabPage_Commissions
		// 
		this.tabPage_Commissions.Controls.Add(this.lblCommissionAmmount);
		this.tabPage_Commissions.Controls.Add(this.crbCommissionAmmount);
		this.tabPage_Commissions.Location = new System.Drawing.Point(4, 22);
		this.tabPage_Commissions.Name = "tabPage_Commissions";
		this.tabPage_Commissions.Size = new System.Drawing.Size(729, 496);
		this.tabPage_Commissions.TabIndex = 4;
		this.tabPage_Commissions.Tag = "Commissions";
		this.tabPage_Commissions.Text = "Commissions";
		this.tabPage_Commissions.UseVisualStyleBackColor = true;
		// 
		// lblCommissionAmmount
		// 
		this.lblCommissionAmmount.Location = new System.Drawing.Point(12, 22);
		this.lblCommissionAmmount.Name = "lblCommissionAmmount";
		this.lblCommissionAmmount.Size = new System.Drawing.Size(118, 13);
		this.lblCommissionAmmount.TabIndex = 0;
		this.lblCommissionAmmount.Text = "Commission Amount:";
		// 
		// crbCommissionAmmount
		// 
		this.crbCommissionAmmount.FormatString = "$#####0.00";
		this.crbCommissionAmmount.Location = new System.Drawing.Point(135, 19);
		this.crbCommissionAmmount.Name = "crbCommissionAmmount";
		this.crbCommissionAmmount.Size = new System.Drawing.Size(169, 21);
		this.crbCommissionAmmount.TabIndex = 1;
		// 
		// cbxManufacturer
		// 
		this.cbxManufacturer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbxManufacturer.Location = new System.Drawing.Point(620, 596);
		this.cbxManufacturer.Name = "cbxManufacturer";
		this.cbxManufacturer.Size = new System.Drawing.Size(264, 21);
		this.cbxManufacturer.TabIndex = 30;
		this.cbxManufacturer.Visible = false;
		// 
		// productController
		// 
		this.productController.Grid = null;
		this.productController.ProductFeaturesGrid = this.dgFeatures;
		this.productController.ProductSerialGrid = this.dgSerialInfo;
		this.productController.ProductVendorsGrid = this.dgVendors;
		this.productController.StoreCarrierGrid = this.ultraGrid_Carriers;
		this.productController.StoreProductGrid = this.dgStores;
		this.productController.SuggestItemGrid = this.dgSuggestItems;
		this.productController.UPCAliasGrid = this.dgUPCAliases;
		// 
		// dgFeatures
		// 
		ultraGridColumn28.Header.VisiblePosition = 0;
		ultraGridColumn28.Hidden = true;
		ultraGridColumn29.Header.VisiblePosition = 2;
		ultraGridColumn29.Hidden = true;
		ultraGridColumn30.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
		ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
		ultraGridColumn30.Header.Caption = "Feature";
		ultraGridColumn30.Header.VisiblePosition = 3;
		ultraGridColumn31.DefaultCellValue = "0";
		ultraGridColumn31.Format = "##";
		ultraGridColumn31.Header.Caption = "Rating";
		ultraGridColumn31.Header.VisiblePosition = 4;
		ultraGridColumn31.MaskInput = "";
		ultraGridColumn31.MaxValue = 10;
		ultraGridColumn31.MinValue = 0;
		ultraGridColumn32.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
		ultraGridColumn32.Header.Caption = "Active";
		ultraGridColumn32.Header.VisiblePosition = 1;
		ultraGridColumn32.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(23, 0);
		ultraGridColumn32.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
		ultraGridBand9.Columns.AddRange(new object[] {
                                                         ultraGridColumn28,
                                                         ultraGridColumn29,
                                                         ultraGridColumn30,
                                                         ultraGridColumn31,
                                                         ultraGridColumn32});
		ultraGridBand9.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
		this.dgFeatures.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
		this.dgFeatures.DisplayLayout.MaxColScrollRegions = 1;
		this.dgFeatures.DisplayLayout.MaxRowScrollRegions = 1;
		this.dgFeatures.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
		this.dgFeatures.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
		this.dgFeatures.Location = new System.Drawing.Point(3, 3);
		this.dgFeatures.Name = "dgFeatures";
		this.dgFeatures.Size = new System.Drawing.Size(723, 476);
		this.dgFeatures.TabIndex = 0;
		this.dgFeatures.Tag = "ProductFeature";
		this.dgFeatures.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dgFeatures_CellDataError);
		// 
		// dgSerialInfo
		// 
		this.dgSerialInfo.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
		this.dgSerialInfo.DisplayLayout.AddNewBox.Prompt = "Add ...";
		appearance69.BackColor = System.Drawing.Color.White;
		appearance69.BorderColor = System.Drawing.Color.LightGray;
		appearance69.FontData.SizeInPoints = 8F;
		this.dgSerialInfo.DisplayLayout.Appearance = appearance69;
		ultraGridBand10.AddButtonCaption = "ps_Stores_Product_Carrier";
		ultraGridColumn33.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
		ultraGridColumn33.Format = "##";
		ultraGridColumn33.Header.Caption = "Min";
		ultraGridColumn33.Header.VisiblePosition = 8;
		ultraGridColumn33.MaskInput = "";
		ultraGridColumn33.RowLayoutColumnInfo.OriginX = 8;
		ultraGridColumn33.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn33.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(34, 0);
		ultraGridColumn33.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn33.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn34.Format = "##";
		ultraGridColumn34.Header.Caption = "Max";
		ultraGridColumn34.Header.VisiblePosition = 9;
		ultraGridColumn34.MaskInput = "";
		ultraGridColumn34.RowLayoutColumnInfo.OriginX = 10;
		ultraGridColumn34.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn34.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(33, 0);
		ultraGridColumn34.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn34.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
		ultraGridColumn35.Header.VisiblePosition = 0;
		ultraGridColumn35.RowLayoutColumnInfo.OriginX = 4;
		ultraGridColumn35.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn35.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(127, 0);
		ultraGridColumn35.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn35.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn36.Header.VisiblePosition = 7;
		ultraGridColumn36.RowLayoutColumnInfo.OriginX = 12;
		ultraGridColumn36.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn36.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(122, 0);
		ultraGridColumn36.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn36.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn36.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
		ultraGridColumn37.Header.Caption = "Unique #";
		ultraGridColumn37.Header.VisiblePosition = 6;
		ultraGridColumn37.RowLayoutColumnInfo.OriginX = 14;
		ultraGridColumn37.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn37.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(53, 0);
		ultraGridColumn37.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn37.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn38.Header.Caption = "Required";
		ultraGridColumn38.Header.VisiblePosition = 2;
		ultraGridColumn38.RowLayoutColumnInfo.OriginX = 16;
		ultraGridColumn38.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn38.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(52, 0);
		ultraGridColumn38.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn38.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn39.Header.VisiblePosition = 1;
		ultraGridColumn39.Hidden = true;
		ultraGridColumn39.RowLayoutColumnInfo.OriginX = 0;
		ultraGridColumn39.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn39.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn39.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn40.Header.Caption = "";
		ultraGridColumn40.Header.VisiblePosition = 3;
		ultraGridColumn40.RowLayoutColumnInfo.OriginX = 2;
		ultraGridColumn40.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn40.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(28, 0);
		ultraGridColumn40.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn40.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn41.Header.VisiblePosition = 5;
		ultraGridColumn41.RowLayoutColumnInfo.OriginX = 18;
		ultraGridColumn41.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn41.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(118, 0);
		ultraGridColumn41.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn41.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn42.Header.Caption = "";
		ultraGridColumn42.Header.VisiblePosition = 4;
		ultraGridColumn42.Hidden = true;
		ultraGridColumn42.RowLayoutColumnInfo.OriginX = 6;
		ultraGridColumn42.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn42.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(126, 0);
		ultraGridColumn42.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn42.RowLayoutColumnInfo.SpanY = 2;
		ultraGridBand10.Columns.AddRange(new object[] {
                                                          ultraGridColumn33,
                                                          ultraGridColumn34,
                                                          ultraGridColumn35,
                                                          ultraGridColumn36,
                                                          ultraGridColumn37,
                                                          ultraGridColumn38,
                                                          ultraGridColumn39,
                                                          ultraGridColumn40,
                                                          ultraGridColumn41,
                                                          ultraGridColumn42});
		ultraGridBand10.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
		ultraGridBand10.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
		ultraGridBand10.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
		this.dgSerialInfo.DisplayLayout.BandsSerializer.Add(ultraGridBand10);
		appearance70.BackColor = System.Drawing.Color.SlateGray;
		appearance70.BackColor2 = System.Drawing.Color.Silver;
		appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
		appearance70.BorderColor = System.Drawing.Color.SlateGray;
		appearance70.BorderColor3DBase = System.Drawing.Color.SlateGray;
		appearance70.FontData.BoldAsString = "False";
		appearance70.FontData.SizeInPoints = 9.25F;
		appearance70.ForeColor = System.Drawing.Color.White;
		appearance70.TextHAlignAsString = "Left";
		this.dgSerialInfo.DisplayLayout.CaptionAppearance = appearance70;
		this.dgSerialInfo.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
		this.dgSerialInfo.DisplayLayout.MaxBandDepth = 2;
		appearance71.BackColor = System.Drawing.Color.Silver;
		appearance71.BackColor2 = System.Drawing.Color.Silver;
		this.dgSerialInfo.DisplayLayout.Override.ActiveRowAppearance = appearance71;
		this.dgSerialInfo.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
		this.dgSerialInfo.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
		this.dgSerialInfo.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
		this.dgSerialInfo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
		appearance72.BorderColor = System.Drawing.Color.Magenta;
		this.dgSerialInfo.DisplayLayout.Override.EditCellAppearance = appearance72;
		appearance73.BackColor = System.Drawing.Color.Gainsboro;
		appearance73.BackGradientStyle = Infragistics.Win.GradientStyle.None;
		appearance73.BorderColor = System.Drawing.Color.WhiteSmoke;
		appearance73.ForeColor = System.Drawing.Color.Black;
		this.dgSerialInfo.DisplayLayout.Override.HeaderAppearance = appearance73;
		this.dgSerialInfo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
		this.dgSerialInfo.DisplayLayout.Override.NullText = "";
		appearance74.BackColor = System.Drawing.Color.AliceBlue;
		appearance74.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
		this.dgSerialInfo.DisplayLayout.Override.RowAlternateAppearance = appearance74;
		appearance75.BackColor = System.Drawing.Color.Ivory;
		appearance75.FontData.SizeInPoints = 8F;
		appearance75.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
		this.dgSerialInfo.DisplayLayout.Override.RowAppearance = appearance75;
		appearance76.ForeColor = System.Drawing.Color.White;
		this.dgSerialInfo.DisplayLayout.Override.RowSelectorAppearance = appearance76;
		this.dgSerialInfo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
		this.dgSerialInfo.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
		appearance77.BackColor = System.Drawing.Color.LightSlateGray;
		appearance77.ForeColor = System.Drawing.Color.White;
		this.dgSerialInfo.DisplayLayout.Override.SelectedRowAppearance = appearance77;
		this.dgSerialInfo.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
		this.dgSerialInfo.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
		this.dgSerialInfo.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
		appearance78.BackColor = System.Drawing.SystemColors.Control;
		scrollBarLook6.Appearance = appearance78;
		appearance79.BackColor = System.Drawing.SystemColors.Control;
		appearance79.ForeColor = System.Drawing.Color.Black;
		scrollBarLook6.ButtonAppearance = appearance79;
		appearance80.BackColor = System.Drawing.SystemColors.ControlLight;
		appearance80.ForeColor = System.Drawing.Color.White;
		scrollBarLook6.ThumbAppearance = appearance80;
		appearance81.BackColor = System.Drawing.SystemColors.Control;
		appearance81.ForeColor = System.Drawing.Color.White;
		scrollBarLook6.TrackAppearance = appearance81;
		this.dgSerialInfo.DisplayLayout.ScrollBarLook = scrollBarLook6;
		this.dgSerialInfo.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		valueList6.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
		this.dgSerialInfo.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
                                                                                                 valueList6});
		this.dgSerialInfo.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
		this.dgSerialInfo.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dgSerialInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.dgSerialInfo.Location = new System.Drawing.Point(0, 0);
		this.dgSerialInfo.Name = "dgSerialInfo";
		this.dgSerialInfo.Size = new System.Drawing.Size(729, 496);
		this.dgSerialInfo.TabIndex = 24;
		this.dgSerialInfo.Tag = "SerialItemOption";
		this.dgSerialInfo.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgSerialInfo_InitializeLayout);
		this.dgSerialInfo.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSerialInfo_CellChange);
		this.dgSerialInfo.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.dgSerialInfo_BeforeCellDeactivate);
		this.dgSerialInfo.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgSerialInfo_BeforeCellUpdate);
		// 
		// dgSuggestItems
		// 
		this.dgSuggestItems.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
		this.dgSuggestItems.DisplayLayout.AddNewBox.Prompt = "Add ...";
		appearance82.BackColor = System.Drawing.Color.White;
		appearance82.BorderColor = System.Drawing.Color.LightGray;
		appearance82.FontData.SizeInPoints = 8F;
		this.dgSuggestItems.DisplayLayout.Appearance = appearance82;
		ultraGridBand11.AddButtonCaption = "ps_Stores_Product_Carrier";
		ultraGridColumn43.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
		ultraGridColumn43.Header.Caption = "PID";
		ultraGridColumn43.Header.VisiblePosition = 7;
		ultraGridColumn43.RowLayoutColumnInfo.OriginX = 0;
		ultraGridColumn43.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn43.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(71, 0);
		ultraGridColumn43.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn43.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn43.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
		ultraGridColumn44.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
		ultraGridColumn44.Header.VisiblePosition = 5;
		ultraGridColumn44.RowLayoutColumnInfo.OriginX = 4;
		ultraGridColumn44.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn44.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(108, 0);
		ultraGridColumn44.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn44.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn44.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
		ultraGridColumn45.Format = "";
		ultraGridColumn45.Header.Caption = "Plan Validation";
		ultraGridColumn45.Header.VisiblePosition = 2;
		ultraGridColumn45.RowLayoutColumnInfo.OriginX = 6;
		ultraGridColumn45.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn45.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn45.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn46.Format = "0.000\\%";
		ultraGridColumn46.Header.Caption = "Disc w. Plan";
		ultraGridColumn46.Header.VisiblePosition = 0;
		ultraGridColumn46.MaskInput = "";
		ultraGridColumn46.RowLayoutColumnInfo.OriginX = 8;
		ultraGridColumn46.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn46.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn46.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn47.Format = "0.000\\%";
		ultraGridColumn47.Header.Caption = "Max Disc w. Plan";
		ultraGridColumn47.Header.VisiblePosition = 4;
		ultraGridColumn47.Hidden = true;
		ultraGridColumn47.MaskInput = "";
		ultraGridColumn47.RowLayoutColumnInfo.OriginX = 10;
		ultraGridColumn47.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn47.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn47.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn48.Format = "0.000\\%";
		ultraGridColumn48.Header.Caption = "Disc w/o Plan";
		ultraGridColumn48.Header.VisiblePosition = 1;
		ultraGridColumn48.MaskInput = "";
		ultraGridColumn48.RowLayoutColumnInfo.OriginX = 12;
		ultraGridColumn48.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn48.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn48.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn49.Format = "0.000\\%";
		ultraGridColumn49.Header.Caption = "Max Disc w/o Plan";
		ultraGridColumn49.Header.VisiblePosition = 6;
		ultraGridColumn49.Hidden = true;
		ultraGridColumn49.MaskInput = "";
		ultraGridColumn49.RowLayoutColumnInfo.OriginX = 14;
		ultraGridColumn49.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn49.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn49.RowLayoutColumnInfo.SpanY = 2;
		ultraGridColumn50.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
		ultraGridColumn50.Header.VisiblePosition = 3;
		ultraGridColumn50.RowLayoutColumnInfo.OriginX = 2;
		ultraGridColumn50.RowLayoutColumnInfo.OriginY = 0;
		ultraGridColumn50.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(121, 0);
		ultraGridColumn50.RowLayoutColumnInfo.SpanX = 2;
		ultraGridColumn50.RowLayoutColumnInfo.SpanY = 2;
		ultraGridBand11.Columns.AddRange(new object[] {
                                                          ultraGridColumn43,
                                                          ultraGridColumn44,
                                                          ultraGridColumn45,
                                                          ultraGridColumn46,
                                                          ultraGridColumn47,
                                                          ultraGridColumn48,
                                                          ultraGridColumn49,
                                                          ultraGridColumn50});
		ultraGridBand11.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
		ultraGridBand11.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
		ultraGridBand11.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
		ultraGridBand11.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
		this.dgSuggestItems.DisplayLayout.BandsSerializer.Add(ultraGridBand11);
		appearance83.BackColor = System.Drawing.Color.SlateGray;
		appearance83.BackColor2 = System.Drawing.Color.Silver;
		appearance83.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
		appearance83.BorderColor = System.Drawing.Color.SlateGray;
		appearance83.BorderColor3DBase = System.Drawing.Color.SlateGray;
		appearance83.FontData.BoldAsString = "False";
		appearance83.FontData.SizeInPoints = 9.25F;
		appearance83.ForeColor = System.Drawing.Color.White;
		appearance83.TextHAlignAsString = "Left";
		this.dgSuggestItems.DisplayLayout.CaptionAppearance = appearance83;
		this.dgSuggestItems.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
		this.dgSuggestItems.DisplayLayout.MaxBandDepth = 2;
		appearance84.BackColor = System.Drawing.Color.Silver;
		appearance84.BackColor2 = System.Drawing.Color.Silver;
		this.dgSuggestItems.DisplayLayout.Override.ActiveRowAppearance = appearance84;
		this.dgSuggestItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
		this.dgSuggestItems.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
		this.dgSuggestItems.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
		this.dgSuggestItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
		this.dgSuggestItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
		appearance85.BorderColor = System.Drawing.Color.Magenta;
		this.dgSuggestItems.DisplayLayout.Override.EditCellAppearance = appearance85;
		appearance86.BackColor = System.Drawing.Color.Gainsboro;
		appearance86.BackGradientStyle = Infragistics.Win.GradientStyle.None;
		appearance86.BorderColor = System.Drawing.Color.WhiteSmoke;
		appearance86.ForeColor = System.Drawing.Color.Black;
		this.dgSuggestItems.DisplayLayout.Override.HeaderAppearance = appearance86;
		this.dgSuggestItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
		this.dgSuggestItems.DisplayLayout.Override.NullText = "";
		appearance87.BackColor = System.Drawing.Color.AliceBlue;
		appearance87.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
		this.dgSuggestItems.DisplayLayout.Override.RowAlternateAppearance = appearance87;
		appearance88.BackColor = System.Drawing.Color.Ivory;
		appearance88.FontData.SizeInPoints = 8F;
		appearance88.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
		this.dgSuggestItems.DisplayLayout.Override.RowAppearance = appearance88;
		appearance89.ForeColor = System.Drawing.Color.White;
		this.dgSuggestItems.DisplayLayout.Override.RowSelectorAppearance = appearance89;
		this.dgSuggestItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
		this.dgSuggestItems.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
		appearance90.BackColor = System.Drawing.Color.LightSlateGray;
		appearance90.ForeColor = System.Drawing.Color.White;
		this.dgSuggestItems.DisplayLayout.Override.SelectedRowAppearance = appearance90;
		this.dgSuggestItems.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
		this.dgSuggestItems.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
		this.dgSuggestItems.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
		appearance91.BackColor = System.Drawing.SystemColors.Control;
		scrollBarLook7.Appearance = appearance91;
		appearance92.BackColor = System.Drawing.SystemColors.Control;
		appearance92.ForeColor = System.Drawing.Color.Black;
		scrollBarLook7.ButtonAppearance = appearance92;
		appearance93.BackColor = System.Drawing.SystemColors.ControlLight;
		appearance93.ForeColor = System.Drawing.Color.White;
		scrollBarLook7.ThumbAppearance = appearance93;
		appearance94.BackColor = System.Drawing.SystemColors.Control;
		appearance94.ForeColor = System.Drawing.Color.White;
		scrollBarLook7.TrackAppearance = appearance94;
		this.dgSuggestItems.DisplayLayout.ScrollBarLook = scrollBarLook7;
		this.dgSuggestItems.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		valueList7.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
		this.dgSuggestItems.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
                                                                                                   valueList7});
		this.dgSuggestItems.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
		this.dgSuggestItems.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dgSuggestItems.Location = new System.Drawing.Point(0, 0);
		this.dgSuggestItems.Name = "dgSuggestItems";
		this.dgSuggestItems.Size = new System.Drawing.Size(729, 176);
		this.dgSuggestItems.TabIndex = 24;
		this.dgSuggestItems.Tag = "SuggestedItems";
		this.dgSuggestItems.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSuggestItems_AfterCellUpdate);
		this.dgSuggestItems.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgSuggestItems_InitializeLayout);
		this.dgSuggestItems.AfterExitEditMode += new System.EventHandler(this.dgSuggestItems_AfterExitEditMode);
		this.dgSuggestItems.AfterRowActivate += new System.EventHandler(this.dgSuggestItems_AfterRowActivate);
		this.dgSuggestItems.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSuggestItems_ClickCellButton);
		this.dgSuggestItems.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.dgSuggestItems_BeforeCellActivate);
		this.dgSuggestItems.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgSuggestItems_BeforeCellUpdate);
		this.dgSuggestItems.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dgSuggestItems_CellDataError);
		// 
		// tabPage_SuggestItems
		// 
		this.tabPage_SuggestItems.Controls.Add(this.dgSuggestItems);
		this.tabPage_SuggestItems.Controls.Add(this.splitter2);
		this.tabPage_SuggestItems.Controls.Add(this.suggestItemDesription1);
		this.tabPage_SuggestItems.Location = new System.Drawing.Point(4, 22);
		this.tabPage_SuggestItems.Name = "tabPage_SuggestItems";
		this.tabPage_SuggestItems.Size = new System.Drawing.Size(729, 496);
		this.tabPage_SuggestItems.TabIndex = 5;
		this.tabPage_SuggestItems.Text = "Suggested Items";
		this.tabPage_SuggestItems.UseVisualStyleBackColor = true;
		// 
		// splitter2
		// 
		this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.splitter2.Location = new System.Drawing.Point(0, 176);
		this.splitter2.Name = "splitter2";
		this.splitter2.Size = new System.Drawing.Size(729, 8);
		this.splitter2.TabIndex = 26;
		this.splitter2.TabStop = false;
		// 
		// suggestItemDesription1
		// 
		this.suggestItemDesription1.AutoScroll = true;
		this.suggestItemDesription1.AutoScrollMinSize = new System.Drawing.Size(658, 342);
		this.suggestItemDesription1.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.suggestItemDesription1.Location = new System.Drawing.Point(0, 184);
		this.suggestItemDesription1.Name = "suggestItemDesription1";
		this.suggestItemDesription1.Size = new System.Drawing.Size(729, 312);
		this.suggestItemDesription1.TabIndex = 25;
		this.suggestItemDesription1.Tag = "SuggestedItems";
		// 
		// btnDeleteSuggestItem
		// 
		this.btnDeleteSuggestItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnDeleteSuggestItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnDeleteSuggestItem.Location = new System.Drawing.Point(193, 525);
		this.btnDeleteSuggestItem.Name = "btnDeleteSuggestItem";
		this.btnDeleteSuggestItem.Size = new System.Drawing.Size(152, 23);
		this.btnDeleteSuggestItem.TabIndex = 20;
		this.btnDeleteSuggestItem.Text = "Delete Suggest Item";
		this.btnDeleteSuggestItem.Visible = false;
		this.btnDeleteSuggestItem.Click += new System.EventHandler(this.btnDeleteSuggestItem_Click);
		// 
		// tabPage_InventoryLevel
		// 
		this.tabPage_InventoryLevel.Controls.Add(this.levelView);
		this.tabPage_InventoryLevel.Controls.Add(this.splitter1);
		this.tabPage_InventoryLevel.Controls.Add(this.inventoryLocationLevel);
		this.tabPage_InventoryLevel.Location = new System.Drawing.Point(4, 22);
		this.tabPage_InventoryLevel.Name = "tabPage_InventoryLevel";
		this.tabPage_InventoryLevel.Size = new System.Drawing.Size(729, 496);
		this.tabPage_InventoryLevel.TabIndex = 6;
		this.tabPage_InventoryLevel.Text = "Suggested Ordering";
		this.tabPage_InventoryLevel.UseVisualStyleBackColor = true;
		// 
		// levelView
		// 
		this.levelView.Dock = System.Windows.Forms.DockStyle.Fill;
		this.levelView.Location = new System.Drawing.Point(227, 0);
		this.levelView.Name = "levelView";
		this.levelView.Size = new System.Drawing.Size(502, 496);
		this.levelView.TabIndex = 2;
		this.levelView.Tag = "SuggestedOrdering";
		this.levelView.LocationInfoChanged += new System.EventHandler(this.levelView_LocationInfoChanged);
		// 
		// splitter1
		// 
		this.splitter1.Location = new System.Drawing.Point(224, 0);
		this.splitter1.Name = "splitter1";
		this.splitter1.Size = new System.Drawing.Size(3, 496);
		this.splitter1.TabIndex = 1;
		this.splitter1.TabStop = false;
		// 
		// inventoryLocationLevel
		// 
		this.inventoryLocationLevel.ContextMenuShow = false;
		this.inventoryLocationLevel.Dock = System.Windows.Forms.DockStyle.Left;
		this.inventoryLocationLevel.FlatMode = false;
		this.inventoryLocationLevel.Location = new System.Drawing.Point(0, 0);
		this.inventoryLocationLevel.Mode = MelreVex.Wireless.UIP.Locations.TreeMode.SingleSelection;
		this.inventoryLocationLevel.Name = "inventoryLocationLevel";
		this.inventoryLocationLevel.SelectedOnly = MelreVex.Wireless.Business.LocationEntity.None;
		this.inventoryLocationLevel.ShowActiveOnly = true;
		this.inventoryLocationLevel.ShowToolBar = false;
		this.inventoryLocationLevel.Size = new System.Drawing.Size(224, 496);
		this.inventoryLocationLevel.Stateable = MelreVex.Wireless.UIP.Locations.Stateable.None;
		this.inventoryLocationLevel.TabIndex = 0;
		this.inventoryLocationLevel.Tag = "SuggestedOrdering";
		this.inventoryLocationLevel.ViewMask = MelreVex.Wireless.UIP.Locations.LocationExplorerViewType.Properties;
		this.inventoryLocationLevel.SelectedNodeChanged += new MelreVex.Wireless.UIP.Locations.SelectedNodeChangedHandler(this.inventoryLocationLevel_SelectedNodeChanged);
		// 
		// btnDeleteVendor
		// 
		this.btnDeleteVendor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnDeleteVendor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnDeleteVendor.Location = new System.Drawing.Point(193, 524);
		this.btnDeleteVendor.Name = "btnDeleteVendor";
		this.btnDeleteVendor.Size = new System.Drawing.Size(152, 23);
		this.btnDeleteVendor.TabIndex = 22;
		this.btnDeleteVendor.Text = "Delete Vendor";
		this.btnDeleteVendor.Visible = false;
		this.btnDeleteVendor.Click += new System.EventHandler(this.btnDeleteVendor_Click);
		// 
		// btnDeleteUPCAlias
		// 
		this.btnDeleteUPCAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnDeleteUPCAlias.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnDeleteUPCAlias.Location = new System.Drawing.Point(193, 525);
		this.btnDeleteUPCAlias.Name = "btnDeleteUPCAlias";
		this.btnDeleteUPCAlias.Size = new System.Drawing.Size(152, 23);
		this.btnDeleteUPCAlias.TabIndex = 23;
		this.btnDeleteUPCAlias.Text = "Delete UPC Alias";
		this.btnDeleteUPCAlias.Visible = false;
		this.btnDeleteUPCAlias.Click += new System.EventHandler(this.btnDeleteUPCAlias_Click);
		// 
		// tabPage_SerialNumbers
		// 
		this.tabPage_SerialNumbers.Controls.Add(this.dgSerialInfo);
		this.tabPage_SerialNumbers.Location = new System.Drawing.Point(4, 22);
		this.tabPage_SerialNumbers.Name = "tabPage_SerialNumbers";
		this.tabPage_SerialNumbers.Size = new System.Drawing.Size(729, 496);
		this.tabPage_SerialNumbers.TabIndex = 7;
		this.tabPage_SerialNumbers.Text = "Serial Item Options";
		this.tabPage_SerialNumbers.UseVisualStyleBackColor = true;
		// 
		// tabPage_ESNLink
		// 
		this.tabPage_ESNLink.Controls.Add(this.sbxSimID);
		this.tabPage_ESNLink.Controls.Add(this.cbxSimFreeSell);
		this.tabPage_ESNLink.Controls.Add(this.cbxSimFreeReceive);
		this.tabPage_ESNLink.Controls.Add(this.lbSimDescription);
		this.tabPage_ESNLink.Controls.Add(this.label12);
		this.tabPage_ESNLink.Controls.Add(this.label14);
		this.tabPage_ESNLink.Location = new System.Drawing.Point(4, 22);
		this.tabPage_ESNLink.Name = "tabPage_ESNLink";
		this.tabPage_ESNLink.Size = new System.Drawing.Size(729, 496);
		this.tabPage_ESNLink.TabIndex = 8;
		this.tabPage_ESNLink.Tag = "SimLink";
		this.tabPage_ESNLink.Text = "SIM Link";
		this.tabPage_ESNLink.UseVisualStyleBackColor = true;
		// 
		// sbxSimID
		// 
		this.sbxSimID.BackColor = System.Drawing.SystemColors.ControlLight;
		this.sbxSimID.CausesValidation = false;
		this.sbxSimID.DefaultText = "<Not set>";
		this.sbxSimID.DefaultValue = 0;
		this.sbxSimID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.sbxSimID.Location = new System.Drawing.Point(152, 16);
		this.sbxSimID.Name = "sbxSimID";
		this.sbxSimID.ReadOnly = true;
		this.sbxSimID.Size = new System.Drawing.Size(144, 20);
		this.sbxSimID.TabIndex = 18;
		this.sbxSimID.Text = "<Not set>";
		this.sbxSimID.Value = 0;
		this.sbxSimID.SelectButtonClickedEvent += new WW.Controls.SelectBox.OnSelectButtonClickedHandler(this.sbxSimID_SelectButtonClickedEvent);
		this.sbxSimID.ResetValueEvent += new WW.Controls.SelectBox.OnResetValueHandler(this.sbxSimID_ResetValueEvent);
		this.sbxSimID.BeforeResetValueEvent += new System.ComponentModel.CancelEventHandler(this.sbxSimID_BeforeResetValueEvent);
		// 
		// cbxSimFreeSell
		// 
		this.cbxSimFreeSell.Checked = true;
		this.cbxSimFreeSell.CheckState = System.Windows.Forms.CheckState.Indeterminate;
		this.cbxSimFreeSell.Location = new System.Drawing.Point(152, 112);
		this.cbxSimFreeSell.Name = "cbxSimFreeSell";
		this.cbxSimFreeSell.Size = new System.Drawing.Size(220, 24);
		this.cbxSimFreeSell.TabIndex = 5;
		this.cbxSimFreeSell.Text = "Sell for $0 with the phone";
		// 
		// cbxSimFreeReceive
		// 
		this.cbxSimFreeReceive.Checked = true;
		this.cbxSimFreeReceive.CheckState = System.Windows.Forms.CheckState.Indeterminate;
		this.cbxSimFreeReceive.Location = new System.Drawing.Point(152, 88);
		this.cbxSimFreeReceive.Name = "cbxSimFreeReceive";
		this.cbxSimFreeReceive.Size = new System.Drawing.Size(220, 24);
		this.cbxSimFreeReceive.TabIndex = 4;
		this.cbxSimFreeReceive.Text = "Receive for $0 with the phone";
		// 
		// lbSimDescription
		// 
		this.lbSimDescription.Location = new System.Drawing.Point(152, 48);
		this.lbSimDescription.Name = "lbSimDescription";
		this.lbSimDescription.Size = new System.Drawing.Size(160, 40);
		this.lbSimDescription.TabIndex = 3;
		// 
		// label12
		// 
		this.label12.Location = new System.Drawing.Point(24, 16);
		this.label12.Name = "label12";
		this.label12.Size = new System.Drawing.Size(120, 23);
		this.label12.TabIndex = 0;
		this.label12.Text = "Select SIM Product:";
		this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// label14
		// 
		this.label14.Location = new System.Drawing.Point(8, 48);
		this.label14.Name = "label14";
		this.label14.Size = new System.Drawing.Size(136, 23);
		this.label14.TabIndex = 0;
		this.label14.Text = "SIM Product Description:";
		this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// groupBox1
		// 
		this.groupBox1.Controls.Add(this.lblPercent);
		this.groupBox1.Controls.Add(this.txtCOGS);
		this.groupBox1.Controls.Add(this.chkCOGS);
		this.groupBox1.Controls.Add(this.label9);
		this.groupBox1.Controls.Add(this.label13);
		this.groupBox1.Controls.Add(this.currencyBox_MinPrice);
		this.groupBox1.Controls.Add(this.currencyBox_Price);
		this.groupBox1.Controls.Add(this.txtCost);
		this.groupBox1.Controls.Add(this.label8);
		this.groupBox1.Location = new System.Drawing.Point(23, 230);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(476, 120);
		this.groupBox1.TabIndex = 18;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "Pricing";
		// 
		// lblPercent
		// 
		this.lblPercent.AutoSize = true;
		this.lblPercent.Enabled = false;
		this.lblPercent.Location = new System.Drawing.Point(365, 44);
		this.lblPercent.Name = "lblPercent";
		this.lblPercent.Size = new System.Drawing.Size(15, 13);
		this.lblPercent.TabIndex = 25;
		this.lblPercent.Text = "%";
		// 
		// txtCOGS
		// 
		this.txtCOGS.Enabled = false;
		this.txtCOGS.Location = new System.Drawing.Point(325, 41);
		this.txtCOGS.MaskInput = "nnn";
		this.txtCOGS.MaxValue = 100;
		this.txtCOGS.MinValue = 0;
		this.txtCOGS.Name = "txtCOGS";
		this.txtCOGS.Size = new System.Drawing.Size(33, 21);
		this.txtCOGS.TabIndex = 24;
		this.txtCOGS.Tag = "CostAsUnitPrice";
		// 
		// chkCOGS
		// 
		this.chkCOGS.AutoSize = true;
		this.chkCOGS.Enabled = false;
		this.chkCOGS.Location = new System.Drawing.Point(168, 43);
		this.chkCOGS.Name = "chkCOGS";
		this.chkCOGS.Size = new System.Drawing.Size(133, 17);
		this.chkCOGS.TabIndex = 23;
		this.chkCOGS.Tag = "CostAsUnitPrice";
		this.chkCOGS.Text = "Cost as % of Unit Price";
		this.chkCOGS.UseVisualStyleBackColor = true;
		this.chkCOGS.Click += new System.EventHandler(this.chkCOGS_CheckedChanged);
		// 
		// txtReferenceNum
		// 
		this.txtReferenceNum.Location = new System.Drawing.Point(618, 412);
		this.txtReferenceNum.MaxLength = 50;
		this.txtReferenceNum.Name = "txtReferenceNum";
		this.txtReferenceNum.Size = new System.Drawing.Size(97, 20);
		this.txtReferenceNum.TabIndex = 32;
		this.txtReferenceNum.Tag = "Reference";
		this.txtReferenceNum.TextChanged += new System.EventHandler(this.txtReferenceNum_TextChanged);
		// 
		// lblReferenceNum
		// 
		this.lblReferenceNum.Location = new System.Drawing.Point(542, 416);
		this.lblReferenceNum.Name = "lblReferenceNum";
		this.lblReferenceNum.Size = new System.Drawing.Size(70, 16);
		this.lblReferenceNum.TabIndex = 31;
		this.lblReferenceNum.Text = "Reference #";
		this.lblReferenceNum.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// cbxIsProfitProduct
		// 
		this.cbxIsProfitProduct.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.cbxIsProfitProduct.Checked = true;
		this.cbxIsProfitProduct.CheckState = System.Windows.Forms.CheckState.Checked;
		this.cbxIsProfitProduct.Location = new System.Drawing.Point(30, 411);
		this.cbxIsProfitProduct.Name = "cbxIsProfitProduct";
		this.cbxIsProfitProduct.Size = new System.Drawing.Size(133, 16);
		this.cbxIsProfitProduct.TabIndex = 33;
		this.cbxIsProfitProduct.Tag = "CalculateAsProfit";
		this.cbxIsProfitProduct.Text = "Calculate as profit";
		this.cbxIsProfitProduct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.cbxIsProfitProduct.CheckedChanged += new System.EventHandler(this.cbxIsProfitProduct_CheckedChanged);
		// 
		// cbxOfferBookCat
		// 
		this.cbxOfferBookCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbxOfferBookCat.Location = new System.Drawing.Point(370, 25);
		this.cbxOfferBookCat.Name = "cbxOfferBookCat";
		this.cbxOfferBookCat.SelectedKey = 0;
		this.cbxOfferBookCat.Size = new System.Drawing.Size(264, 21);
		this.cbxOfferBookCat.TabIndex = 10;
		this.cbxOfferBookCat.DropDown += new System.EventHandler(this.cbxOfferBookCat_DropDown);
		this.cbxOfferBookCat.SelectedIndexChanged += new System.EventHandler(this.cbxOfferBookCat_SelectedIndexChanged);
		// 
		// btnOfferBookCat
		// 
		this.btnOfferBookCat.Location = new System.Drawing.Point(650, 25);
		this.btnOfferBookCat.Name = "btnOfferBookCat";
		this.btnOfferBookCat.Size = new System.Drawing.Size(24, 20);
		this.btnOfferBookCat.TabIndex = 11;
		this.btnOfferBookCat.Text = "...";
		this.btnOfferBookCat.Click += new System.EventHandler(this.btnOfferBookCat_Click);
		// 
		// cbxProtectCELLTier
		// 
		this.cbxProtectCELLTier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbxProtectCELLTier.Location = new System.Drawing.Point(370, 52);
		this.cbxProtectCELLTier.Name = "cbxProtectCELLTier";
		this.cbxProtectCELLTier.SelectedKey = 0;
		this.cbxProtectCELLTier.Size = new System.Drawing.Size(264, 21);
		this.cbxProtectCELLTier.TabIndex = 13;
		this.cbxProtectCELLTier.DropDown += new System.EventHandler(this.cbxProtectCellTier_DropDown);
		// 
		// labelProtectCELLTier
		// 
		this.labelProtectCELLTier.Location = new System.Drawing.Point(210, 50);
		this.labelProtectCELLTier.Name = "labelProtectCELLTier";
		this.labelProtectCELLTier.Size = new System.Drawing.Size(152, 23);
		this.labelProtectCELLTier.TabIndex = 12;
		this.labelProtectCELLTier.Text = "ProtectCELL tier:";
		this.labelProtectCELLTier.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// tabPage_Accounting
		// 
		this.tabPage_Accounting.Location = new System.Drawing.Point(4, 22);
		this.tabPage_Accounting.Name = "tabPage_Accounting";
		this.tabPage_Accounting.Padding = new System.Windows.Forms.Padding(3);
		this.tabPage_Accounting.Size = new System.Drawing.Size(729, 496);
		this.tabPage_Accounting.TabIndex = 10;
		this.tabPage_Accounting.Tag = "Accounting";
		this.tabPage_Accounting.Text = "Accounting";
		this.tabPage_Accounting.UseVisualStyleBackColor = true;
		// 
		// tabPagePhotos
		// 
		this.tabPagePhotos.Controls.Add(this.imageChooser);
		this.tabPagePhotos.Location = new System.Drawing.Point(4, 22);
		this.tabPagePhotos.Name = "tabPagePhotos";
		this.tabPagePhotos.Padding = new System.Windows.Forms.Padding(3);
		this.tabPagePhotos.Size = new System.Drawing.Size(872, 369);
		this.tabPagePhotos.TabIndex = 12;
		this.tabPagePhotos.Text = "Photos";
		this.tabPagePhotos.UseVisualStyleBackColor = true;
		// 
		// tabPageSymmary
		// 
		this.tabPageSymmary.Controls.Add(this.summary);
		this.tabPageSymmary.Location = new System.Drawing.Point(4, 22);
		this.tabPageSymmary.Name = "tabPageSymmary";
		this.tabPageSymmary.Padding = new System.Windows.Forms.Padding(3);
		this.tabPageSymmary.Size = new System.Drawing.Size(872, 369);
		this.tabPageSymmary.TabIndex = 13;
		this.tabPageSymmary.Text = "Summary";
		this.tabPageSymmary.UseVisualStyleBackColor = true;
		// 
		// tabPage_TradeIn
		// 
		this.tabPage_TradeIn.Controls.Add(this.grTradeInValues);
		this.tabPage_TradeIn.Location = new System.Drawing.Point(4, 22);
		this.tabPage_TradeIn.Name = "tabPage_TradeIn";
		this.tabPage_TradeIn.Size = new System.Drawing.Size(872, 369);
		this.tabPage_TradeIn.TabIndex = 11;
		this.tabPage_TradeIn.Text = "Trade In Values";
		this.tabPage_TradeIn.UseVisualStyleBackColor = true;
		// 
		// grTradeInValues
		// 
		ultraGridBand12.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
		this.grTradeInValues.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
		this.grTradeInValues.DisplayLayout.MaxColScrollRegions = 1;
		this.grTradeInValues.DisplayLayout.MaxRowScrollRegions = 1;
		this.grTradeInValues.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
		this.grTradeInValues.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
		this.grTradeInValues.Dock = System.Windows.Forms.DockStyle.Fill;
		this.grTradeInValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.grTradeInValues.Location = new System.Drawing.Point(0, 0);
		this.grTradeInValues.Name = "grTradeInValues";
		this.grTradeInValues.Size = new System.Drawing.Size(872, 369);
		this.grTradeInValues.TabIndex = 1;
		this.grTradeInValues.Tag = "TradeInValues";
		// 
		// cbxEndOfLife
		// 
		this.cbxEndOfLife.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.cbxEndOfLife.Location = new System.Drawing.Point(281, 412);
		this.cbxEndOfLife.Name = "cbxEndOfLife";
		this.cbxEndOfLife.Size = new System.Drawing.Size(106, 16);
		this.cbxEndOfLife.TabIndex = 35;
		this.cbxEndOfLife.Tag = "EndOfLife";
		this.cbxEndOfLife.Text = "End Of Life";
		this.cbxEndOfLife.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// grpLegend
		// 
		this.grpLegend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.grpLegend.BackColorInternal = System.Drawing.SystemColors.Control;
		this.grpLegend.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedCorners;
		this.grpLegend.Controls.Add(this.ultraExpandableGroupBoxPanel1);
		this.grpLegend.Expanded = false;
		this.grpLegend.ExpandedSize = new System.Drawing.Size(680, 116);
		this.grpLegend.ExpansionIndicatorCollapsed = global::WirelessClient.Properties.Resources.btnShowCustomer_Image;
		this.grpLegend.ExpansionIndicatorExpanded = global::WirelessClient.Properties.Resources.btnHideCustomer_Image;
		this.grpLegend.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
		this.grpLegend.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
		this.grpLegend.Location = new System.Drawing.Point(34, 463);
		this.grpLegend.Name = "grpLegend";
		this.grpLegend.ShowFocus = false;
		this.grpLegend.Size = new System.Drawing.Size(680, 19);
		this.grpLegend.TabIndex = 37;
		this.grpLegend.Text = "Show Legend";
		this.grpLegend.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.grpLegend_ExpandedStateChanging);
		// 
		// ultraExpandableGroupBoxPanel1
		// 
		this.ultraExpandableGroupBoxPanel1.Controls.Add(this.pnlLegendInfo);
		this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
		this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(621, 80);
		this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
		this.ultraExpandableGroupBoxPanel1.Visible = false;
		// 
		// pnlLegendInfo
		// 
		this.pnlLegendInfo.BackColor = System.Drawing.SystemColors.Info;
		this.pnlLegendInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pnlLegendInfo.Controls.Add(this.lblLegendInfo);
		this.pnlLegendInfo.Controls.Add(this.lblLegendHeader);
		this.pnlLegendInfo.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnlLegendInfo.Location = new System.Drawing.Point(0, 0);
		this.pnlLegendInfo.Name = "pnlLegendInfo";
		this.pnlLegendInfo.Size = new System.Drawing.Size(621, 80);
		this.pnlLegendInfo.TabIndex = 37;
		// 
		// lblLegendInfo
		// 
		this.lblLegendInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.lblLegendInfo.Location = new System.Drawing.Point(29, 27);
		this.lblLegendInfo.Name = "lblLegendInfo";
		this.lblLegendInfo.Size = new System.Drawing.Size(564, 57);
		this.lblLegendInfo.TabIndex = 1;
		this.lblLegendInfo.Text = resources.GetString("lblLegendInfo.Text");
		// 
		// lblLegendHeader
		// 
		this.lblLegendHeader.AutoSize = true;
		this.lblLegendHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.lblLegendHeader.Location = new System.Drawing.Point(15, 4);
		this.lblLegendHeader.Name = "lblLegendHeader";
		this.lblLegendHeader.Size = new System.Drawing.Size(57, 13);
		this.lblLegendHeader.TabIndex = 0;
		this.lblLegendHeader.Text = "Legend :";
		// 
		// tabPage_ReturnPolicy
		// 
		this.tabPage_ReturnPolicy.Controls.Add(this.lblPolicyDays);
		this.tabPage_ReturnPolicy.Controls.Add(this.txtPolicyDays);
		this.tabPage_ReturnPolicy.Controls.Add(this.lblPolicyPeriod);
		this.tabPage_ReturnPolicy.Controls.Add(this.chkPolicyActive);
		this.tabPage_ReturnPolicy.Location = new System.Drawing.Point(4, 22);
		this.tabPage_ReturnPolicy.Name = "tabPage_ReturnPolicy";
		this.tabPage_ReturnPolicy.Size = new System.Drawing.Size(872, 369);
		this.tabPage_ReturnPolicy.TabIndex = 12;
		this.tabPage_ReturnPolicy.Tag = "ReturnPolicy";
		this.tabPage_ReturnPolicy.Text = "Return Policy";
		this.tabPage_ReturnPolicy.UseVisualStyleBackColor = true;
		// 
		// lblPolicyDays
		// 
		this.lblPolicyDays.Enabled = false;
		this.lblPolicyDays.Location = new System.Drawing.Point(154, 47);
		this.lblPolicyDays.Name = "lblPolicyDays";
		this.lblPolicyDays.Size = new System.Drawing.Size(36, 14);
		this.lblPolicyDays.TabIndex = 3;
		this.lblPolicyDays.Text = "(days)";
		// 
		// txtPolicyDays
		// 
		this.txtPolicyDays.Enabled = false;
		this.txtPolicyDays.Location = new System.Drawing.Point(105, 42);
		this.txtPolicyDays.MaskInput = "nnn";
		this.txtPolicyDays.MaxValue = 999;
		this.txtPolicyDays.MinValue = 0;
		this.txtPolicyDays.Name = "txtPolicyDays";
		this.txtPolicyDays.Size = new System.Drawing.Size(42, 21);
		this.txtPolicyDays.TabIndex = 2;
		// 
		// lblPolicyPeriod
		// 
		this.lblPolicyPeriod.Enabled = false;
		this.lblPolicyPeriod.Location = new System.Drawing.Point(19, 47);
		this.lblPolicyPeriod.Name = "lblPolicyPeriod";
		this.lblPolicyPeriod.Size = new System.Drawing.Size(72, 14);
		this.lblPolicyPeriod.TabIndex = 1;
		this.lblPolicyPeriod.Text = "Policy period:";
		// 
		// chkPolicyActive
		// 
		this.chkPolicyActive.Location = new System.Drawing.Point(19, 20);
		this.chkPolicyActive.Name = "chkPolicyActive";
		this.chkPolicyActive.Size = new System.Drawing.Size(171, 20);
		this.chkPolicyActive.TabIndex = 0;
		this.chkPolicyActive.Text = "Policy active";
		this.chkPolicyActive.CheckedChanged += new System.EventHandler(this.chkPolicyActive_CheckedChanged);
		// 
		// groupBox2
		// 
		this.groupBox2.Controls.Add(this.rbtnNotTaxable);
		this.groupBox2.Controls.Add(this.rbtnTaxable);
		this.groupBox2.Controls.Add(this.cbxTaxCode);
		this.groupBox2.Controls.Add(this.btnTaxCodes);
		this.groupBox2.Location = new System.Drawing.Point(23, 351);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(476, 56);
		this.groupBox2.TabIndex = 39;
		this.groupBox2.TabStop = false;
		this.groupBox2.Tag = "Tax";
		this.groupBox2.Text = "Tax";
		// 
		// rbtnNotTaxable
		// 
		this.rbtnNotTaxable.AutoSize = true;
		this.rbtnNotTaxable.Location = new System.Drawing.Point(296, 10);
		this.rbtnNotTaxable.Name = "rbtnNotTaxable";
		this.rbtnNotTaxable.Size = new System.Drawing.Size(83, 17);
		this.rbtnNotTaxable.TabIndex = 31;
		this.rbtnNotTaxable.Text = "Not Taxable";
		this.rbtnNotTaxable.UseVisualStyleBackColor = true;
		this.rbtnNotTaxable.CheckedChanged += new System.EventHandler(this.rbtnTaxable_CheckedChanged);
		// 
		// rbtnTaxable
		// 
		this.rbtnTaxable.AutoSize = true;
		this.rbtnTaxable.Location = new System.Drawing.Point(169, 10);
		this.rbtnTaxable.Name = "rbtnTaxable";
		this.rbtnTaxable.Size = new System.Drawing.Size(63, 17);
		this.rbtnTaxable.TabIndex = 30;
		this.rbtnTaxable.TabStop = true;
		this.rbtnTaxable.Text = "Taxable";
		this.rbtnTaxable.UseVisualStyleBackColor = true;
		this.rbtnTaxable.CheckedChanged += new System.EventHandler(this.rbtnTaxable_CheckedChanged);
		// 
		// cbxTaxCode
		// 
		this.cbxTaxCode.AllButtonEnable = true;
		this.cbxTaxCode.AllButtonVisible = false;
		this.cbxTaxCode.BackColor = System.Drawing.Color.Transparent;
		this.cbxTaxCode.Caption = "Tax code";
		this.cbxTaxCode.CaptionDelimeter = "; ";
		this.cbxTaxCode.DataMember = "";
		this.cbxTaxCode.DataSource = null;
		this.cbxTaxCode.Delimeter = ",";
		this.cbxTaxCode.Enabled = false;
		this.cbxTaxCode.EnabledSelectAllButton = true;
		this.cbxTaxCode.Location = new System.Drawing.Point(22, 29);
		this.cbxTaxCode.MaxCheckedItems = 0;
		this.cbxTaxCode.Name = "cbxTaxCode";
		this.cbxTaxCode.SelectCaption = "Tax code";
		this.cbxTaxCode.SelectedRecords = "";
		this.cbxTaxCode.ShowToolTip = false;
		this.cbxTaxCode.Size = new System.Drawing.Size(410, 21);
		this.cbxTaxCode.TabIndex = 27;
		this.cbxTaxCode.UseAllWord = false;
		// 
		// btnTaxCodes
		// 
		this.btnTaxCodes.Enabled = false;
		this.btnTaxCodes.Location = new System.Drawing.Point(431, 29);
		this.btnTaxCodes.Name = "btnTaxCodes";
		this.btnTaxCodes.Size = new System.Drawing.Size(24, 20);
		this.btnTaxCodes.TabIndex = 29;
		this.btnTaxCodes.Text = "...";
		this.btnTaxCodes.Click += new System.EventHandler(this.btnTaxCodes_Click);
		// 
		// tabPage_LangSupport
		// 
		this.tabPage_LangSupport.Controls.Add(this.txtLangSupport_FullName);
		this.tabPage_LangSupport.Controls.Add(this.txtLangSupport_ShortName);
		this.tabPage_LangSupport.Controls.Add(this.lblLangSupport_FullName);
		this.tabPage_LangSupport.Controls.Add(this.lblLangSupport_ShortName);
		this.tabPage_LangSupport.Location = new System.Drawing.Point(4, 22);
		this.tabPage_LangSupport.Name = "tabPage_LangSupport";
		this.tabPage_LangSupport.Size = new System.Drawing.Size(729, 496);
		this.tabPage_LangSupport.TabIndex = 13;
		this.tabPage_LangSupport.Tag = "MultilingualSupport";
		this.tabPage_LangSupport.Text = "Multilingual Support";
		this.tabPage_LangSupport.UseVisualStyleBackColor = true;
		// 
		// txtLangSupport_FullName
		// 
		this.txtLangSupport_FullName.Location = new System.Drawing.Point(274, 53);
		this.txtLangSupport_FullName.Name = "txtLangSupport_FullName";
		this.txtLangSupport_FullName.Size = new System.Drawing.Size(266, 21);
		this.txtLangSupport_FullName.TabIndex = 3;
		// 
		// txtLangSupport_ShortName
		// 
		this.txtLangSupport_ShortName.Location = new System.Drawing.Point(274, 24);
		this.txtLangSupport_ShortName.Name = "txtLangSupport_ShortName";
		this.txtLangSupport_ShortName.Size = new System.Drawing.Size(266, 21);
		this.txtLangSupport_ShortName.TabIndex = 2;
		// 
		// lblLangSupport_FullName
		// 
		appearance95.TextHAlignAsString = "Right";
		appearance95.TextVAlignAsString = "Middle";
		this.lblLangSupport_FullName.Appearance = appearance95;
		this.lblLangSupport_FullName.Location = new System.Drawing.Point(19, 56);
		this.lblLangSupport_FullName.Name = "lblLangSupport_FullName";
		this.lblLangSupport_FullName.Size = new System.Drawing.Size(249, 16);
		this.lblLangSupport_FullName.TabIndex = 1;
		this.lblLangSupport_FullName.Text = "Product / Service Full Name";
		// 
		// lblLangSupport_ShortName
		// 
		appearance96.TextHAlignAsString = "Right";
		appearance96.TextVAlignAsString = "Middle";
		this.lblLangSupport_ShortName.Appearance = appearance96;
		this.lblLangSupport_ShortName.Location = new System.Drawing.Point(19, 27);
		this.lblLangSupport_ShortName.Name = "lblLangSupport_ShortName";
		this.lblLangSupport_ShortName.Size = new System.Drawing.Size(249, 16);
		this.lblLangSupport_ShortName.TabIndex = 0;
		this.lblLangSupport_ShortName.Text = "Product / Service Short Name";
		// 
		// lblBodyStyle
		// 
		this.lblBodyStyle.Location = new System.Drawing.Point(526, 388);
		this.lblBodyStyle.Name = "lblBodyStyle";
		this.lblBodyStyle.Size = new System.Drawing.Size(86, 16);
		this.lblBodyStyle.TabIndex = 41;
		this.lblBodyStyle.Text = "Body Style";
		this.lblBodyStyle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// cmbBodyStyle
		// 
		this.cmbBodyStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbBodyStyle.Location = new System.Drawing.Point(618, 385);
		this.cmbBodyStyle.Name = "cmbBodyStyle";
		this.cmbBodyStyle.Size = new System.Drawing.Size(97, 21);
		this.cmbBodyStyle.TabIndex = 42;
		this.cmbBodyStyle.Tag = "BodyStyle";
		this.chbxGlobalDeps.AutoSize = true;
		this.chbxGlobalDeps.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.chbxGlobalDeps.Location = new System.Drawing.Point(280, 211);
		this.chbxGlobalDeps.Name = "chbxGlobalDeps";
		this.chbxGlobalDeps.Size = new System.Drawing.Size(167, 17);
		this.chbxGlobalDeps.TabIndex = 43;
		this.chbxGlobalDeps.Tag = "Provider";
		this.chbxGlobalDeps.Text = "Show global departments only";
		this.chbxGlobalDeps.UseVisualStyleBackColor = true;
		this.chbxGlobalDeps.Visible = false;
		// 
		// ProductEditor
		// 
		this.AcceptButton = null;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(737, 550);
		this.Controls.Add(this.btnDeleteVendor);
		this.Controls.Add(this.btnDeleteSuggestItem);
		this.Controls.Add(this.btnClose);
		this.Controls.Add(this.btnAction);
		this.Controls.Add(this.btnViewSerail);
		this.Controls.Add(this.btnDeleteUPCAlias);
		this.MinimumSize = new System.Drawing.Size(740, 570);
		this.Name = "ProductEditor";
		this.Text = "Product / Service Editor";
		this.Activated += new System.EventHandler(this.ProductEditor_Activated);
		this.Closing += new System.ComponentModel.CancelEventHandler(this.ProductEditor_Closing);
		this.Load += new System.EventHandler(this.ProductEditor_Load);
		this.Controls.SetChildIndex(this.btnDeleteUPCAlias, 0);
		this.Controls.SetChildIndex(this.button_Cancel, 0);
		this.Controls.SetChildIndex(this.button_OK, 0);
		this.Controls.SetChildIndex(this.btnViewSerail, 0);
		this.Controls.SetChildIndex(this.btnAccept, 0);
		this.Controls.SetChildIndex(this.tabControl1, 0);
		this.Controls.SetChildIndex(this.btnAction, 0);
		this.Controls.SetChildIndex(this.btnClose, 0);
		this.Controls.SetChildIndex(this.btnDeleteSuggestItem, 0);
		this.Controls.SetChildIndex(this.btnDeleteVendor, 0);
		this.tabControl1.ResumeLayout(false);
		this.tabPage_Header.ResumeLayout(false);
		this.tabPage_Header.PerformLayout();
		this.tabPage_Contents.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
		this.panel_Contents.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
		grpPicture.ResumeLayout(false);
		grpPicture.PerformLayout();
		this.pnlLogoMaxSize.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dgVendors)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraGrid_Carriers)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dgStores)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dgUPCAliases)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txtCost)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.currencyBox_MinPrice)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.currencyBox_Price)).EndInit();
		this.tabPage_SalesPricing.ResumeLayout(false);
		this.panelActivations.ResumeLayout(false);
		this.panel5.ResumeLayout(false);
		this.panelStoresAndCarrier.ResumeLayout(false);
		this.panelCarrier.ResumeLayout(false);
		this.panelStores.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
		this.tabPage_Aliases.ResumeLayout(false);
		this.tabPage_Vendors.ResumeLayout(false);
		this.tabPage_Commissions.ResumeLayout(false);
		this.tabPage_Commissions.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.crbCommissionAmmount)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dgFeatures)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dgSerialInfo)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dgSuggestItems)).EndInit();
		this.tabPage_SuggestItems.ResumeLayout(false);
		this.tabPage_InventoryLevel.ResumeLayout(false);
		this.tabPage_SerialNumbers.ResumeLayout(false);
		this.tabPage_ESNLink.ResumeLayout(false);
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.txtCOGS)).EndInit();
		this.tabPagePhotos.ResumeLayout(false);
		this.tabPageSymmary.ResumeLayout(false);
		this.tabPage_TradeIn.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.grTradeInValues)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.grpLegend)).EndInit();
		this.grpLegend.ResumeLayout(false);
		this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
		this.pnlLegendInfo.ResumeLayout(false);
		this.pnlLegendInfo.PerformLayout();
		this.tabPage_ReturnPolicy.ResumeLayout(false);
		this.tabPage_ReturnPolicy.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.txtPolicyDays)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.chkPolicyActive)).EndInit();
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		this.tabPage_LangSupport.ResumeLayout(false);
		this.tabPage_LangSupport.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.txtLangSupport_FullName)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txtLangSupport_ShortName)).EndInit();
		this.ResumeLayout(false);

}
}
