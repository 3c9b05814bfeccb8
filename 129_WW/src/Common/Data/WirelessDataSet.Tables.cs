using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        private activation_detailsDataTable tableactivation_details;
        private activation_notesDataTable tableactivation_notes;
        private BUGReportUrlDataTable tableBUGReportUrl;
        private BusinessAddressBookDataTable tableBusinessAddressBook;
        private BusinessesAndTypesDataTable tableBusinessesAndTypes;
        private BusinessTypesDataTable tableBusinessTypes;
        private CardEmvDataDataTable tableCardEmvData;
        private carrierDataTable tablecarrier;
        private CashRegisterZReport_DepositsbyCarrierDataTable tableCashRegisterZReport_DepositsbyCarrier;
        private ControlRequirementsDataTable tableControlRequirements;
        private crtPaymentStatesDictionaryDataTable tablecrtPaymentStatesDictionary;
        private cs_NoteTypeDataTable tablecs_NoteType;
        private customersDataTable tablecustomers;
        private es_ePinsProductListDataTable tablees_ePinsProductList;
        private es_WirelessPrePaidTransactionsDataTable tablees_WirelessPrePaidTransactions;
        private esnHistoryDataTable tableesnHistory;
        private Fruit_FeatureTypeDataTable tableFruit_FeatureType;
        private Fruit_LineTypesDataTable tableFruit_LineTypes;
        private Fruit_PlanTypesDataTable tableFruit_PlanTypes;
        private Fruit_UsedByDataTable tableFruit_UsedBy;
        private LocalizationLabelsDataTable tableLocalizationLabels;
        private LocationLogoDataTable tableLocationLogo;
        private PackageSignaturesDataTable tablePackageSignatures;
        private PaymentTypeDataTable tablePaymentType;
        private ps_CategoriesDataTable tableps_Categories;
        private ps_DepartmentsDataTable tableps_Departments;
        private ps_DepartmentsByStoreDataTable tableps_DepartmentsByStore;
        private ps_ServicePlanGroupsDataTable tableps_ServicePlanGroups;
        private ps_ServicePlanOptionGroupsDataTable tableps_ServicePlanOptionGroups;
        private ps_ServicePlanOptionsDataTable tableps_ServicePlanOptions;
        private ps_ServicePlansDataTable tableps_ServicePlans;
        private ps_TaxCodesDataTable tableps_TaxCodes;
        private ReceiptCouponsDataTable tableReceiptCoupons;
        private referralsDataTable tablereferrals;
        private simCardHistoryDataTable tablesimCardHistory;
        private sl_CashRegisterGatewayDataTable tablesl_CashRegisterGateway;
        private sl_CreditCardPaymentsDataTable tablesl_CreditCardPayments;
        private sl_CreditCardTypeDataTable tablesl_CreditCardType;
        private sl_ExternalServiceResponcesDataTable tablesl_ExternalServiceResponces;
        private sl_GatewayTypeDataTable tablesl_GatewayType;
        private sl_RegisterListDataTable tablesl_RegisterList;
        private sl_SaleReceiptItemsDataTable tablesl_SaleReceiptItems;
        private sl_SaleReceiptItemTaxReportDataTable tablesl_SaleReceiptItemTaxReport;
        private sl_SaleReceiptPaymentsDataTable tablesl_SaleReceiptPayments;
        private sl_SalesCommissionProfilesDataTable tablesl_SalesCommissionProfiles;
        private sl_SalesCommissionRuleTiersDataTable tablesl_SalesCommissionRuleTiers;
        private spCashRegisterZReport_ActivationsByCarrierDataTable tablespCashRegisterZReport_ActivationsByCarrier;
        private spCashRegisterZReport_PaymentsRefundsDataTable tablespCashRegisterZReport_PaymentsRefunds;
        private spCashRegisterZReport_SalesDataTable tablespCashRegisterZReport_Sales;
        private spCashRegisterZReport_SalesTotalsDataTable tablespCashRegisterZReport_SalesTotals;
        private spOLRBinListDataTable tablespOLRBinList;
        private spOLRCashRegister_BatchInfoDataTable tablespOLRCashRegister_BatchInfo;
        private spOLRCashRegisterDenominationDataTable tablespOLRCashRegisterDenomination;
        private spOLRCashRegisterTransactionByPaymentTypeDataTable tablespOLRCashRegisterTransactionByPaymentType;
        private spOLRCashRegisterXReport_CouponsDataTable tablespOLRCashRegisterXReport_Coupons;
        private spOLRCashRegisterXReport_DepositsDataTable tablespOLRCashRegisterXReport_Deposits;
        private spOLRCashRegisterXReport_DiscountsDataTable tablespOLRCashRegisterXReport_Discounts;
        private spOLRCashRegisterXReport_LogDataTable tablespOLRCashRegisterXReport_Log;
        private spOLRCashRegisterXReport_PaysDataTable tablespOLRCashRegisterXReport_Pays;
        private spOLRCashRegisterXReport_SalesDataTable tablespOLRCashRegisterXReport_Sales;
        private spOLRCashRegisterZ_Report_new_TransactionsDataTable tablespOLRCashRegisterZ_Report_new_Transactions;
        private spOLRCashRegisterZReport_ClosingPaysDataTable tablespOLRCashRegisterZReport_ClosingPays;
        private spOLRCashRegisterZReport_LogDataTable tablespOLRCashRegisterZReport_Log;
        private spOLRCashRegisterZReport_TaxDataTable tablespOLRCashRegisterZReport_Tax;
        private spOLRInventoryOverviewReportDataTable tablespOLRInventoryOverviewReport;
        private spSalesReceipts_GetListDataTable tablespSalesReceipts_GetList;
        private storesDataTable tablestores;
        private SYS_user_fingersDataTable tableSYS_user_fingers;
        private SYS_usersDataTable tableSYS_users;
        private tblActivationCommissionHistoryDataTable tabletblActivationCommissionHistory;
        private vw_acActivationCommissionsDataTable tablevw_acActivationCommissions;
        private vw_acActivationServicePlanOptionsDataTable tablevw_acActivationServicePlanOptions;
        private vw_account_activationsDataTable tablevw_account_activations;
        private vw_activation_detailsDataTable tablevw_activation_details;
        private vw_BoostProductDescriptionDataTable tablevw_BoostProductDescription;
        private vw_CarriersGroupsPlansDataTable tablevw_CarriersGroupsPlans;
        private vw_CustomerSalesHistoryDataTable tablevw_CustomerSalesHistory;
        private vw_DepartmentsCategoriesDataTable tablevw_DepartmentsCategories;
        private vw_DepartmentsCategoriesProductsDataTable tablevw_DepartmentsCategoriesProducts;
        private vw_EPinsSoldDataTable tablevw_EPinsSold;
        private vw_MasterDealdersDataTable tablevw_MasterDealders;
        private vw_productsDataTable tablevw_products;
        private vw_SaleCommissionRuleListDataTable tablevw_SaleCommissionRuleList;
        private vw_SalesPersonRecordsDataTable tablevw_SalesPersonRecords;
        private vw_SalesReceiptsHeaderDataTable tablevw_SalesReceiptsHeader;
        private vw_SalesReceiptsItemsDataTable tablevw_SalesReceiptsItems;
        private vw_SerialItemInventoryLookupDataTable tablevw_SerialItemInventoryLookup;
        private vw_TaxByStoreDataTable tablevw_TaxByStore;
        private vw_user_ItemPermissionsDataTable tablevw_user_ItemPermissions;
        private vw_user_profileDataTable tablevw_user_profile;
        private vw_user_StorePermissionsDataTable tablevw_user_StorePermissions;
        private ww_CustomerSignatureDataTable tableww_CustomerSignature;
        private ww_DBInfoDataTable tableww_DBInfo;
        private ww_DisclaimersDataTable tableww_Disclaimers;
        private ww_ErrorMessageDataTable tableww_ErrorMessage;
        private ww_ExternalServicePropertiesDataTable tableww_ExternalServiceProperties;
        private ww_ExternalServicesDataTable tableww_ExternalServices;
        private ww_MyCompanyDataTable tableww_MyCompany;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public activation_detailsDataTable activation_details
        {
            get { return tableactivation_details; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public activation_notesDataTable activation_notes
        {
            get { return tableactivation_notes; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BUGReportUrlDataTable BUGReportUrl
        {
            get { return tableBUGReportUrl; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BusinessAddressBookDataTable BusinessAddressBook
        {
            get { return tableBusinessAddressBook; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BusinessesAndTypesDataTable BusinessesAndTypes
        {
            get { return tableBusinessesAndTypes; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BusinessTypesDataTable BusinessTypes
        {
            get { return tableBusinessTypes; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CardEmvDataDataTable CardEmvData
        {
            get { return tableCardEmvData; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public carrierDataTable carrier
        {
            get { return tablecarrier; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CashRegisterZReport_DepositsbyCarrierDataTable CashRegisterZReport_DepositsbyCarrier
        {
            get { return tableCashRegisterZReport_DepositsbyCarrier; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ControlRequirementsDataTable ControlRequirements
        {
            get { return tableControlRequirements; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public crtPaymentStatesDictionaryDataTable crtPaymentStatesDictionary
        {
            get { return tablecrtPaymentStatesDictionary; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public cs_NoteTypeDataTable cs_NoteType
        {
            get { return tablecs_NoteType; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public customersDataTable customers
        {
            get { return tablecustomers; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public es_ePinsProductListDataTable es_ePinsProductList
        {
            get { return tablees_ePinsProductList; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public es_WirelessPrePaidTransactionsDataTable es_WirelessPrePaidTransactions
        {
            get { return tablees_WirelessPrePaidTransactions; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public esnHistoryDataTable esnHistory
        {
            get { return tableesnHistory; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Fruit_FeatureTypeDataTable Fruit_FeatureType
        {
            get { return tableFruit_FeatureType; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Fruit_LineTypesDataTable Fruit_LineTypes
        {
            get { return tableFruit_LineTypes; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Fruit_PlanTypesDataTable Fruit_PlanTypes
        {
            get { return tableFruit_PlanTypes; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Fruit_UsedByDataTable Fruit_UsedBy
        {
            get { return tableFruit_UsedBy; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LocalizationLabelsDataTable LocalizationLabels
        {
            get { return tableLocalizationLabels; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LocationLogoDataTable LocationLogo
        {
            get { return tableLocationLogo; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PackageSignaturesDataTable PackageSignatures
        {
            get { return tablePackageSignatures; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PaymentTypeDataTable PaymentType
        {
            get { return tablePaymentType; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ps_CategoriesDataTable ps_Categories
        {
            get { return tableps_Categories; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ps_DepartmentsDataTable ps_Departments
        {
            get { return tableps_Departments; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ps_DepartmentsByStoreDataTable ps_DepartmentsByStore
        {
            get { return tableps_DepartmentsByStore; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ps_ServicePlanGroupsDataTable ps_ServicePlanGroups
        {
            get { return tableps_ServicePlanGroups; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ps_ServicePlanOptionGroupsDataTable ps_ServicePlanOptionGroups
        {
            get { return tableps_ServicePlanOptionGroups; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ps_ServicePlanOptionsDataTable ps_ServicePlanOptions
        {
            get { return tableps_ServicePlanOptions; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ps_ServicePlansDataTable ps_ServicePlans
        {
            get { return tableps_ServicePlans; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ps_TaxCodesDataTable ps_TaxCodes
        {
            get { return tableps_TaxCodes; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ReceiptCouponsDataTable ReceiptCoupons
        {
            get { return tableReceiptCoupons; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public referralsDataTable referrals
        {
            get { return tablereferrals; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public simCardHistoryDataTable simCardHistory
        {
            get { return tablesimCardHistory; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public sl_CashRegisterGatewayDataTable sl_CashRegisterGateway
        {
            get { return tablesl_CashRegisterGateway; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public sl_CreditCardPaymentsDataTable sl_CreditCardPayments
        {
            get { return tablesl_CreditCardPayments; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public sl_CreditCardTypeDataTable sl_CreditCardType
        {
            get { return tablesl_CreditCardType; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public sl_ExternalServiceResponcesDataTable sl_ExternalServiceResponces
        {
            get { return tablesl_ExternalServiceResponces; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public sl_GatewayTypeDataTable sl_GatewayType
        {
            get { return tablesl_GatewayType; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public sl_RegisterListDataTable sl_RegisterList
        {
            get { return tablesl_RegisterList; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public sl_SaleReceiptItemsDataTable sl_SaleReceiptItems
        {
            get { return tablesl_SaleReceiptItems; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public sl_SaleReceiptItemTaxReportDataTable sl_SaleReceiptItemTaxReport
        {
            get { return tablesl_SaleReceiptItemTaxReport; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public sl_SaleReceiptPaymentsDataTable sl_SaleReceiptPayments
        {
            get { return tablesl_SaleReceiptPayments; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public sl_SalesCommissionProfilesDataTable sl_SalesCommissionProfiles
        {
            get { return tablesl_SalesCommissionProfiles; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public sl_SalesCommissionRuleTiersDataTable sl_SalesCommissionRuleTiers
        {
            get { return tablesl_SalesCommissionRuleTiers; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spCashRegisterZReport_ActivationsByCarrierDataTable spCashRegisterZReport_ActivationsByCarrier
        {
            get { return tablespCashRegisterZReport_ActivationsByCarrier; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spCashRegisterZReport_PaymentsRefundsDataTable spCashRegisterZReport_PaymentsRefunds
        {
            get { return tablespCashRegisterZReport_PaymentsRefunds; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spCashRegisterZReport_SalesDataTable spCashRegisterZReport_Sales
        {
            get { return tablespCashRegisterZReport_Sales; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spCashRegisterZReport_SalesTotalsDataTable spCashRegisterZReport_SalesTotals
        {
            get { return tablespCashRegisterZReport_SalesTotals; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spOLRBinListDataTable spOLRBinList
        {
            get { return tablespOLRBinList; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spOLRCashRegister_BatchInfoDataTable spOLRCashRegister_BatchInfo
        {
            get { return tablespOLRCashRegister_BatchInfo; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spOLRCashRegisterDenominationDataTable spOLRCashRegisterDenomination
        {
            get { return tablespOLRCashRegisterDenomination; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spOLRCashRegisterTransactionByPaymentTypeDataTable spOLRCashRegisterTransactionByPaymentType
        {
            get { return tablespOLRCashRegisterTransactionByPaymentType; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spOLRCashRegisterXReport_CouponsDataTable spOLRCashRegisterXReport_Coupons
        {
            get { return tablespOLRCashRegisterXReport_Coupons; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spOLRCashRegisterXReport_DepositsDataTable spOLRCashRegisterXReport_Deposits
        {
            get { return tablespOLRCashRegisterXReport_Deposits; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spOLRCashRegisterXReport_DiscountsDataTable spOLRCashRegisterXReport_Discounts
        {
            get { return tablespOLRCashRegisterXReport_Discounts; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spOLRCashRegisterXReport_LogDataTable spOLRCashRegisterXReport_Log
        {
            get { return tablespOLRCashRegisterXReport_Log; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spOLRCashRegisterXReport_PaysDataTable spOLRCashRegisterXReport_Pays
        {
            get { return tablespOLRCashRegisterXReport_Pays; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spOLRCashRegisterXReport_SalesDataTable spOLRCashRegisterXReport_Sales
        {
            get { return tablespOLRCashRegisterXReport_Sales; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spOLRCashRegisterZ_Report_new_TransactionsDataTable spOLRCashRegisterZ_Report_new_Transactions
        {
            get { return tablespOLRCashRegisterZ_Report_new_Transactions; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spOLRCashRegisterZReport_ClosingPaysDataTable spOLRCashRegisterZReport_ClosingPays
        {
            get { return tablespOLRCashRegisterZReport_ClosingPays; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spOLRCashRegisterZReport_LogDataTable spOLRCashRegisterZReport_Log
        {
            get { return tablespOLRCashRegisterZReport_Log; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spOLRCashRegisterZReport_TaxDataTable spOLRCashRegisterZReport_Tax
        {
            get { return tablespOLRCashRegisterZReport_Tax; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spOLRInventoryOverviewReportDataTable spOLRInventoryOverviewReport
        {
            get { return tablespOLRInventoryOverviewReport; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spSalesReceipts_GetListDataTable spSalesReceipts_GetList
        {
            get { return tablespSalesReceipts_GetList; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public storesDataTable stores
        {
            get { return tablestores; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SYS_user_fingersDataTable SYS_user_fingers
        {
            get { return tableSYS_user_fingers; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SYS_usersDataTable SYS_users
        {
            get { return tableSYS_users; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public tblActivationCommissionHistoryDataTable tblActivationCommissionHistory
        {
            get { return tabletblActivationCommissionHistory; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_acActivationCommissionsDataTable vw_acActivationCommissions
        {
            get { return tablevw_acActivationCommissions; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_acActivationServicePlanOptionsDataTable vw_acActivationServicePlanOptions
        {
            get { return tablevw_acActivationServicePlanOptions; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_account_activationsDataTable vw_account_activations
        {
            get { return tablevw_account_activations; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_activation_detailsDataTable vw_activation_details
        {
            get { return tablevw_activation_details; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_BoostProductDescriptionDataTable vw_BoostProductDescription
        {
            get { return tablevw_BoostProductDescription; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_CarriersGroupsPlansDataTable vw_CarriersGroupsPlans
        {
            get { return tablevw_CarriersGroupsPlans; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_CustomerSalesHistoryDataTable vw_CustomerSalesHistory
        {
            get { return tablevw_CustomerSalesHistory; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_DepartmentsCategoriesDataTable vw_DepartmentsCategories
        {
            get { return tablevw_DepartmentsCategories; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_DepartmentsCategoriesProductsDataTable vw_DepartmentsCategoriesProducts
        {
            get { return tablevw_DepartmentsCategoriesProducts; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_EPinsSoldDataTable vw_EPinsSold
        {
            get { return tablevw_EPinsSold; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_MasterDealdersDataTable vw_MasterDealders
        {
            get { return tablevw_MasterDealders; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_productsDataTable vw_products
        {
            get { return tablevw_products; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_SaleCommissionRuleListDataTable vw_SaleCommissionRuleList
        {
            get { return tablevw_SaleCommissionRuleList; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_SalesPersonRecordsDataTable vw_SalesPersonRecords
        {
            get { return tablevw_SalesPersonRecords; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_SalesReceiptsHeaderDataTable vw_SalesReceiptsHeader
        {
            get { return tablevw_SalesReceiptsHeader; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_SalesReceiptsItemsDataTable vw_SalesReceiptsItems
        {
            get { return tablevw_SalesReceiptsItems; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_SerialItemInventoryLookupDataTable vw_SerialItemInventoryLookup
        {
            get { return tablevw_SerialItemInventoryLookup; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_TaxByStoreDataTable vw_TaxByStore
        {
            get { return tablevw_TaxByStore; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_user_ItemPermissionsDataTable vw_user_ItemPermissions
        {
            get { return tablevw_user_ItemPermissions; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_user_profileDataTable vw_user_profile
        {
            get { return tablevw_user_profile; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vw_user_StorePermissionsDataTable vw_user_StorePermissions
        {
            get { return tablevw_user_StorePermissions; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ww_CustomerSignatureDataTable ww_CustomerSignature
        {
            get { return tableww_CustomerSignature; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ww_DBInfoDataTable ww_DBInfo
        {
            get { return tableww_DBInfo; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ww_DisclaimersDataTable ww_Disclaimers
        {
            get { return tableww_Disclaimers; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ww_ErrorMessageDataTable ww_ErrorMessage
        {
            get { return tableww_ErrorMessage; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ww_ExternalServicePropertiesDataTable ww_ExternalServiceProperties
        {
            get { return tableww_ExternalServiceProperties; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ww_ExternalServicesDataTable ww_ExternalServices
        {
            get { return tableww_ExternalServices; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ww_MyCompanyDataTable ww_MyCompany
        {
            get { return tableww_MyCompany; }
        }

        partial void InitTables()
        {
            tableactivation_details = new activation_detailsDataTable();
            Tables.Add(tableactivation_details);
            tableactivation_notes = new activation_notesDataTable();
            Tables.Add(tableactivation_notes);
            tableBUGReportUrl = new BUGReportUrlDataTable();
            Tables.Add(tableBUGReportUrl);
            tableBusinessAddressBook = new BusinessAddressBookDataTable();
            Tables.Add(tableBusinessAddressBook);
            tableBusinessesAndTypes = new BusinessesAndTypesDataTable();
            Tables.Add(tableBusinessesAndTypes);
            tableBusinessTypes = new BusinessTypesDataTable();
            Tables.Add(tableBusinessTypes);
            tableCardEmvData = new CardEmvDataDataTable();
            Tables.Add(tableCardEmvData);
            tablecarrier = new carrierDataTable();
            Tables.Add(tablecarrier);
            tableCashRegisterZReport_DepositsbyCarrier = new CashRegisterZReport_DepositsbyCarrierDataTable();
            Tables.Add(tableCashRegisterZReport_DepositsbyCarrier);
            tableControlRequirements = new ControlRequirementsDataTable();
            Tables.Add(tableControlRequirements);
            tablecrtPaymentStatesDictionary = new crtPaymentStatesDictionaryDataTable();
            Tables.Add(tablecrtPaymentStatesDictionary);
            tablecs_NoteType = new cs_NoteTypeDataTable();
            Tables.Add(tablecs_NoteType);
            tablecustomers = new customersDataTable();
            Tables.Add(tablecustomers);
            tablees_ePinsProductList = new es_ePinsProductListDataTable();
            Tables.Add(tablees_ePinsProductList);
            tablees_WirelessPrePaidTransactions = new es_WirelessPrePaidTransactionsDataTable();
            Tables.Add(tablees_WirelessPrePaidTransactions);
            tableesnHistory = new esnHistoryDataTable();
            Tables.Add(tableesnHistory);
            tableFruit_FeatureType = new Fruit_FeatureTypeDataTable();
            Tables.Add(tableFruit_FeatureType);
            tableFruit_LineTypes = new Fruit_LineTypesDataTable();
            Tables.Add(tableFruit_LineTypes);
            tableFruit_PlanTypes = new Fruit_PlanTypesDataTable();
            Tables.Add(tableFruit_PlanTypes);
            tableFruit_UsedBy = new Fruit_UsedByDataTable();
            Tables.Add(tableFruit_UsedBy);
            tableLocalizationLabels = new LocalizationLabelsDataTable();
            Tables.Add(tableLocalizationLabels);
            tableLocationLogo = new LocationLogoDataTable();
            Tables.Add(tableLocationLogo);
            tablePackageSignatures = new PackageSignaturesDataTable();
            Tables.Add(tablePackageSignatures);
            tablePaymentType = new PaymentTypeDataTable();
            Tables.Add(tablePaymentType);
            tableps_Categories = new ps_CategoriesDataTable();
            Tables.Add(tableps_Categories);
            tableps_Departments = new ps_DepartmentsDataTable();
            Tables.Add(tableps_Departments);
            tableps_DepartmentsByStore = new ps_DepartmentsByStoreDataTable();
            Tables.Add(tableps_DepartmentsByStore);
            tableps_ServicePlanGroups = new ps_ServicePlanGroupsDataTable();
            Tables.Add(tableps_ServicePlanGroups);
            tableps_ServicePlanOptionGroups = new ps_ServicePlanOptionGroupsDataTable();
            Tables.Add(tableps_ServicePlanOptionGroups);
            tableps_ServicePlanOptions = new ps_ServicePlanOptionsDataTable();
            Tables.Add(tableps_ServicePlanOptions);
            tableps_ServicePlans = new ps_ServicePlansDataTable();
            Tables.Add(tableps_ServicePlans);
            tableps_TaxCodes = new ps_TaxCodesDataTable();
            Tables.Add(tableps_TaxCodes);
            tableReceiptCoupons = new ReceiptCouponsDataTable();
            Tables.Add(tableReceiptCoupons);
            tablereferrals = new referralsDataTable();
            Tables.Add(tablereferrals);
            tablesimCardHistory = new simCardHistoryDataTable();
            Tables.Add(tablesimCardHistory);
            tablesl_CashRegisterGateway = new sl_CashRegisterGatewayDataTable();
            Tables.Add(tablesl_CashRegisterGateway);
            tablesl_CreditCardPayments = new sl_CreditCardPaymentsDataTable();
            Tables.Add(tablesl_CreditCardPayments);
            tablesl_CreditCardType = new sl_CreditCardTypeDataTable();
            Tables.Add(tablesl_CreditCardType);
            tablesl_ExternalServiceResponces = new sl_ExternalServiceResponcesDataTable();
            Tables.Add(tablesl_ExternalServiceResponces);
            tablesl_GatewayType = new sl_GatewayTypeDataTable();
            Tables.Add(tablesl_GatewayType);
            tablesl_RegisterList = new sl_RegisterListDataTable();
            Tables.Add(tablesl_RegisterList);
            tablesl_SaleReceiptItems = new sl_SaleReceiptItemsDataTable();
            Tables.Add(tablesl_SaleReceiptItems);
            tablesl_SaleReceiptItemTaxReport = new sl_SaleReceiptItemTaxReportDataTable();
            Tables.Add(tablesl_SaleReceiptItemTaxReport);
            tablesl_SaleReceiptPayments = new sl_SaleReceiptPaymentsDataTable();
            Tables.Add(tablesl_SaleReceiptPayments);
            tablesl_SalesCommissionProfiles = new sl_SalesCommissionProfilesDataTable();
            Tables.Add(tablesl_SalesCommissionProfiles);
            tablesl_SalesCommissionRuleTiers = new sl_SalesCommissionRuleTiersDataTable();
            Tables.Add(tablesl_SalesCommissionRuleTiers);
            tablespCashRegisterZReport_ActivationsByCarrier = new spCashRegisterZReport_ActivationsByCarrierDataTable();
            Tables.Add(tablespCashRegisterZReport_ActivationsByCarrier);
            tablespCashRegisterZReport_PaymentsRefunds = new spCashRegisterZReport_PaymentsRefundsDataTable();
            Tables.Add(tablespCashRegisterZReport_PaymentsRefunds);
            tablespCashRegisterZReport_Sales = new spCashRegisterZReport_SalesDataTable();
            Tables.Add(tablespCashRegisterZReport_Sales);
            tablespCashRegisterZReport_SalesTotals = new spCashRegisterZReport_SalesTotalsDataTable();
            Tables.Add(tablespCashRegisterZReport_SalesTotals);
            tablespOLRBinList = new spOLRBinListDataTable();
            Tables.Add(tablespOLRBinList);
            tablespOLRCashRegister_BatchInfo = new spOLRCashRegister_BatchInfoDataTable();
            Tables.Add(tablespOLRCashRegister_BatchInfo);
            tablespOLRCashRegisterDenomination = new spOLRCashRegisterDenominationDataTable();
            Tables.Add(tablespOLRCashRegisterDenomination);
            tablespOLRCashRegisterTransactionByPaymentType = new spOLRCashRegisterTransactionByPaymentTypeDataTable();
            Tables.Add(tablespOLRCashRegisterTransactionByPaymentType);
            tablespOLRCashRegisterXReport_Coupons = new spOLRCashRegisterXReport_CouponsDataTable();
            Tables.Add(tablespOLRCashRegisterXReport_Coupons);
            tablespOLRCashRegisterXReport_Deposits = new spOLRCashRegisterXReport_DepositsDataTable();
            Tables.Add(tablespOLRCashRegisterXReport_Deposits);
            tablespOLRCashRegisterXReport_Discounts = new spOLRCashRegisterXReport_DiscountsDataTable();
            Tables.Add(tablespOLRCashRegisterXReport_Discounts);
            tablespOLRCashRegisterXReport_Log = new spOLRCashRegisterXReport_LogDataTable();
            Tables.Add(tablespOLRCashRegisterXReport_Log);
            tablespOLRCashRegisterXReport_Pays = new spOLRCashRegisterXReport_PaysDataTable();
            Tables.Add(tablespOLRCashRegisterXReport_Pays);
            tablespOLRCashRegisterXReport_Sales = new spOLRCashRegisterXReport_SalesDataTable();
            Tables.Add(tablespOLRCashRegisterXReport_Sales);
            tablespOLRCashRegisterZ_Report_new_Transactions = new spOLRCashRegisterZ_Report_new_TransactionsDataTable();
            Tables.Add(tablespOLRCashRegisterZ_Report_new_Transactions);
            tablespOLRCashRegisterZReport_ClosingPays = new spOLRCashRegisterZReport_ClosingPaysDataTable();
            Tables.Add(tablespOLRCashRegisterZReport_ClosingPays);
            tablespOLRCashRegisterZReport_Log = new spOLRCashRegisterZReport_LogDataTable();
            Tables.Add(tablespOLRCashRegisterZReport_Log);
            tablespOLRCashRegisterZReport_Tax = new spOLRCashRegisterZReport_TaxDataTable();
            Tables.Add(tablespOLRCashRegisterZReport_Tax);
            tablespOLRInventoryOverviewReport = new spOLRInventoryOverviewReportDataTable();
            Tables.Add(tablespOLRInventoryOverviewReport);
            // The online reports' tables that come untyped from the server.
            foreach (var report in new[] { "spOLRSerialItemTracking", "spOLRSalesTransaction", "spOLRSalesTransactionDetail", "spOLRCashRegisterTransaction",
                "spOLRCashRegisterTransactionForZ_Report", "spOLRCashRegisterReconciliation", "spOLRCreditCardTransactionHistory", "spOLRSubDealerCommissionPayOut", "spCustomerStatement" })
            {
                if (!Tables.Contains(report))
                    Tables.Add(report);
            }
            tablespSalesReceipts_GetList = new spSalesReceipts_GetListDataTable();
            Tables.Add(tablespSalesReceipts_GetList);
            tablestores = new storesDataTable();
            Tables.Add(tablestores);
            tableSYS_user_fingers = new SYS_user_fingersDataTable();
            Tables.Add(tableSYS_user_fingers);
            tableSYS_users = new SYS_usersDataTable();
            Tables.Add(tableSYS_users);
            tabletblActivationCommissionHistory = new tblActivationCommissionHistoryDataTable();
            Tables.Add(tabletblActivationCommissionHistory);
            tablevw_acActivationCommissions = new vw_acActivationCommissionsDataTable();
            Tables.Add(tablevw_acActivationCommissions);
            tablevw_acActivationServicePlanOptions = new vw_acActivationServicePlanOptionsDataTable();
            Tables.Add(tablevw_acActivationServicePlanOptions);
            tablevw_account_activations = new vw_account_activationsDataTable();
            Tables.Add(tablevw_account_activations);
            tablevw_activation_details = new vw_activation_detailsDataTable();
            Tables.Add(tablevw_activation_details);
            tablevw_BoostProductDescription = new vw_BoostProductDescriptionDataTable();
            Tables.Add(tablevw_BoostProductDescription);
            tablevw_CarriersGroupsPlans = new vw_CarriersGroupsPlansDataTable();
            Tables.Add(tablevw_CarriersGroupsPlans);
            tablevw_CustomerSalesHistory = new vw_CustomerSalesHistoryDataTable();
            Tables.Add(tablevw_CustomerSalesHistory);
            tablevw_DepartmentsCategories = new vw_DepartmentsCategoriesDataTable();
            Tables.Add(tablevw_DepartmentsCategories);
            tablevw_DepartmentsCategoriesProducts = new vw_DepartmentsCategoriesProductsDataTable();
            Tables.Add(tablevw_DepartmentsCategoriesProducts);
            tablevw_EPinsSold = new vw_EPinsSoldDataTable();
            Tables.Add(tablevw_EPinsSold);
            tablevw_MasterDealders = new vw_MasterDealdersDataTable();
            Tables.Add(tablevw_MasterDealders);
            tablevw_products = new vw_productsDataTable();
            Tables.Add(tablevw_products);
            tablevw_SaleCommissionRuleList = new vw_SaleCommissionRuleListDataTable();
            Tables.Add(tablevw_SaleCommissionRuleList);
            tablevw_SalesPersonRecords = new vw_SalesPersonRecordsDataTable();
            Tables.Add(tablevw_SalesPersonRecords);
            tablevw_SalesReceiptsHeader = new vw_SalesReceiptsHeaderDataTable();
            Tables.Add(tablevw_SalesReceiptsHeader);
            tablevw_SalesReceiptsItems = new vw_SalesReceiptsItemsDataTable();
            Tables.Add(tablevw_SalesReceiptsItems);
            tablevw_SerialItemInventoryLookup = new vw_SerialItemInventoryLookupDataTable();
            Tables.Add(tablevw_SerialItemInventoryLookup);
            tablevw_TaxByStore = new vw_TaxByStoreDataTable();
            Tables.Add(tablevw_TaxByStore);
            tablevw_user_ItemPermissions = new vw_user_ItemPermissionsDataTable();
            Tables.Add(tablevw_user_ItemPermissions);
            tablevw_user_profile = new vw_user_profileDataTable();
            Tables.Add(tablevw_user_profile);
            tablevw_user_StorePermissions = new vw_user_StorePermissionsDataTable();
            Tables.Add(tablevw_user_StorePermissions);
            tableww_CustomerSignature = new ww_CustomerSignatureDataTable();
            Tables.Add(tableww_CustomerSignature);
            tableww_DBInfo = new ww_DBInfoDataTable();
            Tables.Add(tableww_DBInfo);
            tableww_Disclaimers = new ww_DisclaimersDataTable();
            Tables.Add(tableww_Disclaimers);
            tableww_ErrorMessage = new ww_ErrorMessageDataTable();
            Tables.Add(tableww_ErrorMessage);
            tableww_ExternalServiceProperties = new ww_ExternalServicePropertiesDataTable();
            Tables.Add(tableww_ExternalServiceProperties);
            tableww_ExternalServices = new ww_ExternalServicesDataTable();
            Tables.Add(tableww_ExternalServices);
            tableww_MyCompany = new ww_MyCompanyDataTable();
            Tables.Add(tableww_MyCompany);
        }

        partial void InitVars()
        {
            tableactivation_details = (activation_detailsDataTable)Tables["activation_details"];
            if (tableactivation_details != null)
            {
                tableactivation_details.InitVars();
            }
            tableactivation_notes = (activation_notesDataTable)Tables["activation_notes"];
            if (tableactivation_notes != null)
            {
                tableactivation_notes.InitVars();
            }
            tableBUGReportUrl = (BUGReportUrlDataTable)Tables["BUGReportUrl"];
            if (tableBUGReportUrl != null)
            {
                tableBUGReportUrl.InitVars();
            }
            tableBusinessAddressBook = (BusinessAddressBookDataTable)Tables["BusinessAddressBook"];
            if (tableBusinessAddressBook != null)
            {
                tableBusinessAddressBook.InitVars();
            }
            tableBusinessesAndTypes = (BusinessesAndTypesDataTable)Tables["BusinessesAndTypes"];
            if (tableBusinessesAndTypes != null)
            {
                tableBusinessesAndTypes.InitVars();
            }
            tableBusinessTypes = (BusinessTypesDataTable)Tables["BusinessTypes"];
            if (tableBusinessTypes != null)
            {
                tableBusinessTypes.InitVars();
            }
            tableCardEmvData = (CardEmvDataDataTable)Tables["CardEmvData"];
            if (tableCardEmvData != null)
            {
                tableCardEmvData.InitVars();
            }
            tablecarrier = (carrierDataTable)Tables["carrier"];
            if (tablecarrier != null)
            {
                tablecarrier.InitVars();
            }
            tableCashRegisterZReport_DepositsbyCarrier = (CashRegisterZReport_DepositsbyCarrierDataTable)Tables["CashRegisterZReport_DepositsbyCarrier"];
            if (tableCashRegisterZReport_DepositsbyCarrier != null)
            {
                tableCashRegisterZReport_DepositsbyCarrier.InitVars();
            }
            tableControlRequirements = (ControlRequirementsDataTable)Tables["ControlRequirements"];
            if (tableControlRequirements != null)
            {
                tableControlRequirements.InitVars();
            }
            tablecrtPaymentStatesDictionary = (crtPaymentStatesDictionaryDataTable)Tables["crtPaymentStatesDictionary"];
            if (tablecrtPaymentStatesDictionary != null)
            {
                tablecrtPaymentStatesDictionary.InitVars();
            }
            tablecs_NoteType = (cs_NoteTypeDataTable)Tables["cs_NoteType"];
            if (tablecs_NoteType != null)
            {
                tablecs_NoteType.InitVars();
            }
            tablecustomers = (customersDataTable)Tables["customers"];
            if (tablecustomers != null)
            {
                tablecustomers.InitVars();
            }
            tablees_ePinsProductList = (es_ePinsProductListDataTable)Tables["es_ePinsProductList"];
            if (tablees_ePinsProductList != null)
            {
                tablees_ePinsProductList.InitVars();
            }
            tablees_WirelessPrePaidTransactions = (es_WirelessPrePaidTransactionsDataTable)Tables["es_WirelessPrePaidTransactions"];
            if (tablees_WirelessPrePaidTransactions != null)
            {
                tablees_WirelessPrePaidTransactions.InitVars();
            }
            tableesnHistory = (esnHistoryDataTable)Tables["esnHistory"];
            if (tableesnHistory != null)
            {
                tableesnHistory.InitVars();
            }
            tableFruit_FeatureType = (Fruit_FeatureTypeDataTable)Tables["Fruit_FeatureType"];
            if (tableFruit_FeatureType != null)
            {
                tableFruit_FeatureType.InitVars();
            }
            tableFruit_LineTypes = (Fruit_LineTypesDataTable)Tables["Fruit_LineTypes"];
            if (tableFruit_LineTypes != null)
            {
                tableFruit_LineTypes.InitVars();
            }
            tableFruit_PlanTypes = (Fruit_PlanTypesDataTable)Tables["Fruit_PlanTypes"];
            if (tableFruit_PlanTypes != null)
            {
                tableFruit_PlanTypes.InitVars();
            }
            tableFruit_UsedBy = (Fruit_UsedByDataTable)Tables["Fruit_UsedBy"];
            if (tableFruit_UsedBy != null)
            {
                tableFruit_UsedBy.InitVars();
            }
            tableLocalizationLabels = (LocalizationLabelsDataTable)Tables["LocalizationLabels"];
            if (tableLocalizationLabels != null)
            {
                tableLocalizationLabels.InitVars();
            }
            tableLocationLogo = (LocationLogoDataTable)Tables["LocationLogo"];
            if (tableLocationLogo != null)
            {
                tableLocationLogo.InitVars();
            }
            tablePackageSignatures = (PackageSignaturesDataTable)Tables["PackageSignatures"];
            if (tablePackageSignatures != null)
            {
                tablePackageSignatures.InitVars();
            }
            tablePaymentType = (PaymentTypeDataTable)Tables["PaymentType"];
            if (tablePaymentType != null)
            {
                tablePaymentType.InitVars();
            }
            tableps_Categories = (ps_CategoriesDataTable)Tables["ps_Categories"];
            if (tableps_Categories != null)
            {
                tableps_Categories.InitVars();
            }
            tableps_Departments = (ps_DepartmentsDataTable)Tables["ps_Departments"];
            if (tableps_Departments != null)
            {
                tableps_Departments.InitVars();
            }
            tableps_DepartmentsByStore = (ps_DepartmentsByStoreDataTable)Tables["ps_DepartmentsByStore"];
            if (tableps_DepartmentsByStore != null)
            {
                tableps_DepartmentsByStore.InitVars();
            }
            tableps_ServicePlanGroups = (ps_ServicePlanGroupsDataTable)Tables["ps_ServicePlanGroups"];
            if (tableps_ServicePlanGroups != null)
            {
                tableps_ServicePlanGroups.InitVars();
            }
            tableps_ServicePlanOptionGroups = (ps_ServicePlanOptionGroupsDataTable)Tables["ps_ServicePlanOptionGroups"];
            if (tableps_ServicePlanOptionGroups != null)
            {
                tableps_ServicePlanOptionGroups.InitVars();
            }
            tableps_ServicePlanOptions = (ps_ServicePlanOptionsDataTable)Tables["ps_ServicePlanOptions"];
            if (tableps_ServicePlanOptions != null)
            {
                tableps_ServicePlanOptions.InitVars();
            }
            tableps_ServicePlans = (ps_ServicePlansDataTable)Tables["ps_ServicePlans"];
            if (tableps_ServicePlans != null)
            {
                tableps_ServicePlans.InitVars();
            }
            tableps_TaxCodes = (ps_TaxCodesDataTable)Tables["ps_TaxCodes"];
            if (tableps_TaxCodes != null)
            {
                tableps_TaxCodes.InitVars();
            }
            tableReceiptCoupons = (ReceiptCouponsDataTable)Tables["ReceiptCoupons"];
            if (tableReceiptCoupons != null)
            {
                tableReceiptCoupons.InitVars();
            }
            tablereferrals = (referralsDataTable)Tables["referrals"];
            if (tablereferrals != null)
            {
                tablereferrals.InitVars();
            }
            tablesimCardHistory = (simCardHistoryDataTable)Tables["simCardHistory"];
            if (tablesimCardHistory != null)
            {
                tablesimCardHistory.InitVars();
            }
            tablesl_CashRegisterGateway = (sl_CashRegisterGatewayDataTable)Tables["sl_CashRegisterGateway"];
            if (tablesl_CashRegisterGateway != null)
            {
                tablesl_CashRegisterGateway.InitVars();
            }
            tablesl_CreditCardPayments = (sl_CreditCardPaymentsDataTable)Tables["sl_CreditCardPayments"];
            if (tablesl_CreditCardPayments != null)
            {
                tablesl_CreditCardPayments.InitVars();
            }
            tablesl_CreditCardType = (sl_CreditCardTypeDataTable)Tables["sl_CreditCardType"];
            if (tablesl_CreditCardType != null)
            {
                tablesl_CreditCardType.InitVars();
            }
            tablesl_ExternalServiceResponces = (sl_ExternalServiceResponcesDataTable)Tables["sl_ExternalServiceResponces"];
            if (tablesl_ExternalServiceResponces != null)
            {
                tablesl_ExternalServiceResponces.InitVars();
            }
            tablesl_GatewayType = (sl_GatewayTypeDataTable)Tables["sl_GatewayType"];
            if (tablesl_GatewayType != null)
            {
                tablesl_GatewayType.InitVars();
            }
            tablesl_RegisterList = (sl_RegisterListDataTable)Tables["sl_RegisterList"];
            if (tablesl_RegisterList != null)
            {
                tablesl_RegisterList.InitVars();
            }
            tablesl_SaleReceiptItems = (sl_SaleReceiptItemsDataTable)Tables["sl_SaleReceiptItems"];
            if (tablesl_SaleReceiptItems != null)
            {
                tablesl_SaleReceiptItems.InitVars();
            }
            tablesl_SaleReceiptItemTaxReport = (sl_SaleReceiptItemTaxReportDataTable)Tables["sl_SaleReceiptItemTaxReport"];
            if (tablesl_SaleReceiptItemTaxReport != null)
            {
                tablesl_SaleReceiptItemTaxReport.InitVars();
            }
            tablesl_SaleReceiptPayments = (sl_SaleReceiptPaymentsDataTable)Tables["sl_SaleReceiptPayments"];
            if (tablesl_SaleReceiptPayments != null)
            {
                tablesl_SaleReceiptPayments.InitVars();
            }
            tablesl_SalesCommissionProfiles = (sl_SalesCommissionProfilesDataTable)Tables["sl_SalesCommissionProfiles"];
            if (tablesl_SalesCommissionProfiles != null)
            {
                tablesl_SalesCommissionProfiles.InitVars();
            }
            tablesl_SalesCommissionRuleTiers = (sl_SalesCommissionRuleTiersDataTable)Tables["sl_SalesCommissionRuleTiers"];
            if (tablesl_SalesCommissionRuleTiers != null)
            {
                tablesl_SalesCommissionRuleTiers.InitVars();
            }
            tablespCashRegisterZReport_ActivationsByCarrier = (spCashRegisterZReport_ActivationsByCarrierDataTable)Tables["spCashRegisterZReport_ActivationsByCarrier"];
            if (tablespCashRegisterZReport_ActivationsByCarrier != null)
            {
                tablespCashRegisterZReport_ActivationsByCarrier.InitVars();
            }
            tablespCashRegisterZReport_PaymentsRefunds = (spCashRegisterZReport_PaymentsRefundsDataTable)Tables["spCashRegisterZReport_PaymentsRefunds"];
            if (tablespCashRegisterZReport_PaymentsRefunds != null)
            {
                tablespCashRegisterZReport_PaymentsRefunds.InitVars();
            }
            tablespCashRegisterZReport_Sales = (spCashRegisterZReport_SalesDataTable)Tables["spCashRegisterZReport_Sales"];
            if (tablespCashRegisterZReport_Sales != null)
            {
                tablespCashRegisterZReport_Sales.InitVars();
            }
            tablespCashRegisterZReport_SalesTotals = (spCashRegisterZReport_SalesTotalsDataTable)Tables["spCashRegisterZReport_SalesTotals"];
            if (tablespCashRegisterZReport_SalesTotals != null)
            {
                tablespCashRegisterZReport_SalesTotals.InitVars();
            }
            tablespOLRBinList = (spOLRBinListDataTable)Tables["spOLRBinList"];
            if (tablespOLRBinList != null)
            {
                tablespOLRBinList.InitVars();
            }
            tablespOLRCashRegister_BatchInfo = (spOLRCashRegister_BatchInfoDataTable)Tables["spOLRCashRegister_BatchInfo"];
            if (tablespOLRCashRegister_BatchInfo != null)
            {
                tablespOLRCashRegister_BatchInfo.InitVars();
            }
            tablespOLRCashRegisterDenomination = (spOLRCashRegisterDenominationDataTable)Tables["spOLRCashRegisterDenomination"];
            if (tablespOLRCashRegisterDenomination != null)
            {
                tablespOLRCashRegisterDenomination.InitVars();
            }
            tablespOLRCashRegisterTransactionByPaymentType = (spOLRCashRegisterTransactionByPaymentTypeDataTable)Tables["spOLRCashRegisterTransactionByPaymentType"];
            if (tablespOLRCashRegisterTransactionByPaymentType != null)
            {
                tablespOLRCashRegisterTransactionByPaymentType.InitVars();
            }
            tablespOLRCashRegisterXReport_Coupons = (spOLRCashRegisterXReport_CouponsDataTable)Tables["spOLRCashRegisterXReport_Coupons"];
            if (tablespOLRCashRegisterXReport_Coupons != null)
            {
                tablespOLRCashRegisterXReport_Coupons.InitVars();
            }
            tablespOLRCashRegisterXReport_Deposits = (spOLRCashRegisterXReport_DepositsDataTable)Tables["spOLRCashRegisterXReport_Deposits"];
            if (tablespOLRCashRegisterXReport_Deposits != null)
            {
                tablespOLRCashRegisterXReport_Deposits.InitVars();
            }
            tablespOLRCashRegisterXReport_Discounts = (spOLRCashRegisterXReport_DiscountsDataTable)Tables["spOLRCashRegisterXReport_Discounts"];
            if (tablespOLRCashRegisterXReport_Discounts != null)
            {
                tablespOLRCashRegisterXReport_Discounts.InitVars();
            }
            tablespOLRCashRegisterXReport_Log = (spOLRCashRegisterXReport_LogDataTable)Tables["spOLRCashRegisterXReport_Log"];
            if (tablespOLRCashRegisterXReport_Log != null)
            {
                tablespOLRCashRegisterXReport_Log.InitVars();
            }
            tablespOLRCashRegisterXReport_Pays = (spOLRCashRegisterXReport_PaysDataTable)Tables["spOLRCashRegisterXReport_Pays"];
            if (tablespOLRCashRegisterXReport_Pays != null)
            {
                tablespOLRCashRegisterXReport_Pays.InitVars();
            }
            tablespOLRCashRegisterXReport_Sales = (spOLRCashRegisterXReport_SalesDataTable)Tables["spOLRCashRegisterXReport_Sales"];
            if (tablespOLRCashRegisterXReport_Sales != null)
            {
                tablespOLRCashRegisterXReport_Sales.InitVars();
            }
            tablespOLRCashRegisterZ_Report_new_Transactions = (spOLRCashRegisterZ_Report_new_TransactionsDataTable)Tables["spOLRCashRegisterZ_Report_new_Transactions"];
            if (tablespOLRCashRegisterZ_Report_new_Transactions != null)
            {
                tablespOLRCashRegisterZ_Report_new_Transactions.InitVars();
            }
            tablespOLRCashRegisterZReport_ClosingPays = (spOLRCashRegisterZReport_ClosingPaysDataTable)Tables["spOLRCashRegisterZReport_ClosingPays"];
            if (tablespOLRCashRegisterZReport_ClosingPays != null)
            {
                tablespOLRCashRegisterZReport_ClosingPays.InitVars();
            }
            tablespOLRCashRegisterZReport_Log = (spOLRCashRegisterZReport_LogDataTable)Tables["spOLRCashRegisterZReport_Log"];
            if (tablespOLRCashRegisterZReport_Log != null)
            {
                tablespOLRCashRegisterZReport_Log.InitVars();
            }
            tablespOLRCashRegisterZReport_Tax = (spOLRCashRegisterZReport_TaxDataTable)Tables["spOLRCashRegisterZReport_Tax"];
            if (tablespOLRCashRegisterZReport_Tax != null)
            {
                tablespOLRCashRegisterZReport_Tax.InitVars();
            }
            tablespOLRInventoryOverviewReport = (spOLRInventoryOverviewReportDataTable)Tables["spOLRInventoryOverviewReport"];
            if (tablespOLRInventoryOverviewReport != null)
            {
                tablespOLRInventoryOverviewReport.InitVars();
            }
            tablespSalesReceipts_GetList = (spSalesReceipts_GetListDataTable)Tables["spSalesReceipts_GetList"];
            if (tablespSalesReceipts_GetList != null)
            {
                tablespSalesReceipts_GetList.InitVars();
            }
            tablestores = (storesDataTable)Tables["stores"];
            if (tablestores != null)
            {
                tablestores.InitVars();
            }
            tableSYS_user_fingers = (SYS_user_fingersDataTable)Tables["SYS_user_fingers"];
            if (tableSYS_user_fingers != null)
            {
                tableSYS_user_fingers.InitVars();
            }
            tableSYS_users = (SYS_usersDataTable)Tables["SYS_users"];
            if (tableSYS_users != null)
            {
                tableSYS_users.InitVars();
            }
            tabletblActivationCommissionHistory = (tblActivationCommissionHistoryDataTable)Tables["tblActivationCommissionHistory"];
            if (tabletblActivationCommissionHistory != null)
            {
                tabletblActivationCommissionHistory.InitVars();
            }
            tablevw_acActivationCommissions = (vw_acActivationCommissionsDataTable)Tables["vw_acActivationCommissions"];
            if (tablevw_acActivationCommissions != null)
            {
                tablevw_acActivationCommissions.InitVars();
            }
            tablevw_acActivationServicePlanOptions = (vw_acActivationServicePlanOptionsDataTable)Tables["vw_acActivationServicePlanOptions"];
            if (tablevw_acActivationServicePlanOptions != null)
            {
                tablevw_acActivationServicePlanOptions.InitVars();
            }
            tablevw_account_activations = (vw_account_activationsDataTable)Tables["vw_account_activations"];
            if (tablevw_account_activations != null)
            {
                tablevw_account_activations.InitVars();
            }
            tablevw_activation_details = (vw_activation_detailsDataTable)Tables["vw_activation_details"];
            if (tablevw_activation_details != null)
            {
                tablevw_activation_details.InitVars();
            }
            tablevw_BoostProductDescription = (vw_BoostProductDescriptionDataTable)Tables["vw_BoostProductDescription"];
            if (tablevw_BoostProductDescription != null)
            {
                tablevw_BoostProductDescription.InitVars();
            }
            tablevw_CarriersGroupsPlans = (vw_CarriersGroupsPlansDataTable)Tables["vw_CarriersGroupsPlans"];
            if (tablevw_CarriersGroupsPlans != null)
            {
                tablevw_CarriersGroupsPlans.InitVars();
            }
            tablevw_CustomerSalesHistory = (vw_CustomerSalesHistoryDataTable)Tables["vw_CustomerSalesHistory"];
            if (tablevw_CustomerSalesHistory != null)
            {
                tablevw_CustomerSalesHistory.InitVars();
            }
            tablevw_DepartmentsCategories = (vw_DepartmentsCategoriesDataTable)Tables["vw_DepartmentsCategories"];
            if (tablevw_DepartmentsCategories != null)
            {
                tablevw_DepartmentsCategories.InitVars();
            }
            tablevw_DepartmentsCategoriesProducts = (vw_DepartmentsCategoriesProductsDataTable)Tables["vw_DepartmentsCategoriesProducts"];
            if (tablevw_DepartmentsCategoriesProducts != null)
            {
                tablevw_DepartmentsCategoriesProducts.InitVars();
            }
            tablevw_EPinsSold = (vw_EPinsSoldDataTable)Tables["vw_EPinsSold"];
            if (tablevw_EPinsSold != null)
            {
                tablevw_EPinsSold.InitVars();
            }
            tablevw_MasterDealders = (vw_MasterDealdersDataTable)Tables["vw_MasterDealders"];
            if (tablevw_MasterDealders != null)
            {
                tablevw_MasterDealders.InitVars();
            }
            tablevw_products = (vw_productsDataTable)Tables["vw_products"];
            if (tablevw_products != null)
            {
                tablevw_products.InitVars();
            }
            tablevw_SaleCommissionRuleList = (vw_SaleCommissionRuleListDataTable)Tables["vw_SaleCommissionRuleList"];
            if (tablevw_SaleCommissionRuleList != null)
            {
                tablevw_SaleCommissionRuleList.InitVars();
            }
            tablevw_SalesPersonRecords = (vw_SalesPersonRecordsDataTable)Tables["vw_SalesPersonRecords"];
            if (tablevw_SalesPersonRecords != null)
            {
                tablevw_SalesPersonRecords.InitVars();
            }
            tablevw_SalesReceiptsHeader = (vw_SalesReceiptsHeaderDataTable)Tables["vw_SalesReceiptsHeader"];
            if (tablevw_SalesReceiptsHeader != null)
            {
                tablevw_SalesReceiptsHeader.InitVars();
            }
            tablevw_SalesReceiptsItems = (vw_SalesReceiptsItemsDataTable)Tables["vw_SalesReceiptsItems"];
            if (tablevw_SalesReceiptsItems != null)
            {
                tablevw_SalesReceiptsItems.InitVars();
            }
            tablevw_SerialItemInventoryLookup = (vw_SerialItemInventoryLookupDataTable)Tables["vw_SerialItemInventoryLookup"];
            if (tablevw_SerialItemInventoryLookup != null)
            {
                tablevw_SerialItemInventoryLookup.InitVars();
            }
            tablevw_TaxByStore = (vw_TaxByStoreDataTable)Tables["vw_TaxByStore"];
            if (tablevw_TaxByStore != null)
            {
                tablevw_TaxByStore.InitVars();
            }
            tablevw_user_ItemPermissions = (vw_user_ItemPermissionsDataTable)Tables["vw_user_ItemPermissions"];
            if (tablevw_user_ItemPermissions != null)
            {
                tablevw_user_ItemPermissions.InitVars();
            }
            tablevw_user_profile = (vw_user_profileDataTable)Tables["vw_user_profile"];
            if (tablevw_user_profile != null)
            {
                tablevw_user_profile.InitVars();
            }
            tablevw_user_StorePermissions = (vw_user_StorePermissionsDataTable)Tables["vw_user_StorePermissions"];
            if (tablevw_user_StorePermissions != null)
            {
                tablevw_user_StorePermissions.InitVars();
            }
            tableww_CustomerSignature = (ww_CustomerSignatureDataTable)Tables["ww_CustomerSignature"];
            if (tableww_CustomerSignature != null)
            {
                tableww_CustomerSignature.InitVars();
            }
            tableww_DBInfo = (ww_DBInfoDataTable)Tables["ww_DBInfo"];
            if (tableww_DBInfo != null)
            {
                tableww_DBInfo.InitVars();
            }
            tableww_Disclaimers = (ww_DisclaimersDataTable)Tables["ww_Disclaimers"];
            if (tableww_Disclaimers != null)
            {
                tableww_Disclaimers.InitVars();
            }
            tableww_ErrorMessage = (ww_ErrorMessageDataTable)Tables["ww_ErrorMessage"];
            if (tableww_ErrorMessage != null)
            {
                tableww_ErrorMessage.InitVars();
            }
            tableww_ExternalServiceProperties = (ww_ExternalServicePropertiesDataTable)Tables["ww_ExternalServiceProperties"];
            if (tableww_ExternalServiceProperties != null)
            {
                tableww_ExternalServiceProperties.InitVars();
            }
            tableww_ExternalServices = (ww_ExternalServicesDataTable)Tables["ww_ExternalServices"];
            if (tableww_ExternalServices != null)
            {
                tableww_ExternalServices.InitVars();
            }
            tableww_MyCompany = (ww_MyCompanyDataTable)Tables["ww_MyCompany"];
            if (tableww_MyCompany != null)
            {
                tableww_MyCompany.InitVars();
            }
        }

        partial void InitRelations()
        {
        }
    }
}
