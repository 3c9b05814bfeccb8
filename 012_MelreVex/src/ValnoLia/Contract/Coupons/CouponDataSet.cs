using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.Coupons
{
    /// <summary>
    /// The coupon service's data: coupons with their criteria (Coupon), the result of an
    /// operation (CouponResult), the manager's search criteria and results (CouponsFilter,
    /// CouponsResult) and the competitors list (Competitors).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class CouponDataSet : DataSet
    {
        private CouponDataTable tableCoupon;
        private CouponResultDataTable tableCouponResult;
        private CouponsFilterDataTable tableCouponsFilter;
        private CouponsResultDataTable tableCouponsResult;
        private CompetitorsDataTable tableCompetitors;

        public CouponDataSet()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected CouponDataSet(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public CouponDataTable Coupon
        {
            get { return tableCoupon; }
        }

        public CouponResultDataTable CouponResult
        {
            get { return tableCouponResult; }
        }

        public CouponsFilterDataTable CouponsFilter
        {
            get { return tableCouponsFilter; }
        }

        public CouponsResultDataTable CouponsResult
        {
            get { return tableCouponsResult; }
        }

        public CompetitorsDataTable Competitors
        {
            get { return tableCompetitors; }
        }

        public override DataSet Clone()
        {
            CouponDataSet clone = (CouponDataSet)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
            tableCoupon = (CouponDataTable)Tables["Coupon"];
            if (tableCoupon != null)
            {
                tableCoupon.InitVars();
            }
            tableCouponResult = (CouponResultDataTable)Tables["CouponResult"];
            if (tableCouponResult != null)
            {
                tableCouponResult.InitVars();
            }
            tableCouponsFilter = (CouponsFilterDataTable)Tables["CouponsFilter"];
            if (tableCouponsFilter != null)
            {
                tableCouponsFilter.InitVars();
            }
            tableCouponsResult = (CouponsResultDataTable)Tables["CouponsResult"];
            if (tableCouponsResult != null)
            {
                tableCouponsResult.InitVars();
            }
            tableCompetitors = (CompetitorsDataTable)Tables["Competitors"];
            if (tableCompetitors != null)
            {
                tableCompetitors.InitVars();
            }
        }

        private void InitClass()
        {
            DataSetName = "CouponDataSet";
            EnforceConstraints = false;
            tableCoupon = new CouponDataTable();
            Tables.Add(tableCoupon);
            tableCouponResult = new CouponResultDataTable();
            Tables.Add(tableCouponResult);
            tableCouponsFilter = new CouponsFilterDataTable();
            Tables.Add(tableCouponsFilter);
            tableCouponsResult = new CouponsResultDataTable();
            Tables.Add(tableCouponsResult);
            tableCompetitors = new CompetitorsDataTable();
            Tables.Add(tableCompetitors);
        }

        /// <summary>The "Coupon" table: a coupon, discount or promotional bundle with its criteria, limits and printing settings (ICouponService.Get/Insert/Modify).</summary>
        [Serializable]
        public partial class CouponDataTable : TypedTableBase<CouponRow>
        {
            private DataColumn columnID;
            private DataColumn columnSKU;
            private DataColumn columnCouponName;
            private DataColumn columnTypeDiscountID;
            private DataColumn columnType;
            private DataColumn columnIsProductDriven;
            private DataColumn columnDescription;
            private DataColumn columnEffectiveDateFrom;
            private DataColumn columnEffectiveDateTo;
            private DataColumn columnEffectiveDayIDs;
            private DataColumn columnEffectiveTimeFrom;
            private DataColumn columnEffectiveTimeTo;
            private DataColumn columnCoup_LimitTypeID;
            private DataColumn columnLimitValue;
            private DataColumn columnIsCanBeCombined;
            private DataColumn columnIsAutomaticallyApplied;
            private DataColumn columnIsPriceProfileApplied;
            private DataColumn columnIsCouponPresentReguired;
            private DataColumn columnIsMultipleApplyingAvailable;
            private DataColumn columnIsMultipleApplyingAvailablePerProduct;
            private DataColumn columnMultipleLimit;
            private DataColumn columnMultipleLimitPerProduct;
            private DataColumn columncoup_ApplyingCriteriaID;
            private DataColumn columncoup_ApplyingCriteriaIDDiscounted;
            private DataColumn columnSalesPriceFrom;
            private DataColumn columnSalesPriceTo;
            private DataColumn columnSalesPriceFromDiscounted;
            private DataColumn columnSalesPriceToDiscounted;
            private DataColumn columnIsPrintWithSalesRecept;
            private DataColumn columnIsPrintAllTransactions;
            private DataColumn columnIsPrintActivationTransactionsOnly;
            private DataColumn columnPrintingDateFrom;
            private DataColumn columnPrintingDateTo;
            private DataColumn columnShortDescription;
            private DataColumn columnFullDescription;
            private DataColumn columnIsActive;
            private DataColumn columnCreatedTS;
            private DataColumn columnCreatedBy;
            private DataColumn columnModifiedTS;
            private DataColumn columnModifiedBy;
            private DataColumn columnLocationIDs;
            private DataColumn columnUserIDs;
            private DataColumn columnDepartmentIDs;
            private DataColumn columnCategoryIDs;
            private DataColumn columnManufacturerIDs;
            private DataColumn columnProductIDs;
            private DataColumn columnDepartmentIDsDiscounted;
            private DataColumn columnCategoryIDsDiscounted;
            private DataColumn columnManufacturerIDsDiscounted;
            private DataColumn columnProductIDsDiscounted;
            private DataColumn columnCarrierID;
            private DataColumn columnContractTermIDs;
            private DataColumn columnContractTypeIDs;
            private DataColumn columnServicePlansIDs;
            private DataColumn columnServicePlanOptionsIDs;
            private DataColumn columnCarrierIDDiscounted;
            private DataColumn columnContractTermIDsDiscounted;
            private DataColumn columnContractTypeIDsDiscounted;
            private DataColumn columnIsMRC;
            private DataColumn columnMRCfrom;
            private DataColumn columnIsMRCFrom;
            private DataColumn columnMRCto;
            private DataColumn columnIsMRCto;
            private DataColumn columnIsTotalMRC;
            private DataColumn columnTotalMRCfrom;
            private DataColumn columnIsTotalMRCfrom;
            private DataColumn columnTotalMRCto;
            private DataColumn columnIsTotalMRCto;
            private DataColumn columncoup_DiscountMethodID;
            private DataColumn columnDiscountMethod;
            private DataColumn columnDiscountValue;
            private DataColumn columnIsTypeBundle;
            private DataColumn columnBundledCouponQty;
            private DataColumn columnBundledCouponAffectedQty;
            private DataColumn columnIsEOL;
            private DataColumn columnIsEOLDiscounted;
            private DataColumn columnSource;

            public CouponDataTable()
            {
                TableName = "Coupon";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CouponDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn SKUColumn
            {
                get { return columnSKU; }
            }

            public DataColumn CouponNameColumn
            {
                get { return columnCouponName; }
            }

            public DataColumn TypeDiscountIDColumn
            {
                get { return columnTypeDiscountID; }
            }

            public DataColumn TypeColumn
            {
                get { return columnType; }
            }

            public DataColumn IsProductDrivenColumn
            {
                get { return columnIsProductDriven; }
            }

            public DataColumn DescriptionColumn
            {
                get { return columnDescription; }
            }

            public DataColumn EffectiveDateFromColumn
            {
                get { return columnEffectiveDateFrom; }
            }

            public DataColumn EffectiveDateToColumn
            {
                get { return columnEffectiveDateTo; }
            }

            public DataColumn EffectiveDayIDsColumn
            {
                get { return columnEffectiveDayIDs; }
            }

            public DataColumn EffectiveTimeFromColumn
            {
                get { return columnEffectiveTimeFrom; }
            }

            public DataColumn EffectiveTimeToColumn
            {
                get { return columnEffectiveTimeTo; }
            }

            public DataColumn Coup_LimitTypeIDColumn
            {
                get { return columnCoup_LimitTypeID; }
            }

            public DataColumn LimitValueColumn
            {
                get { return columnLimitValue; }
            }

            public DataColumn IsCanBeCombinedColumn
            {
                get { return columnIsCanBeCombined; }
            }

            public DataColumn IsAutomaticallyAppliedColumn
            {
                get { return columnIsAutomaticallyApplied; }
            }

            public DataColumn IsPriceProfileAppliedColumn
            {
                get { return columnIsPriceProfileApplied; }
            }

            public DataColumn IsCouponPresentReguiredColumn
            {
                get { return columnIsCouponPresentReguired; }
            }

            public DataColumn IsMultipleApplyingAvailableColumn
            {
                get { return columnIsMultipleApplyingAvailable; }
            }

            public DataColumn IsMultipleApplyingAvailablePerProductColumn
            {
                get { return columnIsMultipleApplyingAvailablePerProduct; }
            }

            public DataColumn MultipleLimitColumn
            {
                get { return columnMultipleLimit; }
            }

            public DataColumn MultipleLimitPerProductColumn
            {
                get { return columnMultipleLimitPerProduct; }
            }

            public DataColumn coup_ApplyingCriteriaIDColumn
            {
                get { return columncoup_ApplyingCriteriaID; }
            }

            public DataColumn coup_ApplyingCriteriaIDDiscountedColumn
            {
                get { return columncoup_ApplyingCriteriaIDDiscounted; }
            }

            public DataColumn SalesPriceFromColumn
            {
                get { return columnSalesPriceFrom; }
            }

            public DataColumn SalesPriceToColumn
            {
                get { return columnSalesPriceTo; }
            }

            public DataColumn SalesPriceFromDiscountedColumn
            {
                get { return columnSalesPriceFromDiscounted; }
            }

            public DataColumn SalesPriceToDiscountedColumn
            {
                get { return columnSalesPriceToDiscounted; }
            }

            public DataColumn IsPrintWithSalesReceptColumn
            {
                get { return columnIsPrintWithSalesRecept; }
            }

            public DataColumn IsPrintAllTransactionsColumn
            {
                get { return columnIsPrintAllTransactions; }
            }

            public DataColumn IsPrintActivationTransactionsOnlyColumn
            {
                get { return columnIsPrintActivationTransactionsOnly; }
            }

            public DataColumn PrintingDateFromColumn
            {
                get { return columnPrintingDateFrom; }
            }

            public DataColumn PrintingDateToColumn
            {
                get { return columnPrintingDateTo; }
            }

            public DataColumn ShortDescriptionColumn
            {
                get { return columnShortDescription; }
            }

            public DataColumn FullDescriptionColumn
            {
                get { return columnFullDescription; }
            }

            public DataColumn IsActiveColumn
            {
                get { return columnIsActive; }
            }

            public DataColumn CreatedTSColumn
            {
                get { return columnCreatedTS; }
            }

            public DataColumn CreatedByColumn
            {
                get { return columnCreatedBy; }
            }

            public DataColumn ModifiedTSColumn
            {
                get { return columnModifiedTS; }
            }

            public DataColumn ModifiedByColumn
            {
                get { return columnModifiedBy; }
            }

            public DataColumn LocationIDsColumn
            {
                get { return columnLocationIDs; }
            }

            public DataColumn UserIDsColumn
            {
                get { return columnUserIDs; }
            }

            public DataColumn DepartmentIDsColumn
            {
                get { return columnDepartmentIDs; }
            }

            public DataColumn CategoryIDsColumn
            {
                get { return columnCategoryIDs; }
            }

            public DataColumn ManufacturerIDsColumn
            {
                get { return columnManufacturerIDs; }
            }

            public DataColumn ProductIDsColumn
            {
                get { return columnProductIDs; }
            }

            public DataColumn DepartmentIDsDiscountedColumn
            {
                get { return columnDepartmentIDsDiscounted; }
            }

            public DataColumn CategoryIDsDiscountedColumn
            {
                get { return columnCategoryIDsDiscounted; }
            }

            public DataColumn ManufacturerIDsDiscountedColumn
            {
                get { return columnManufacturerIDsDiscounted; }
            }

            public DataColumn ProductIDsDiscountedColumn
            {
                get { return columnProductIDsDiscounted; }
            }

            public DataColumn CarrierIDColumn
            {
                get { return columnCarrierID; }
            }

            public DataColumn ContractTermIDsColumn
            {
                get { return columnContractTermIDs; }
            }

            public DataColumn ContractTypeIDsColumn
            {
                get { return columnContractTypeIDs; }
            }

            public DataColumn ServicePlansIDsColumn
            {
                get { return columnServicePlansIDs; }
            }

            public DataColumn ServicePlanOptionsIDsColumn
            {
                get { return columnServicePlanOptionsIDs; }
            }

            public DataColumn CarrierIDDiscountedColumn
            {
                get { return columnCarrierIDDiscounted; }
            }

            public DataColumn ContractTermIDsDiscountedColumn
            {
                get { return columnContractTermIDsDiscounted; }
            }

            public DataColumn ContractTypeIDsDiscountedColumn
            {
                get { return columnContractTypeIDsDiscounted; }
            }

            public DataColumn IsMRCColumn
            {
                get { return columnIsMRC; }
            }

            public DataColumn MRCfromColumn
            {
                get { return columnMRCfrom; }
            }

            public DataColumn IsMRCFromColumn
            {
                get { return columnIsMRCFrom; }
            }

            public DataColumn MRCtoColumn
            {
                get { return columnMRCto; }
            }

            public DataColumn IsMRCtoColumn
            {
                get { return columnIsMRCto; }
            }

            public DataColumn IsTotalMRCColumn
            {
                get { return columnIsTotalMRC; }
            }

            public DataColumn TotalMRCfromColumn
            {
                get { return columnTotalMRCfrom; }
            }

            public DataColumn IsTotalMRCfromColumn
            {
                get { return columnIsTotalMRCfrom; }
            }

            public DataColumn TotalMRCtoColumn
            {
                get { return columnTotalMRCto; }
            }

            public DataColumn IsTotalMRCtoColumn
            {
                get { return columnIsTotalMRCto; }
            }

            public DataColumn coup_DiscountMethodIDColumn
            {
                get { return columncoup_DiscountMethodID; }
            }

            public DataColumn DiscountMethodColumn
            {
                get { return columnDiscountMethod; }
            }

            public DataColumn DiscountValueColumn
            {
                get { return columnDiscountValue; }
            }

            public DataColumn IsTypeBundleColumn
            {
                get { return columnIsTypeBundle; }
            }

            public DataColumn BundledCouponQtyColumn
            {
                get { return columnBundledCouponQty; }
            }

            public DataColumn BundledCouponAffectedQtyColumn
            {
                get { return columnBundledCouponAffectedQty; }
            }

            public DataColumn IsEOLColumn
            {
                get { return columnIsEOL; }
            }

            public DataColumn IsEOLDiscountedColumn
            {
                get { return columnIsEOLDiscounted; }
            }

            public DataColumn SourceColumn
            {
                get { return columnSource; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CouponRow this[int index]
            {
                get { return (CouponRow)Rows[index]; }
            }

            public CouponRow NewCouponRow()
            {
                return (CouponRow)NewRow();
            }

            public void AddCouponRow(CouponRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                CouponDataTable clone = (CouponDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CouponDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnSKU = Columns["SKU"];
                columnCouponName = Columns["CouponName"];
                columnTypeDiscountID = Columns["TypeDiscountID"];
                columnType = Columns["Type"];
                columnIsProductDriven = Columns["IsProductDriven"];
                columnDescription = Columns["Description"];
                columnEffectiveDateFrom = Columns["EffectiveDateFrom"];
                columnEffectiveDateTo = Columns["EffectiveDateTo"];
                columnEffectiveDayIDs = Columns["EffectiveDayIDs"];
                columnEffectiveTimeFrom = Columns["EffectiveTimeFrom"];
                columnEffectiveTimeTo = Columns["EffectiveTimeTo"];
                columnCoup_LimitTypeID = Columns["Coup_LimitTypeID"];
                columnLimitValue = Columns["LimitValue"];
                columnIsCanBeCombined = Columns["IsCanBeCombined"];
                columnIsAutomaticallyApplied = Columns["IsAutomaticallyApplied"];
                columnIsPriceProfileApplied = Columns["IsPriceProfileApplied"];
                columnIsCouponPresentReguired = Columns["IsCouponPresentReguired"];
                columnIsMultipleApplyingAvailable = Columns["IsMultipleApplyingAvailable"];
                columnIsMultipleApplyingAvailablePerProduct = Columns["IsMultipleApplyingAvailablePerProduct"];
                columnMultipleLimit = Columns["MultipleLimit"];
                columnMultipleLimitPerProduct = Columns["MultipleLimitPerProduct"];
                columncoup_ApplyingCriteriaID = Columns["coup_ApplyingCriteriaID"];
                columncoup_ApplyingCriteriaIDDiscounted = Columns["coup_ApplyingCriteriaIDDiscounted"];
                columnSalesPriceFrom = Columns["SalesPriceFrom"];
                columnSalesPriceTo = Columns["SalesPriceTo"];
                columnSalesPriceFromDiscounted = Columns["SalesPriceFromDiscounted"];
                columnSalesPriceToDiscounted = Columns["SalesPriceToDiscounted"];
                columnIsPrintWithSalesRecept = Columns["IsPrintWithSalesRecept"];
                columnIsPrintAllTransactions = Columns["IsPrintAllTransactions"];
                columnIsPrintActivationTransactionsOnly = Columns["IsPrintActivationTransactionsOnly"];
                columnPrintingDateFrom = Columns["PrintingDateFrom"];
                columnPrintingDateTo = Columns["PrintingDateTo"];
                columnShortDescription = Columns["ShortDescription"];
                columnFullDescription = Columns["FullDescription"];
                columnIsActive = Columns["IsActive"];
                columnCreatedTS = Columns["CreatedTS"];
                columnCreatedBy = Columns["CreatedBy"];
                columnModifiedTS = Columns["ModifiedTS"];
                columnModifiedBy = Columns["ModifiedBy"];
                columnLocationIDs = Columns["LocationIDs"];
                columnUserIDs = Columns["UserIDs"];
                columnDepartmentIDs = Columns["DepartmentIDs"];
                columnCategoryIDs = Columns["CategoryIDs"];
                columnManufacturerIDs = Columns["ManufacturerIDs"];
                columnProductIDs = Columns["ProductIDs"];
                columnDepartmentIDsDiscounted = Columns["DepartmentIDsDiscounted"];
                columnCategoryIDsDiscounted = Columns["CategoryIDsDiscounted"];
                columnManufacturerIDsDiscounted = Columns["ManufacturerIDsDiscounted"];
                columnProductIDsDiscounted = Columns["ProductIDsDiscounted"];
                columnCarrierID = Columns["CarrierID"];
                columnContractTermIDs = Columns["ContractTermIDs"];
                columnContractTypeIDs = Columns["ContractTypeIDs"];
                columnServicePlansIDs = Columns["ServicePlansIDs"];
                columnServicePlanOptionsIDs = Columns["ServicePlanOptionsIDs"];
                columnCarrierIDDiscounted = Columns["CarrierIDDiscounted"];
                columnContractTermIDsDiscounted = Columns["ContractTermIDsDiscounted"];
                columnContractTypeIDsDiscounted = Columns["ContractTypeIDsDiscounted"];
                columnIsMRC = Columns["IsMRC"];
                columnMRCfrom = Columns["MRCfrom"];
                columnIsMRCFrom = Columns["IsMRCFrom"];
                columnMRCto = Columns["MRCto"];
                columnIsMRCto = Columns["IsMRCto"];
                columnIsTotalMRC = Columns["IsTotalMRC"];
                columnTotalMRCfrom = Columns["TotalMRCfrom"];
                columnIsTotalMRCfrom = Columns["IsTotalMRCfrom"];
                columnTotalMRCto = Columns["TotalMRCto"];
                columnIsTotalMRCto = Columns["IsTotalMRCto"];
                columncoup_DiscountMethodID = Columns["coup_DiscountMethodID"];
                columnDiscountMethod = Columns["DiscountMethod"];
                columnDiscountValue = Columns["DiscountValue"];
                columnIsTypeBundle = Columns["IsTypeBundle"];
                columnBundledCouponQty = Columns["BundledCouponQty"];
                columnBundledCouponAffectedQty = Columns["BundledCouponAffectedQty"];
                columnIsEOL = Columns["IsEOL"];
                columnIsEOLDiscounted = Columns["IsEOLDiscounted"];
                columnSource = Columns["Source"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnSKU = new DataColumn("SKU", typeof(string), null, MappingType.Element);
                Columns.Add(columnSKU);
                columnCouponName = new DataColumn("CouponName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCouponName);
                columnTypeDiscountID = new DataColumn("TypeDiscountID", typeof(int), null, MappingType.Element);
                Columns.Add(columnTypeDiscountID);
                columnType = new DataColumn("Type", typeof(string), null, MappingType.Element);
                Columns.Add(columnType);
                columnIsProductDriven = new DataColumn("IsProductDriven", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsProductDriven);
                columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                Columns.Add(columnDescription);
                columnEffectiveDateFrom = new DataColumn("EffectiveDateFrom", typeof(string), null, MappingType.Element);
                Columns.Add(columnEffectiveDateFrom);
                columnEffectiveDateTo = new DataColumn("EffectiveDateTo", typeof(string), null, MappingType.Element);
                Columns.Add(columnEffectiveDateTo);
                columnEffectiveDayIDs = new DataColumn("EffectiveDayIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnEffectiveDayIDs);
                columnEffectiveTimeFrom = new DataColumn("EffectiveTimeFrom", typeof(string), null, MappingType.Element);
                Columns.Add(columnEffectiveTimeFrom);
                columnEffectiveTimeTo = new DataColumn("EffectiveTimeTo", typeof(string), null, MappingType.Element);
                Columns.Add(columnEffectiveTimeTo);
                columnCoup_LimitTypeID = new DataColumn("Coup_LimitTypeID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCoup_LimitTypeID);
                columnLimitValue = new DataColumn("LimitValue", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnLimitValue);
                columnIsCanBeCombined = new DataColumn("IsCanBeCombined", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsCanBeCombined);
                columnIsAutomaticallyApplied = new DataColumn("IsAutomaticallyApplied", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsAutomaticallyApplied);
                columnIsPriceProfileApplied = new DataColumn("IsPriceProfileApplied", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsPriceProfileApplied);
                columnIsCouponPresentReguired = new DataColumn("IsCouponPresentReguired", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsCouponPresentReguired);
                columnIsMultipleApplyingAvailable = new DataColumn("IsMultipleApplyingAvailable", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsMultipleApplyingAvailable);
                columnIsMultipleApplyingAvailablePerProduct = new DataColumn("IsMultipleApplyingAvailablePerProduct", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsMultipleApplyingAvailablePerProduct);
                columnMultipleLimit = new DataColumn("MultipleLimit", typeof(int), null, MappingType.Element);
                Columns.Add(columnMultipleLimit);
                columnMultipleLimitPerProduct = new DataColumn("MultipleLimitPerProduct", typeof(int), null, MappingType.Element);
                Columns.Add(columnMultipleLimitPerProduct);
                columncoup_ApplyingCriteriaID = new DataColumn("coup_ApplyingCriteriaID", typeof(int), null, MappingType.Element);
                Columns.Add(columncoup_ApplyingCriteriaID);
                columncoup_ApplyingCriteriaIDDiscounted = new DataColumn("coup_ApplyingCriteriaIDDiscounted", typeof(int), null, MappingType.Element);
                Columns.Add(columncoup_ApplyingCriteriaIDDiscounted);
                columnSalesPriceFrom = new DataColumn("SalesPriceFrom", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnSalesPriceFrom);
                columnSalesPriceTo = new DataColumn("SalesPriceTo", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnSalesPriceTo);
                columnSalesPriceFromDiscounted = new DataColumn("SalesPriceFromDiscounted", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnSalesPriceFromDiscounted);
                columnSalesPriceToDiscounted = new DataColumn("SalesPriceToDiscounted", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnSalesPriceToDiscounted);
                columnIsPrintWithSalesRecept = new DataColumn("IsPrintWithSalesRecept", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsPrintWithSalesRecept);
                columnIsPrintAllTransactions = new DataColumn("IsPrintAllTransactions", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsPrintAllTransactions);
                columnIsPrintActivationTransactionsOnly = new DataColumn("IsPrintActivationTransactionsOnly", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsPrintActivationTransactionsOnly);
                columnPrintingDateFrom = new DataColumn("PrintingDateFrom", typeof(string), null, MappingType.Element);
                Columns.Add(columnPrintingDateFrom);
                columnPrintingDateTo = new DataColumn("PrintingDateTo", typeof(string), null, MappingType.Element);
                Columns.Add(columnPrintingDateTo);
                columnShortDescription = new DataColumn("ShortDescription", typeof(string), null, MappingType.Element);
                Columns.Add(columnShortDescription);
                columnFullDescription = new DataColumn("FullDescription", typeof(string), null, MappingType.Element);
                Columns.Add(columnFullDescription);
                columnIsActive = new DataColumn("IsActive", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsActive);
                columnCreatedTS = new DataColumn("CreatedTS", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedTS);
                columnCreatedBy = new DataColumn("CreatedBy", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedBy);
                columnModifiedTS = new DataColumn("ModifiedTS", typeof(string), null, MappingType.Element);
                Columns.Add(columnModifiedTS);
                columnModifiedBy = new DataColumn("ModifiedBy", typeof(string), null, MappingType.Element);
                Columns.Add(columnModifiedBy);
                columnLocationIDs = new DataColumn("LocationIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnLocationIDs);
                columnUserIDs = new DataColumn("UserIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserIDs);
                columnDepartmentIDs = new DataColumn("DepartmentIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnDepartmentIDs);
                columnCategoryIDs = new DataColumn("CategoryIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnCategoryIDs);
                columnManufacturerIDs = new DataColumn("ManufacturerIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnManufacturerIDs);
                columnProductIDs = new DataColumn("ProductIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnProductIDs);
                columnDepartmentIDsDiscounted = new DataColumn("DepartmentIDsDiscounted", typeof(string), null, MappingType.Element);
                Columns.Add(columnDepartmentIDsDiscounted);
                columnCategoryIDsDiscounted = new DataColumn("CategoryIDsDiscounted", typeof(string), null, MappingType.Element);
                Columns.Add(columnCategoryIDsDiscounted);
                columnManufacturerIDsDiscounted = new DataColumn("ManufacturerIDsDiscounted", typeof(string), null, MappingType.Element);
                Columns.Add(columnManufacturerIDsDiscounted);
                columnProductIDsDiscounted = new DataColumn("ProductIDsDiscounted", typeof(string), null, MappingType.Element);
                Columns.Add(columnProductIDsDiscounted);
                columnCarrierID = new DataColumn("CarrierID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCarrierID);
                columnContractTermIDs = new DataColumn("ContractTermIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractTermIDs);
                columnContractTypeIDs = new DataColumn("ContractTypeIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractTypeIDs);
                columnServicePlansIDs = new DataColumn("ServicePlansIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnServicePlansIDs);
                columnServicePlanOptionsIDs = new DataColumn("ServicePlanOptionsIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnServicePlanOptionsIDs);
                columnCarrierIDDiscounted = new DataColumn("CarrierIDDiscounted", typeof(int), null, MappingType.Element);
                Columns.Add(columnCarrierIDDiscounted);
                columnContractTermIDsDiscounted = new DataColumn("ContractTermIDsDiscounted", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractTermIDsDiscounted);
                columnContractTypeIDsDiscounted = new DataColumn("ContractTypeIDsDiscounted", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractTypeIDsDiscounted);
                columnIsMRC = new DataColumn("IsMRC", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsMRC);
                columnMRCfrom = new DataColumn("MRCfrom", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnMRCfrom);
                columnIsMRCFrom = new DataColumn("IsMRCFrom", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsMRCFrom);
                columnMRCto = new DataColumn("MRCto", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnMRCto);
                columnIsMRCto = new DataColumn("IsMRCto", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsMRCto);
                columnIsTotalMRC = new DataColumn("IsTotalMRC", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsTotalMRC);
                columnTotalMRCfrom = new DataColumn("TotalMRCfrom", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnTotalMRCfrom);
                columnIsTotalMRCfrom = new DataColumn("IsTotalMRCfrom", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsTotalMRCfrom);
                columnTotalMRCto = new DataColumn("TotalMRCto", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnTotalMRCto);
                columnIsTotalMRCto = new DataColumn("IsTotalMRCto", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsTotalMRCto);
                columncoup_DiscountMethodID = new DataColumn("coup_DiscountMethodID", typeof(int), null, MappingType.Element);
                Columns.Add(columncoup_DiscountMethodID);
                columnDiscountMethod = new DataColumn("DiscountMethod", typeof(string), null, MappingType.Element);
                Columns.Add(columnDiscountMethod);
                columnDiscountValue = new DataColumn("DiscountValue", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnDiscountValue);
                columnIsTypeBundle = new DataColumn("IsTypeBundle", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsTypeBundle);
                columnBundledCouponQty = new DataColumn("BundledCouponQty", typeof(int), null, MappingType.Element);
                Columns.Add(columnBundledCouponQty);
                columnBundledCouponAffectedQty = new DataColumn("BundledCouponAffectedQty", typeof(int), null, MappingType.Element);
                Columns.Add(columnBundledCouponAffectedQty);
                columnIsEOL = new DataColumn("IsEOL", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsEOL);
                columnIsEOLDiscounted = new DataColumn("IsEOLDiscounted", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsEOLDiscounted);
                columnSource = new DataColumn("Source", typeof(string), null, MappingType.Element);
                Columns.Add(columnSource);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CouponRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CouponRow);
            }
        }

        /// <summary>A row of the "Coupon" table.</summary>
        public partial class CouponRow : DataRow
        {
            private readonly CouponDataTable tableCoupon;

            internal CouponRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCoupon = (CouponDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCoupon.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableCoupon.IDColumn);
            }

            public void SetIDNull()
            {
                this[tableCoupon.IDColumn] = Convert.DBNull;
            }

            public string SKU
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.SKUColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SKU' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.SKUColumn] = value; }
            }

            public bool IsSKUNull()
            {
                return IsNull(tableCoupon.SKUColumn);
            }

            public void SetSKUNull()
            {
                this[tableCoupon.SKUColumn] = Convert.DBNull;
            }

            public string CouponName
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.CouponNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CouponName' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.CouponNameColumn] = value; }
            }

            public bool IsCouponNameNull()
            {
                return IsNull(tableCoupon.CouponNameColumn);
            }

            public void SetCouponNameNull()
            {
                this[tableCoupon.CouponNameColumn] = Convert.DBNull;
            }

            public int TypeDiscountID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCoupon.TypeDiscountIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TypeDiscountID' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.TypeDiscountIDColumn] = value; }
            }

            public bool IsTypeDiscountIDNull()
            {
                return IsNull(tableCoupon.TypeDiscountIDColumn);
            }

            public void SetTypeDiscountIDNull()
            {
                this[tableCoupon.TypeDiscountIDColumn] = Convert.DBNull;
            }

            public string Type
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.TypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Type' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.TypeColumn] = value; }
            }

            public bool IsTypeNull()
            {
                return IsNull(tableCoupon.TypeColumn);
            }

            public void SetTypeNull()
            {
                this[tableCoupon.TypeColumn] = Convert.DBNull;
            }

            public bool IsProductDriven
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsProductDrivenColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsProductDriven' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsProductDrivenColumn] = value; }
            }

            public bool IsIsProductDrivenNull()
            {
                return IsNull(tableCoupon.IsProductDrivenColumn);
            }

            public void SetIsProductDrivenNull()
            {
                this[tableCoupon.IsProductDrivenColumn] = Convert.DBNull;
            }

            public string Description
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.DescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Description' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.DescriptionColumn] = value; }
            }

            public bool IsDescriptionNull()
            {
                return IsNull(tableCoupon.DescriptionColumn);
            }

            public void SetDescriptionNull()
            {
                this[tableCoupon.DescriptionColumn] = Convert.DBNull;
            }

            public string EffectiveDateFrom
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.EffectiveDateFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EffectiveDateFrom' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.EffectiveDateFromColumn] = value; }
            }

            public bool IsEffectiveDateFromNull()
            {
                return IsNull(tableCoupon.EffectiveDateFromColumn);
            }

            public void SetEffectiveDateFromNull()
            {
                this[tableCoupon.EffectiveDateFromColumn] = Convert.DBNull;
            }

            public string EffectiveDateTo
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.EffectiveDateToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EffectiveDateTo' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.EffectiveDateToColumn] = value; }
            }

            public bool IsEffectiveDateToNull()
            {
                return IsNull(tableCoupon.EffectiveDateToColumn);
            }

            public void SetEffectiveDateToNull()
            {
                this[tableCoupon.EffectiveDateToColumn] = Convert.DBNull;
            }

            public string EffectiveDayIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.EffectiveDayIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EffectiveDayIDs' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.EffectiveDayIDsColumn] = value; }
            }

            public bool IsEffectiveDayIDsNull()
            {
                return IsNull(tableCoupon.EffectiveDayIDsColumn);
            }

            public void SetEffectiveDayIDsNull()
            {
                this[tableCoupon.EffectiveDayIDsColumn] = Convert.DBNull;
            }

            public string EffectiveTimeFrom
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.EffectiveTimeFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EffectiveTimeFrom' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.EffectiveTimeFromColumn] = value; }
            }

            public bool IsEffectiveTimeFromNull()
            {
                return IsNull(tableCoupon.EffectiveTimeFromColumn);
            }

            public void SetEffectiveTimeFromNull()
            {
                this[tableCoupon.EffectiveTimeFromColumn] = Convert.DBNull;
            }

            public string EffectiveTimeTo
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.EffectiveTimeToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EffectiveTimeTo' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.EffectiveTimeToColumn] = value; }
            }

            public bool IsEffectiveTimeToNull()
            {
                return IsNull(tableCoupon.EffectiveTimeToColumn);
            }

            public void SetEffectiveTimeToNull()
            {
                this[tableCoupon.EffectiveTimeToColumn] = Convert.DBNull;
            }

            public int Coup_LimitTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCoupon.Coup_LimitTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Coup_LimitTypeID' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.Coup_LimitTypeIDColumn] = value; }
            }

            public bool IsCoup_LimitTypeIDNull()
            {
                return IsNull(tableCoupon.Coup_LimitTypeIDColumn);
            }

            public void SetCoup_LimitTypeIDNull()
            {
                this[tableCoupon.Coup_LimitTypeIDColumn] = Convert.DBNull;
            }

            public decimal LimitValue
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCoupon.LimitValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LimitValue' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.LimitValueColumn] = value; }
            }

            public bool IsLimitValueNull()
            {
                return IsNull(tableCoupon.LimitValueColumn);
            }

            public void SetLimitValueNull()
            {
                this[tableCoupon.LimitValueColumn] = Convert.DBNull;
            }

            public bool IsCanBeCombined
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsCanBeCombinedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsCanBeCombined' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsCanBeCombinedColumn] = value; }
            }

            public bool IsIsCanBeCombinedNull()
            {
                return IsNull(tableCoupon.IsCanBeCombinedColumn);
            }

            public void SetIsCanBeCombinedNull()
            {
                this[tableCoupon.IsCanBeCombinedColumn] = Convert.DBNull;
            }

            public bool IsAutomaticallyApplied
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsAutomaticallyAppliedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsAutomaticallyApplied' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsAutomaticallyAppliedColumn] = value; }
            }

            public bool IsIsAutomaticallyAppliedNull()
            {
                return IsNull(tableCoupon.IsAutomaticallyAppliedColumn);
            }

            public void SetIsAutomaticallyAppliedNull()
            {
                this[tableCoupon.IsAutomaticallyAppliedColumn] = Convert.DBNull;
            }

            public bool IsPriceProfileApplied
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsPriceProfileAppliedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsPriceProfileApplied' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsPriceProfileAppliedColumn] = value; }
            }

            public bool IsIsPriceProfileAppliedNull()
            {
                return IsNull(tableCoupon.IsPriceProfileAppliedColumn);
            }

            public void SetIsPriceProfileAppliedNull()
            {
                this[tableCoupon.IsPriceProfileAppliedColumn] = Convert.DBNull;
            }

            public bool IsCouponPresentReguired
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsCouponPresentReguiredColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsCouponPresentReguired' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsCouponPresentReguiredColumn] = value; }
            }

            public bool IsIsCouponPresentReguiredNull()
            {
                return IsNull(tableCoupon.IsCouponPresentReguiredColumn);
            }

            public void SetIsCouponPresentReguiredNull()
            {
                this[tableCoupon.IsCouponPresentReguiredColumn] = Convert.DBNull;
            }

            public bool IsMultipleApplyingAvailable
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsMultipleApplyingAvailableColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsMultipleApplyingAvailable' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsMultipleApplyingAvailableColumn] = value; }
            }

            public bool IsIsMultipleApplyingAvailableNull()
            {
                return IsNull(tableCoupon.IsMultipleApplyingAvailableColumn);
            }

            public void SetIsMultipleApplyingAvailableNull()
            {
                this[tableCoupon.IsMultipleApplyingAvailableColumn] = Convert.DBNull;
            }

            public bool IsMultipleApplyingAvailablePerProduct
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsMultipleApplyingAvailablePerProductColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsMultipleApplyingAvailablePerProduct' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsMultipleApplyingAvailablePerProductColumn] = value; }
            }

            public bool IsIsMultipleApplyingAvailablePerProductNull()
            {
                return IsNull(tableCoupon.IsMultipleApplyingAvailablePerProductColumn);
            }

            public void SetIsMultipleApplyingAvailablePerProductNull()
            {
                this[tableCoupon.IsMultipleApplyingAvailablePerProductColumn] = Convert.DBNull;
            }

            public int MultipleLimit
            {
                get
                {
                    try
                    {
                        return (int)this[tableCoupon.MultipleLimitColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MultipleLimit' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.MultipleLimitColumn] = value; }
            }

            public bool IsMultipleLimitNull()
            {
                return IsNull(tableCoupon.MultipleLimitColumn);
            }

            public void SetMultipleLimitNull()
            {
                this[tableCoupon.MultipleLimitColumn] = Convert.DBNull;
            }

            public int MultipleLimitPerProduct
            {
                get
                {
                    try
                    {
                        return (int)this[tableCoupon.MultipleLimitPerProductColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MultipleLimitPerProduct' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.MultipleLimitPerProductColumn] = value; }
            }

            public bool IsMultipleLimitPerProductNull()
            {
                return IsNull(tableCoupon.MultipleLimitPerProductColumn);
            }

            public void SetMultipleLimitPerProductNull()
            {
                this[tableCoupon.MultipleLimitPerProductColumn] = Convert.DBNull;
            }

            public int coup_ApplyingCriteriaID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCoupon.coup_ApplyingCriteriaIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'coup_ApplyingCriteriaID' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.coup_ApplyingCriteriaIDColumn] = value; }
            }

            public bool Iscoup_ApplyingCriteriaIDNull()
            {
                return IsNull(tableCoupon.coup_ApplyingCriteriaIDColumn);
            }

            public void Setcoup_ApplyingCriteriaIDNull()
            {
                this[tableCoupon.coup_ApplyingCriteriaIDColumn] = Convert.DBNull;
            }

            public int coup_ApplyingCriteriaIDDiscounted
            {
                get
                {
                    try
                    {
                        return (int)this[tableCoupon.coup_ApplyingCriteriaIDDiscountedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'coup_ApplyingCriteriaIDDiscounted' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.coup_ApplyingCriteriaIDDiscountedColumn] = value; }
            }

            public bool Iscoup_ApplyingCriteriaIDDiscountedNull()
            {
                return IsNull(tableCoupon.coup_ApplyingCriteriaIDDiscountedColumn);
            }

            public void Setcoup_ApplyingCriteriaIDDiscountedNull()
            {
                this[tableCoupon.coup_ApplyingCriteriaIDDiscountedColumn] = Convert.DBNull;
            }

            public decimal SalesPriceFrom
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCoupon.SalesPriceFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SalesPriceFrom' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.SalesPriceFromColumn] = value; }
            }

            public bool IsSalesPriceFromNull()
            {
                return IsNull(tableCoupon.SalesPriceFromColumn);
            }

            public void SetSalesPriceFromNull()
            {
                this[tableCoupon.SalesPriceFromColumn] = Convert.DBNull;
            }

            public decimal SalesPriceTo
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCoupon.SalesPriceToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SalesPriceTo' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.SalesPriceToColumn] = value; }
            }

            public bool IsSalesPriceToNull()
            {
                return IsNull(tableCoupon.SalesPriceToColumn);
            }

            public void SetSalesPriceToNull()
            {
                this[tableCoupon.SalesPriceToColumn] = Convert.DBNull;
            }

            public decimal SalesPriceFromDiscounted
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCoupon.SalesPriceFromDiscountedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SalesPriceFromDiscounted' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.SalesPriceFromDiscountedColumn] = value; }
            }

            public bool IsSalesPriceFromDiscountedNull()
            {
                return IsNull(tableCoupon.SalesPriceFromDiscountedColumn);
            }

            public void SetSalesPriceFromDiscountedNull()
            {
                this[tableCoupon.SalesPriceFromDiscountedColumn] = Convert.DBNull;
            }

            public decimal SalesPriceToDiscounted
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCoupon.SalesPriceToDiscountedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SalesPriceToDiscounted' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.SalesPriceToDiscountedColumn] = value; }
            }

            public bool IsSalesPriceToDiscountedNull()
            {
                return IsNull(tableCoupon.SalesPriceToDiscountedColumn);
            }

            public void SetSalesPriceToDiscountedNull()
            {
                this[tableCoupon.SalesPriceToDiscountedColumn] = Convert.DBNull;
            }

            public bool IsPrintWithSalesRecept
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsPrintWithSalesReceptColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsPrintWithSalesRecept' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsPrintWithSalesReceptColumn] = value; }
            }

            public bool IsIsPrintWithSalesReceptNull()
            {
                return IsNull(tableCoupon.IsPrintWithSalesReceptColumn);
            }

            public void SetIsPrintWithSalesReceptNull()
            {
                this[tableCoupon.IsPrintWithSalesReceptColumn] = Convert.DBNull;
            }

            public bool IsPrintAllTransactions
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsPrintAllTransactionsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsPrintAllTransactions' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsPrintAllTransactionsColumn] = value; }
            }

            public bool IsIsPrintAllTransactionsNull()
            {
                return IsNull(tableCoupon.IsPrintAllTransactionsColumn);
            }

            public void SetIsPrintAllTransactionsNull()
            {
                this[tableCoupon.IsPrintAllTransactionsColumn] = Convert.DBNull;
            }

            public bool IsPrintActivationTransactionsOnly
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsPrintActivationTransactionsOnlyColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsPrintActivationTransactionsOnly' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsPrintActivationTransactionsOnlyColumn] = value; }
            }

            public bool IsIsPrintActivationTransactionsOnlyNull()
            {
                return IsNull(tableCoupon.IsPrintActivationTransactionsOnlyColumn);
            }

            public void SetIsPrintActivationTransactionsOnlyNull()
            {
                this[tableCoupon.IsPrintActivationTransactionsOnlyColumn] = Convert.DBNull;
            }

            public string PrintingDateFrom
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.PrintingDateFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PrintingDateFrom' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.PrintingDateFromColumn] = value; }
            }

            public bool IsPrintingDateFromNull()
            {
                return IsNull(tableCoupon.PrintingDateFromColumn);
            }

            public void SetPrintingDateFromNull()
            {
                this[tableCoupon.PrintingDateFromColumn] = Convert.DBNull;
            }

            public string PrintingDateTo
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.PrintingDateToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PrintingDateTo' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.PrintingDateToColumn] = value; }
            }

            public bool IsPrintingDateToNull()
            {
                return IsNull(tableCoupon.PrintingDateToColumn);
            }

            public void SetPrintingDateToNull()
            {
                this[tableCoupon.PrintingDateToColumn] = Convert.DBNull;
            }

            public string ShortDescription
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.ShortDescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ShortDescription' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.ShortDescriptionColumn] = value; }
            }

            public bool IsShortDescriptionNull()
            {
                return IsNull(tableCoupon.ShortDescriptionColumn);
            }

            public void SetShortDescriptionNull()
            {
                this[tableCoupon.ShortDescriptionColumn] = Convert.DBNull;
            }

            public string FullDescription
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.FullDescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FullDescription' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.FullDescriptionColumn] = value; }
            }

            public bool IsFullDescriptionNull()
            {
                return IsNull(tableCoupon.FullDescriptionColumn);
            }

            public void SetFullDescriptionNull()
            {
                this[tableCoupon.FullDescriptionColumn] = Convert.DBNull;
            }

            public bool IsActive
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsActive' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsActiveColumn] = value; }
            }

            public bool IsIsActiveNull()
            {
                return IsNull(tableCoupon.IsActiveColumn);
            }

            public void SetIsActiveNull()
            {
                this[tableCoupon.IsActiveColumn] = Convert.DBNull;
            }

            public string CreatedTS
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.CreatedTSColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedTS' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.CreatedTSColumn] = value; }
            }

            public bool IsCreatedTSNull()
            {
                return IsNull(tableCoupon.CreatedTSColumn);
            }

            public void SetCreatedTSNull()
            {
                this[tableCoupon.CreatedTSColumn] = Convert.DBNull;
            }

            public string CreatedBy
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.CreatedByColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedBy' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.CreatedByColumn] = value; }
            }

            public bool IsCreatedByNull()
            {
                return IsNull(tableCoupon.CreatedByColumn);
            }

            public void SetCreatedByNull()
            {
                this[tableCoupon.CreatedByColumn] = Convert.DBNull;
            }

            public string ModifiedTS
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.ModifiedTSColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ModifiedTS' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.ModifiedTSColumn] = value; }
            }

            public bool IsModifiedTSNull()
            {
                return IsNull(tableCoupon.ModifiedTSColumn);
            }

            public void SetModifiedTSNull()
            {
                this[tableCoupon.ModifiedTSColumn] = Convert.DBNull;
            }

            public string ModifiedBy
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.ModifiedByColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ModifiedBy' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.ModifiedByColumn] = value; }
            }

            public bool IsModifiedByNull()
            {
                return IsNull(tableCoupon.ModifiedByColumn);
            }

            public void SetModifiedByNull()
            {
                this[tableCoupon.ModifiedByColumn] = Convert.DBNull;
            }

            public string LocationIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.LocationIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationIDs' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.LocationIDsColumn] = value; }
            }

            public bool IsLocationIDsNull()
            {
                return IsNull(tableCoupon.LocationIDsColumn);
            }

            public void SetLocationIDsNull()
            {
                this[tableCoupon.LocationIDsColumn] = Convert.DBNull;
            }

            public string UserIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.UserIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserIDs' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.UserIDsColumn] = value; }
            }

            public bool IsUserIDsNull()
            {
                return IsNull(tableCoupon.UserIDsColumn);
            }

            public void SetUserIDsNull()
            {
                this[tableCoupon.UserIDsColumn] = Convert.DBNull;
            }

            public string DepartmentIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.DepartmentIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DepartmentIDs' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.DepartmentIDsColumn] = value; }
            }

            public bool IsDepartmentIDsNull()
            {
                return IsNull(tableCoupon.DepartmentIDsColumn);
            }

            public void SetDepartmentIDsNull()
            {
                this[tableCoupon.DepartmentIDsColumn] = Convert.DBNull;
            }

            public string CategoryIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.CategoryIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CategoryIDs' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.CategoryIDsColumn] = value; }
            }

            public bool IsCategoryIDsNull()
            {
                return IsNull(tableCoupon.CategoryIDsColumn);
            }

            public void SetCategoryIDsNull()
            {
                this[tableCoupon.CategoryIDsColumn] = Convert.DBNull;
            }

            public string ManufacturerIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.ManufacturerIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ManufacturerIDs' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.ManufacturerIDsColumn] = value; }
            }

            public bool IsManufacturerIDsNull()
            {
                return IsNull(tableCoupon.ManufacturerIDsColumn);
            }

            public void SetManufacturerIDsNull()
            {
                this[tableCoupon.ManufacturerIDsColumn] = Convert.DBNull;
            }

            public string ProductIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.ProductIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductIDs' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.ProductIDsColumn] = value; }
            }

            public bool IsProductIDsNull()
            {
                return IsNull(tableCoupon.ProductIDsColumn);
            }

            public void SetProductIDsNull()
            {
                this[tableCoupon.ProductIDsColumn] = Convert.DBNull;
            }

            public string DepartmentIDsDiscounted
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.DepartmentIDsDiscountedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DepartmentIDsDiscounted' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.DepartmentIDsDiscountedColumn] = value; }
            }

            public bool IsDepartmentIDsDiscountedNull()
            {
                return IsNull(tableCoupon.DepartmentIDsDiscountedColumn);
            }

            public void SetDepartmentIDsDiscountedNull()
            {
                this[tableCoupon.DepartmentIDsDiscountedColumn] = Convert.DBNull;
            }

            public string CategoryIDsDiscounted
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.CategoryIDsDiscountedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CategoryIDsDiscounted' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.CategoryIDsDiscountedColumn] = value; }
            }

            public bool IsCategoryIDsDiscountedNull()
            {
                return IsNull(tableCoupon.CategoryIDsDiscountedColumn);
            }

            public void SetCategoryIDsDiscountedNull()
            {
                this[tableCoupon.CategoryIDsDiscountedColumn] = Convert.DBNull;
            }

            public string ManufacturerIDsDiscounted
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.ManufacturerIDsDiscountedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ManufacturerIDsDiscounted' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.ManufacturerIDsDiscountedColumn] = value; }
            }

            public bool IsManufacturerIDsDiscountedNull()
            {
                return IsNull(tableCoupon.ManufacturerIDsDiscountedColumn);
            }

            public void SetManufacturerIDsDiscountedNull()
            {
                this[tableCoupon.ManufacturerIDsDiscountedColumn] = Convert.DBNull;
            }

            public string ProductIDsDiscounted
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.ProductIDsDiscountedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductIDsDiscounted' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.ProductIDsDiscountedColumn] = value; }
            }

            public bool IsProductIDsDiscountedNull()
            {
                return IsNull(tableCoupon.ProductIDsDiscountedColumn);
            }

            public void SetProductIDsDiscountedNull()
            {
                this[tableCoupon.ProductIDsDiscountedColumn] = Convert.DBNull;
            }

            public int CarrierID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCoupon.CarrierIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CarrierID' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.CarrierIDColumn] = value; }
            }

            public bool IsCarrierIDNull()
            {
                return IsNull(tableCoupon.CarrierIDColumn);
            }

            public void SetCarrierIDNull()
            {
                this[tableCoupon.CarrierIDColumn] = Convert.DBNull;
            }

            public string ContractTermIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.ContractTermIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTermIDs' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.ContractTermIDsColumn] = value; }
            }

            public bool IsContractTermIDsNull()
            {
                return IsNull(tableCoupon.ContractTermIDsColumn);
            }

            public void SetContractTermIDsNull()
            {
                this[tableCoupon.ContractTermIDsColumn] = Convert.DBNull;
            }

            public string ContractTypeIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.ContractTypeIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTypeIDs' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.ContractTypeIDsColumn] = value; }
            }

            public bool IsContractTypeIDsNull()
            {
                return IsNull(tableCoupon.ContractTypeIDsColumn);
            }

            public void SetContractTypeIDsNull()
            {
                this[tableCoupon.ContractTypeIDsColumn] = Convert.DBNull;
            }

            public string ServicePlansIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.ServicePlansIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServicePlansIDs' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.ServicePlansIDsColumn] = value; }
            }

            public bool IsServicePlansIDsNull()
            {
                return IsNull(tableCoupon.ServicePlansIDsColumn);
            }

            public void SetServicePlansIDsNull()
            {
                this[tableCoupon.ServicePlansIDsColumn] = Convert.DBNull;
            }

            public string ServicePlanOptionsIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.ServicePlanOptionsIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServicePlanOptionsIDs' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.ServicePlanOptionsIDsColumn] = value; }
            }

            public bool IsServicePlanOptionsIDsNull()
            {
                return IsNull(tableCoupon.ServicePlanOptionsIDsColumn);
            }

            public void SetServicePlanOptionsIDsNull()
            {
                this[tableCoupon.ServicePlanOptionsIDsColumn] = Convert.DBNull;
            }

            public int CarrierIDDiscounted
            {
                get
                {
                    try
                    {
                        return (int)this[tableCoupon.CarrierIDDiscountedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CarrierIDDiscounted' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.CarrierIDDiscountedColumn] = value; }
            }

            public bool IsCarrierIDDiscountedNull()
            {
                return IsNull(tableCoupon.CarrierIDDiscountedColumn);
            }

            public void SetCarrierIDDiscountedNull()
            {
                this[tableCoupon.CarrierIDDiscountedColumn] = Convert.DBNull;
            }

            public string ContractTermIDsDiscounted
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.ContractTermIDsDiscountedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTermIDsDiscounted' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.ContractTermIDsDiscountedColumn] = value; }
            }

            public bool IsContractTermIDsDiscountedNull()
            {
                return IsNull(tableCoupon.ContractTermIDsDiscountedColumn);
            }

            public void SetContractTermIDsDiscountedNull()
            {
                this[tableCoupon.ContractTermIDsDiscountedColumn] = Convert.DBNull;
            }

            public string ContractTypeIDsDiscounted
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.ContractTypeIDsDiscountedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTypeIDsDiscounted' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.ContractTypeIDsDiscountedColumn] = value; }
            }

            public bool IsContractTypeIDsDiscountedNull()
            {
                return IsNull(tableCoupon.ContractTypeIDsDiscountedColumn);
            }

            public void SetContractTypeIDsDiscountedNull()
            {
                this[tableCoupon.ContractTypeIDsDiscountedColumn] = Convert.DBNull;
            }

            public bool IsMRC
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsMRCColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsMRC' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsMRCColumn] = value; }
            }

            public bool IsIsMRCNull()
            {
                return IsNull(tableCoupon.IsMRCColumn);
            }

            public void SetIsMRCNull()
            {
                this[tableCoupon.IsMRCColumn] = Convert.DBNull;
            }

            public decimal MRCfrom
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCoupon.MRCfromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MRCfrom' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.MRCfromColumn] = value; }
            }

            public bool IsMRCfromNull()
            {
                return IsNull(tableCoupon.MRCfromColumn);
            }

            public void SetMRCfromNull()
            {
                this[tableCoupon.MRCfromColumn] = Convert.DBNull;
            }

            public bool IsMRCFrom
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsMRCFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsMRCFrom' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsMRCFromColumn] = value; }
            }

            public bool IsIsMRCFromNull()
            {
                return IsNull(tableCoupon.IsMRCFromColumn);
            }

            public void SetIsMRCFromNull()
            {
                this[tableCoupon.IsMRCFromColumn] = Convert.DBNull;
            }

            public decimal MRCto
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCoupon.MRCtoColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MRCto' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.MRCtoColumn] = value; }
            }

            public bool IsMRCtoNull()
            {
                return IsNull(tableCoupon.MRCtoColumn);
            }

            public void SetMRCtoNull()
            {
                this[tableCoupon.MRCtoColumn] = Convert.DBNull;
            }

            public bool IsMRCto
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsMRCtoColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsMRCto' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsMRCtoColumn] = value; }
            }

            public bool IsIsMRCtoNull()
            {
                return IsNull(tableCoupon.IsMRCtoColumn);
            }

            public void SetIsMRCtoNull()
            {
                this[tableCoupon.IsMRCtoColumn] = Convert.DBNull;
            }

            public bool IsTotalMRC
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsTotalMRCColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsTotalMRC' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsTotalMRCColumn] = value; }
            }

            public bool IsIsTotalMRCNull()
            {
                return IsNull(tableCoupon.IsTotalMRCColumn);
            }

            public void SetIsTotalMRCNull()
            {
                this[tableCoupon.IsTotalMRCColumn] = Convert.DBNull;
            }

            public decimal TotalMRCfrom
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCoupon.TotalMRCfromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TotalMRCfrom' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.TotalMRCfromColumn] = value; }
            }

            public bool IsTotalMRCfromNull()
            {
                return IsNull(tableCoupon.TotalMRCfromColumn);
            }

            public void SetTotalMRCfromNull()
            {
                this[tableCoupon.TotalMRCfromColumn] = Convert.DBNull;
            }

            public bool IsTotalMRCfrom
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsTotalMRCfromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsTotalMRCfrom' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsTotalMRCfromColumn] = value; }
            }

            public bool IsIsTotalMRCfromNull()
            {
                return IsNull(tableCoupon.IsTotalMRCfromColumn);
            }

            public void SetIsTotalMRCfromNull()
            {
                this[tableCoupon.IsTotalMRCfromColumn] = Convert.DBNull;
            }

            public decimal TotalMRCto
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCoupon.TotalMRCtoColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TotalMRCto' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.TotalMRCtoColumn] = value; }
            }

            public bool IsTotalMRCtoNull()
            {
                return IsNull(tableCoupon.TotalMRCtoColumn);
            }

            public void SetTotalMRCtoNull()
            {
                this[tableCoupon.TotalMRCtoColumn] = Convert.DBNull;
            }

            public bool IsTotalMRCto
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsTotalMRCtoColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsTotalMRCto' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsTotalMRCtoColumn] = value; }
            }

            public bool IsIsTotalMRCtoNull()
            {
                return IsNull(tableCoupon.IsTotalMRCtoColumn);
            }

            public void SetIsTotalMRCtoNull()
            {
                this[tableCoupon.IsTotalMRCtoColumn] = Convert.DBNull;
            }

            public int coup_DiscountMethodID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCoupon.coup_DiscountMethodIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'coup_DiscountMethodID' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.coup_DiscountMethodIDColumn] = value; }
            }

            public bool Iscoup_DiscountMethodIDNull()
            {
                return IsNull(tableCoupon.coup_DiscountMethodIDColumn);
            }

            public void Setcoup_DiscountMethodIDNull()
            {
                this[tableCoupon.coup_DiscountMethodIDColumn] = Convert.DBNull;
            }

            public string DiscountMethod
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.DiscountMethodColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DiscountMethod' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.DiscountMethodColumn] = value; }
            }

            public bool IsDiscountMethodNull()
            {
                return IsNull(tableCoupon.DiscountMethodColumn);
            }

            public void SetDiscountMethodNull()
            {
                this[tableCoupon.DiscountMethodColumn] = Convert.DBNull;
            }

            public decimal DiscountValue
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCoupon.DiscountValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DiscountValue' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.DiscountValueColumn] = value; }
            }

            public bool IsDiscountValueNull()
            {
                return IsNull(tableCoupon.DiscountValueColumn);
            }

            public void SetDiscountValueNull()
            {
                this[tableCoupon.DiscountValueColumn] = Convert.DBNull;
            }

            public bool IsTypeBundle
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsTypeBundleColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsTypeBundle' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsTypeBundleColumn] = value; }
            }

            public bool IsIsTypeBundleNull()
            {
                return IsNull(tableCoupon.IsTypeBundleColumn);
            }

            public void SetIsTypeBundleNull()
            {
                this[tableCoupon.IsTypeBundleColumn] = Convert.DBNull;
            }

            public int BundledCouponQty
            {
                get
                {
                    try
                    {
                        return (int)this[tableCoupon.BundledCouponQtyColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BundledCouponQty' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.BundledCouponQtyColumn] = value; }
            }

            public bool IsBundledCouponQtyNull()
            {
                return IsNull(tableCoupon.BundledCouponQtyColumn);
            }

            public void SetBundledCouponQtyNull()
            {
                this[tableCoupon.BundledCouponQtyColumn] = Convert.DBNull;
            }

            public int BundledCouponAffectedQty
            {
                get
                {
                    try
                    {
                        return (int)this[tableCoupon.BundledCouponAffectedQtyColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BundledCouponAffectedQty' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.BundledCouponAffectedQtyColumn] = value; }
            }

            public bool IsBundledCouponAffectedQtyNull()
            {
                return IsNull(tableCoupon.BundledCouponAffectedQtyColumn);
            }

            public void SetBundledCouponAffectedQtyNull()
            {
                this[tableCoupon.BundledCouponAffectedQtyColumn] = Convert.DBNull;
            }

            public bool IsEOL
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsEOLColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsEOL' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsEOLColumn] = value; }
            }

            public bool IsIsEOLNull()
            {
                return IsNull(tableCoupon.IsEOLColumn);
            }

            public void SetIsEOLNull()
            {
                this[tableCoupon.IsEOLColumn] = Convert.DBNull;
            }

            public bool IsEOLDiscounted
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCoupon.IsEOLDiscountedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsEOLDiscounted' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.IsEOLDiscountedColumn] = value; }
            }

            public bool IsIsEOLDiscountedNull()
            {
                return IsNull(tableCoupon.IsEOLDiscountedColumn);
            }

            public void SetIsEOLDiscountedNull()
            {
                this[tableCoupon.IsEOLDiscountedColumn] = Convert.DBNull;
            }

            public string Source
            {
                get
                {
                    try
                    {
                        return (string)this[tableCoupon.SourceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Source' in table 'Coupon' is DBNull.", e);
                    }
                }
                set { this[tableCoupon.SourceColumn] = value; }
            }

            public bool IsSourceNull()
            {
                return IsNull(tableCoupon.SourceColumn);
            }

            public void SetSourceNull()
            {
                this[tableCoupon.SourceColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "CouponResult" table: the outcome of a coupon operation: Code 0 is success, any other code comes with the service's Message.</summary>
        [Serializable]
        public partial class CouponResultDataTable : TypedTableBase<CouponResultRow>
        {
            private DataColumn columnCode;
            private DataColumn columnMessage;

            public CouponResultDataTable()
            {
                TableName = "CouponResult";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CouponResultDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn CodeColumn
            {
                get { return columnCode; }
            }

            public DataColumn MessageColumn
            {
                get { return columnMessage; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CouponResultRow this[int index]
            {
                get { return (CouponResultRow)Rows[index]; }
            }

            public CouponResultRow NewCouponResultRow()
            {
                return (CouponResultRow)NewRow();
            }

            public void AddCouponResultRow(CouponResultRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                CouponResultDataTable clone = (CouponResultDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CouponResultDataTable();
            }

            internal void InitVars()
            {
                columnCode = Columns["Code"];
                columnMessage = Columns["Message"];
            }

            private void InitClass()
            {
                columnCode = new DataColumn("Code", typeof(int), null, MappingType.Element);
                Columns.Add(columnCode);
                columnMessage = new DataColumn("Message", typeof(string), null, MappingType.Element);
                Columns.Add(columnMessage);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CouponResultRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CouponResultRow);
            }
        }

        /// <summary>A row of the "CouponResult" table.</summary>
        public partial class CouponResultRow : DataRow
        {
            private readonly CouponResultDataTable tableCouponResult;

            internal CouponResultRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCouponResult = (CouponResultDataTable)Table;
            }

            public int Code
            {
                get
                {
                    try
                    {
                        return (int)this[tableCouponResult.CodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Code' in table 'CouponResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponResult.CodeColumn] = value; }
            }

            public bool IsCodeNull()
            {
                return IsNull(tableCouponResult.CodeColumn);
            }

            public void SetCodeNull()
            {
                this[tableCouponResult.CodeColumn] = Convert.DBNull;
            }

            public string Message
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponResult.MessageColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Message' in table 'CouponResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponResult.MessageColumn] = value; }
            }

            public bool IsMessageNull()
            {
                return IsNull(tableCouponResult.MessageColumn);
            }

            public void SetMessageNull()
            {
                this[tableCouponResult.MessageColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "CouponsFilter" table: the search criteria the coupon manager sends to ICouponService.Load.</summary>
        [Serializable]
        public partial class CouponsFilterDataTable : TypedTableBase<CouponsFilterRow>
        {
            private DataColumn columnName;
            private DataColumn columnActiveOnly;
            private DataColumn columnDepartmentIDs;
            private DataColumn columnCategoryIDs;
            private DataColumn columnProductIDs;
            private DataColumn columnManufacturerIDs;
            private DataColumn columnLocationIDs;
            private DataColumn columnUserIDs;
            private DataColumn columnCarrierID;
            private DataColumn columnContractTypeIDs;
            private DataColumn columnContractTermIDs;
            private DataColumn columnPlanIDs;
            private DataColumn columnPlanOptionIDs;
            private DataColumn columnPlanMRCFrom;
            private DataColumn columnPlanMRCTo;
            private DataColumn columnPlanOptionMRCFrom;
            private DataColumn columnPlanOptionMRCTo;
            private DataColumn columnEffectiveDateFrom;
            private DataColumn columnEffectiveDateTo;
            private DataColumn columnPrintingDateFrom;
            private DataColumn columnPrintingDateTo;
            private DataColumn columnPresentRequired;
            private DataColumn columnAutomaticallyApplied;
            private DataColumn columnSearchDate;

            public CouponsFilterDataTable()
            {
                TableName = "CouponsFilter";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CouponsFilterDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn NameColumn
            {
                get { return columnName; }
            }

            public DataColumn ActiveOnlyColumn
            {
                get { return columnActiveOnly; }
            }

            public DataColumn DepartmentIDsColumn
            {
                get { return columnDepartmentIDs; }
            }

            public DataColumn CategoryIDsColumn
            {
                get { return columnCategoryIDs; }
            }

            public DataColumn ProductIDsColumn
            {
                get { return columnProductIDs; }
            }

            public DataColumn ManufacturerIDsColumn
            {
                get { return columnManufacturerIDs; }
            }

            public DataColumn LocationIDsColumn
            {
                get { return columnLocationIDs; }
            }

            public DataColumn UserIDsColumn
            {
                get { return columnUserIDs; }
            }

            public DataColumn CarrierIDColumn
            {
                get { return columnCarrierID; }
            }

            public DataColumn ContractTypeIDsColumn
            {
                get { return columnContractTypeIDs; }
            }

            public DataColumn ContractTermIDsColumn
            {
                get { return columnContractTermIDs; }
            }

            public DataColumn PlanIDsColumn
            {
                get { return columnPlanIDs; }
            }

            public DataColumn PlanOptionIDsColumn
            {
                get { return columnPlanOptionIDs; }
            }

            public DataColumn PlanMRCFromColumn
            {
                get { return columnPlanMRCFrom; }
            }

            public DataColumn PlanMRCToColumn
            {
                get { return columnPlanMRCTo; }
            }

            public DataColumn PlanOptionMRCFromColumn
            {
                get { return columnPlanOptionMRCFrom; }
            }

            public DataColumn PlanOptionMRCToColumn
            {
                get { return columnPlanOptionMRCTo; }
            }

            public DataColumn EffectiveDateFromColumn
            {
                get { return columnEffectiveDateFrom; }
            }

            public DataColumn EffectiveDateToColumn
            {
                get { return columnEffectiveDateTo; }
            }

            public DataColumn PrintingDateFromColumn
            {
                get { return columnPrintingDateFrom; }
            }

            public DataColumn PrintingDateToColumn
            {
                get { return columnPrintingDateTo; }
            }

            public DataColumn PresentRequiredColumn
            {
                get { return columnPresentRequired; }
            }

            public DataColumn AutomaticallyAppliedColumn
            {
                get { return columnAutomaticallyApplied; }
            }

            public DataColumn SearchDateColumn
            {
                get { return columnSearchDate; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CouponsFilterRow this[int index]
            {
                get { return (CouponsFilterRow)Rows[index]; }
            }

            public CouponsFilterRow NewCouponsFilterRow()
            {
                return (CouponsFilterRow)NewRow();
            }

            public void AddCouponsFilterRow(CouponsFilterRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                CouponsFilterDataTable clone = (CouponsFilterDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CouponsFilterDataTable();
            }

            internal void InitVars()
            {
                columnName = Columns["Name"];
                columnActiveOnly = Columns["ActiveOnly"];
                columnDepartmentIDs = Columns["DepartmentIDs"];
                columnCategoryIDs = Columns["CategoryIDs"];
                columnProductIDs = Columns["ProductIDs"];
                columnManufacturerIDs = Columns["ManufacturerIDs"];
                columnLocationIDs = Columns["LocationIDs"];
                columnUserIDs = Columns["UserIDs"];
                columnCarrierID = Columns["CarrierID"];
                columnContractTypeIDs = Columns["ContractTypeIDs"];
                columnContractTermIDs = Columns["ContractTermIDs"];
                columnPlanIDs = Columns["PlanIDs"];
                columnPlanOptionIDs = Columns["PlanOptionIDs"];
                columnPlanMRCFrom = Columns["PlanMRCFrom"];
                columnPlanMRCTo = Columns["PlanMRCTo"];
                columnPlanOptionMRCFrom = Columns["PlanOptionMRCFrom"];
                columnPlanOptionMRCTo = Columns["PlanOptionMRCTo"];
                columnEffectiveDateFrom = Columns["EffectiveDateFrom"];
                columnEffectiveDateTo = Columns["EffectiveDateTo"];
                columnPrintingDateFrom = Columns["PrintingDateFrom"];
                columnPrintingDateTo = Columns["PrintingDateTo"];
                columnPresentRequired = Columns["PresentRequired"];
                columnAutomaticallyApplied = Columns["AutomaticallyApplied"];
                columnSearchDate = Columns["SearchDate"];
            }

            private void InitClass()
            {
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnActiveOnly = new DataColumn("ActiveOnly", typeof(bool), null, MappingType.Element);
                Columns.Add(columnActiveOnly);
                columnDepartmentIDs = new DataColumn("DepartmentIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnDepartmentIDs);
                columnCategoryIDs = new DataColumn("CategoryIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnCategoryIDs);
                columnProductIDs = new DataColumn("ProductIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnProductIDs);
                columnManufacturerIDs = new DataColumn("ManufacturerIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnManufacturerIDs);
                columnLocationIDs = new DataColumn("LocationIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnLocationIDs);
                columnUserIDs = new DataColumn("UserIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserIDs);
                columnCarrierID = new DataColumn("CarrierID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCarrierID);
                columnContractTypeIDs = new DataColumn("ContractTypeIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractTypeIDs);
                columnContractTermIDs = new DataColumn("ContractTermIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractTermIDs);
                columnPlanIDs = new DataColumn("PlanIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnPlanIDs);
                columnPlanOptionIDs = new DataColumn("PlanOptionIDs", typeof(string), null, MappingType.Element);
                Columns.Add(columnPlanOptionIDs);
                columnPlanMRCFrom = new DataColumn("PlanMRCFrom", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnPlanMRCFrom);
                columnPlanMRCTo = new DataColumn("PlanMRCTo", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnPlanMRCTo);
                columnPlanOptionMRCFrom = new DataColumn("PlanOptionMRCFrom", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnPlanOptionMRCFrom);
                columnPlanOptionMRCTo = new DataColumn("PlanOptionMRCTo", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnPlanOptionMRCTo);
                columnEffectiveDateFrom = new DataColumn("EffectiveDateFrom", typeof(string), null, MappingType.Element);
                Columns.Add(columnEffectiveDateFrom);
                columnEffectiveDateTo = new DataColumn("EffectiveDateTo", typeof(string), null, MappingType.Element);
                Columns.Add(columnEffectiveDateTo);
                columnPrintingDateFrom = new DataColumn("PrintingDateFrom", typeof(string), null, MappingType.Element);
                Columns.Add(columnPrintingDateFrom);
                columnPrintingDateTo = new DataColumn("PrintingDateTo", typeof(string), null, MappingType.Element);
                Columns.Add(columnPrintingDateTo);
                columnPresentRequired = new DataColumn("PresentRequired", typeof(bool), null, MappingType.Element);
                Columns.Add(columnPresentRequired);
                columnAutomaticallyApplied = new DataColumn("AutomaticallyApplied", typeof(bool), null, MappingType.Element);
                Columns.Add(columnAutomaticallyApplied);
                columnSearchDate = new DataColumn("SearchDate", typeof(string), null, MappingType.Element);
                Columns.Add(columnSearchDate);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CouponsFilterRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CouponsFilterRow);
            }
        }

        /// <summary>A row of the "CouponsFilter" table.</summary>
        public partial class CouponsFilterRow : DataRow
        {
            private readonly CouponsFilterDataTable tableCouponsFilter;

            internal CouponsFilterRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCouponsFilter = (CouponsFilterDataTable)Table;
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.NameColumn] = value; }
            }

            public bool IsNameNull()
            {
                return IsNull(tableCouponsFilter.NameColumn);
            }

            public void SetNameNull()
            {
                this[tableCouponsFilter.NameColumn] = Convert.DBNull;
            }

            public bool ActiveOnly
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCouponsFilter.ActiveOnlyColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ActiveOnly' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.ActiveOnlyColumn] = value; }
            }

            public bool IsActiveOnlyNull()
            {
                return IsNull(tableCouponsFilter.ActiveOnlyColumn);
            }

            public void SetActiveOnlyNull()
            {
                this[tableCouponsFilter.ActiveOnlyColumn] = Convert.DBNull;
            }

            public string DepartmentIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.DepartmentIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DepartmentIDs' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.DepartmentIDsColumn] = value; }
            }

            public bool IsDepartmentIDsNull()
            {
                return IsNull(tableCouponsFilter.DepartmentIDsColumn);
            }

            public void SetDepartmentIDsNull()
            {
                this[tableCouponsFilter.DepartmentIDsColumn] = Convert.DBNull;
            }

            public string CategoryIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.CategoryIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CategoryIDs' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.CategoryIDsColumn] = value; }
            }

            public bool IsCategoryIDsNull()
            {
                return IsNull(tableCouponsFilter.CategoryIDsColumn);
            }

            public void SetCategoryIDsNull()
            {
                this[tableCouponsFilter.CategoryIDsColumn] = Convert.DBNull;
            }

            public string ProductIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.ProductIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductIDs' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.ProductIDsColumn] = value; }
            }

            public bool IsProductIDsNull()
            {
                return IsNull(tableCouponsFilter.ProductIDsColumn);
            }

            public void SetProductIDsNull()
            {
                this[tableCouponsFilter.ProductIDsColumn] = Convert.DBNull;
            }

            public string ManufacturerIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.ManufacturerIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ManufacturerIDs' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.ManufacturerIDsColumn] = value; }
            }

            public bool IsManufacturerIDsNull()
            {
                return IsNull(tableCouponsFilter.ManufacturerIDsColumn);
            }

            public void SetManufacturerIDsNull()
            {
                this[tableCouponsFilter.ManufacturerIDsColumn] = Convert.DBNull;
            }

            public string LocationIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.LocationIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationIDs' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.LocationIDsColumn] = value; }
            }

            public bool IsLocationIDsNull()
            {
                return IsNull(tableCouponsFilter.LocationIDsColumn);
            }

            public void SetLocationIDsNull()
            {
                this[tableCouponsFilter.LocationIDsColumn] = Convert.DBNull;
            }

            public string UserIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.UserIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserIDs' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.UserIDsColumn] = value; }
            }

            public bool IsUserIDsNull()
            {
                return IsNull(tableCouponsFilter.UserIDsColumn);
            }

            public void SetUserIDsNull()
            {
                this[tableCouponsFilter.UserIDsColumn] = Convert.DBNull;
            }

            public int CarrierID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCouponsFilter.CarrierIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CarrierID' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.CarrierIDColumn] = value; }
            }

            public bool IsCarrierIDNull()
            {
                return IsNull(tableCouponsFilter.CarrierIDColumn);
            }

            public void SetCarrierIDNull()
            {
                this[tableCouponsFilter.CarrierIDColumn] = Convert.DBNull;
            }

            public string ContractTypeIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.ContractTypeIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTypeIDs' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.ContractTypeIDsColumn] = value; }
            }

            public bool IsContractTypeIDsNull()
            {
                return IsNull(tableCouponsFilter.ContractTypeIDsColumn);
            }

            public void SetContractTypeIDsNull()
            {
                this[tableCouponsFilter.ContractTypeIDsColumn] = Convert.DBNull;
            }

            public string ContractTermIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.ContractTermIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTermIDs' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.ContractTermIDsColumn] = value; }
            }

            public bool IsContractTermIDsNull()
            {
                return IsNull(tableCouponsFilter.ContractTermIDsColumn);
            }

            public void SetContractTermIDsNull()
            {
                this[tableCouponsFilter.ContractTermIDsColumn] = Convert.DBNull;
            }

            public string PlanIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.PlanIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PlanIDs' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.PlanIDsColumn] = value; }
            }

            public bool IsPlanIDsNull()
            {
                return IsNull(tableCouponsFilter.PlanIDsColumn);
            }

            public void SetPlanIDsNull()
            {
                this[tableCouponsFilter.PlanIDsColumn] = Convert.DBNull;
            }

            public string PlanOptionIDs
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.PlanOptionIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PlanOptionIDs' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.PlanOptionIDsColumn] = value; }
            }

            public bool IsPlanOptionIDsNull()
            {
                return IsNull(tableCouponsFilter.PlanOptionIDsColumn);
            }

            public void SetPlanOptionIDsNull()
            {
                this[tableCouponsFilter.PlanOptionIDsColumn] = Convert.DBNull;
            }

            public decimal PlanMRCFrom
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCouponsFilter.PlanMRCFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PlanMRCFrom' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.PlanMRCFromColumn] = value; }
            }

            public bool IsPlanMRCFromNull()
            {
                return IsNull(tableCouponsFilter.PlanMRCFromColumn);
            }

            public void SetPlanMRCFromNull()
            {
                this[tableCouponsFilter.PlanMRCFromColumn] = Convert.DBNull;
            }

            public decimal PlanMRCTo
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCouponsFilter.PlanMRCToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PlanMRCTo' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.PlanMRCToColumn] = value; }
            }

            public bool IsPlanMRCToNull()
            {
                return IsNull(tableCouponsFilter.PlanMRCToColumn);
            }

            public void SetPlanMRCToNull()
            {
                this[tableCouponsFilter.PlanMRCToColumn] = Convert.DBNull;
            }

            public decimal PlanOptionMRCFrom
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCouponsFilter.PlanOptionMRCFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PlanOptionMRCFrom' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.PlanOptionMRCFromColumn] = value; }
            }

            public bool IsPlanOptionMRCFromNull()
            {
                return IsNull(tableCouponsFilter.PlanOptionMRCFromColumn);
            }

            public void SetPlanOptionMRCFromNull()
            {
                this[tableCouponsFilter.PlanOptionMRCFromColumn] = Convert.DBNull;
            }

            public decimal PlanOptionMRCTo
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCouponsFilter.PlanOptionMRCToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PlanOptionMRCTo' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.PlanOptionMRCToColumn] = value; }
            }

            public bool IsPlanOptionMRCToNull()
            {
                return IsNull(tableCouponsFilter.PlanOptionMRCToColumn);
            }

            public void SetPlanOptionMRCToNull()
            {
                this[tableCouponsFilter.PlanOptionMRCToColumn] = Convert.DBNull;
            }

            public string EffectiveDateFrom
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.EffectiveDateFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EffectiveDateFrom' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.EffectiveDateFromColumn] = value; }
            }

            public bool IsEffectiveDateFromNull()
            {
                return IsNull(tableCouponsFilter.EffectiveDateFromColumn);
            }

            public void SetEffectiveDateFromNull()
            {
                this[tableCouponsFilter.EffectiveDateFromColumn] = Convert.DBNull;
            }

            public string EffectiveDateTo
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.EffectiveDateToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EffectiveDateTo' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.EffectiveDateToColumn] = value; }
            }

            public bool IsEffectiveDateToNull()
            {
                return IsNull(tableCouponsFilter.EffectiveDateToColumn);
            }

            public void SetEffectiveDateToNull()
            {
                this[tableCouponsFilter.EffectiveDateToColumn] = Convert.DBNull;
            }

            public string PrintingDateFrom
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.PrintingDateFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PrintingDateFrom' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.PrintingDateFromColumn] = value; }
            }

            public bool IsPrintingDateFromNull()
            {
                return IsNull(tableCouponsFilter.PrintingDateFromColumn);
            }

            public void SetPrintingDateFromNull()
            {
                this[tableCouponsFilter.PrintingDateFromColumn] = Convert.DBNull;
            }

            public string PrintingDateTo
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.PrintingDateToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PrintingDateTo' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.PrintingDateToColumn] = value; }
            }

            public bool IsPrintingDateToNull()
            {
                return IsNull(tableCouponsFilter.PrintingDateToColumn);
            }

            public void SetPrintingDateToNull()
            {
                this[tableCouponsFilter.PrintingDateToColumn] = Convert.DBNull;
            }

            public bool PresentRequired
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCouponsFilter.PresentRequiredColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PresentRequired' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.PresentRequiredColumn] = value; }
            }

            public bool IsPresentRequiredNull()
            {
                return IsNull(tableCouponsFilter.PresentRequiredColumn);
            }

            public void SetPresentRequiredNull()
            {
                this[tableCouponsFilter.PresentRequiredColumn] = Convert.DBNull;
            }

            public bool AutomaticallyApplied
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCouponsFilter.AutomaticallyAppliedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AutomaticallyApplied' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.AutomaticallyAppliedColumn] = value; }
            }

            public bool IsAutomaticallyAppliedNull()
            {
                return IsNull(tableCouponsFilter.AutomaticallyAppliedColumn);
            }

            public void SetAutomaticallyAppliedNull()
            {
                this[tableCouponsFilter.AutomaticallyAppliedColumn] = Convert.DBNull;
            }

            public string SearchDate
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsFilter.SearchDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SearchDate' in table 'CouponsFilter' is DBNull.", e);
                    }
                }
                set { this[tableCouponsFilter.SearchDateColumn] = value; }
            }

            public bool IsSearchDateNull()
            {
                return IsNull(tableCouponsFilter.SearchDateColumn);
            }

            public void SetSearchDateNull()
            {
                this[tableCouponsFilter.SearchDateColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "CouponsResult" table: one coupon found by the manager's search, as its grid shows it.</summary>
        [Serializable]
        public partial class CouponsResultDataTable : TypedTableBase<CouponsResultRow>
        {
            private DataColumn columnID;
            private DataColumn columnSKU;
            private DataColumn columnName;
            private DataColumn columnCouponType;
            private DataColumn columncoup_DiscountMethodID;
            private DataColumn columnDiscountMethod;
            private DataColumn columnDiscountValue;
            private DataColumn columnDiscountValue2;
            private DataColumn columnIsActive;
            private DataColumn columnPrinting;
            private DataColumn columnCreatedDate;
            private DataColumn columnCreatedBy;
            private DataColumn columnValidFrom;
            private DataColumn columnValidTo;
            private DataColumn columnLimitTypeID;
            private DataColumn columnLimitType;
            private DataColumn columnLimitValue;

            public CouponsResultDataTable()
            {
                TableName = "CouponsResult";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CouponsResultDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn SKUColumn
            {
                get { return columnSKU; }
            }

            public DataColumn NameColumn
            {
                get { return columnName; }
            }

            public DataColumn CouponTypeColumn
            {
                get { return columnCouponType; }
            }

            public DataColumn coup_DiscountMethodIDColumn
            {
                get { return columncoup_DiscountMethodID; }
            }

            public DataColumn DiscountMethodColumn
            {
                get { return columnDiscountMethod; }
            }

            public DataColumn DiscountValueColumn
            {
                get { return columnDiscountValue; }
            }

            public DataColumn DiscountValue2Column
            {
                get { return columnDiscountValue2; }
            }

            public DataColumn IsActiveColumn
            {
                get { return columnIsActive; }
            }

            public DataColumn PrintingColumn
            {
                get { return columnPrinting; }
            }

            public DataColumn CreatedDateColumn
            {
                get { return columnCreatedDate; }
            }

            public DataColumn CreatedByColumn
            {
                get { return columnCreatedBy; }
            }

            public DataColumn ValidFromColumn
            {
                get { return columnValidFrom; }
            }

            public DataColumn ValidToColumn
            {
                get { return columnValidTo; }
            }

            public DataColumn LimitTypeIDColumn
            {
                get { return columnLimitTypeID; }
            }

            public DataColumn LimitTypeColumn
            {
                get { return columnLimitType; }
            }

            public DataColumn LimitValueColumn
            {
                get { return columnLimitValue; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CouponsResultRow this[int index]
            {
                get { return (CouponsResultRow)Rows[index]; }
            }

            public CouponsResultRow NewCouponsResultRow()
            {
                return (CouponsResultRow)NewRow();
            }

            public void AddCouponsResultRow(CouponsResultRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                CouponsResultDataTable clone = (CouponsResultDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CouponsResultDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnSKU = Columns["SKU"];
                columnName = Columns["Name"];
                columnCouponType = Columns["CouponType"];
                columncoup_DiscountMethodID = Columns["coup_DiscountMethodID"];
                columnDiscountMethod = Columns["DiscountMethod"];
                columnDiscountValue = Columns["DiscountValue"];
                columnDiscountValue2 = Columns["DiscountValue2"];
                columnIsActive = Columns["IsActive"];
                columnPrinting = Columns["Printing"];
                columnCreatedDate = Columns["CreatedDate"];
                columnCreatedBy = Columns["CreatedBy"];
                columnValidFrom = Columns["ValidFrom"];
                columnValidTo = Columns["ValidTo"];
                columnLimitTypeID = Columns["LimitTypeID"];
                columnLimitType = Columns["LimitType"];
                columnLimitValue = Columns["LimitValue"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnSKU = new DataColumn("SKU", typeof(string), null, MappingType.Element);
                Columns.Add(columnSKU);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnCouponType = new DataColumn("CouponType", typeof(string), null, MappingType.Element);
                Columns.Add(columnCouponType);
                columncoup_DiscountMethodID = new DataColumn("coup_DiscountMethodID", typeof(int), null, MappingType.Element);
                Columns.Add(columncoup_DiscountMethodID);
                columnDiscountMethod = new DataColumn("DiscountMethod", typeof(string), null, MappingType.Element);
                Columns.Add(columnDiscountMethod);
                columnDiscountValue = new DataColumn("DiscountValue", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnDiscountValue);
                columnDiscountValue2 = new DataColumn("DiscountValue2", typeof(string), null, MappingType.Element);
                Columns.Add(columnDiscountValue2);
                columnIsActive = new DataColumn("IsActive", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsActive);
                columnPrinting = new DataColumn("Printing", typeof(bool), null, MappingType.Element);
                Columns.Add(columnPrinting);
                columnCreatedDate = new DataColumn("CreatedDate", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedDate);
                columnCreatedBy = new DataColumn("CreatedBy", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedBy);
                columnValidFrom = new DataColumn("ValidFrom", typeof(string), null, MappingType.Element);
                Columns.Add(columnValidFrom);
                columnValidTo = new DataColumn("ValidTo", typeof(string), null, MappingType.Element);
                Columns.Add(columnValidTo);
                columnLimitTypeID = new DataColumn("LimitTypeID", typeof(int), null, MappingType.Element);
                Columns.Add(columnLimitTypeID);
                columnLimitType = new DataColumn("LimitType", typeof(string), null, MappingType.Element);
                Columns.Add(columnLimitType);
                columnLimitValue = new DataColumn("LimitValue", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnLimitValue);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CouponsResultRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CouponsResultRow);
            }
        }

        /// <summary>A row of the "CouponsResult" table.</summary>
        public partial class CouponsResultRow : DataRow
        {
            private readonly CouponsResultDataTable tableCouponsResult;

            internal CouponsResultRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCouponsResult = (CouponsResultDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCouponsResult.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableCouponsResult.IDColumn);
            }

            public void SetIDNull()
            {
                this[tableCouponsResult.IDColumn] = Convert.DBNull;
            }

            public string SKU
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsResult.SKUColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SKU' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.SKUColumn] = value; }
            }

            public bool IsSKUNull()
            {
                return IsNull(tableCouponsResult.SKUColumn);
            }

            public void SetSKUNull()
            {
                this[tableCouponsResult.SKUColumn] = Convert.DBNull;
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsResult.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.NameColumn] = value; }
            }

            public bool IsNameNull()
            {
                return IsNull(tableCouponsResult.NameColumn);
            }

            public void SetNameNull()
            {
                this[tableCouponsResult.NameColumn] = Convert.DBNull;
            }

            public string CouponType
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsResult.CouponTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CouponType' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.CouponTypeColumn] = value; }
            }

            public bool IsCouponTypeNull()
            {
                return IsNull(tableCouponsResult.CouponTypeColumn);
            }

            public void SetCouponTypeNull()
            {
                this[tableCouponsResult.CouponTypeColumn] = Convert.DBNull;
            }

            public int coup_DiscountMethodID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCouponsResult.coup_DiscountMethodIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'coup_DiscountMethodID' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.coup_DiscountMethodIDColumn] = value; }
            }

            public bool Iscoup_DiscountMethodIDNull()
            {
                return IsNull(tableCouponsResult.coup_DiscountMethodIDColumn);
            }

            public void Setcoup_DiscountMethodIDNull()
            {
                this[tableCouponsResult.coup_DiscountMethodIDColumn] = Convert.DBNull;
            }

            public string DiscountMethod
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsResult.DiscountMethodColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DiscountMethod' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.DiscountMethodColumn] = value; }
            }

            public bool IsDiscountMethodNull()
            {
                return IsNull(tableCouponsResult.DiscountMethodColumn);
            }

            public void SetDiscountMethodNull()
            {
                this[tableCouponsResult.DiscountMethodColumn] = Convert.DBNull;
            }

            public decimal DiscountValue
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCouponsResult.DiscountValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DiscountValue' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.DiscountValueColumn] = value; }
            }

            public bool IsDiscountValueNull()
            {
                return IsNull(tableCouponsResult.DiscountValueColumn);
            }

            public void SetDiscountValueNull()
            {
                this[tableCouponsResult.DiscountValueColumn] = Convert.DBNull;
            }

            public string DiscountValue2
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsResult.DiscountValue2Column];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DiscountValue2' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.DiscountValue2Column] = value; }
            }

            public bool IsDiscountValue2Null()
            {
                return IsNull(tableCouponsResult.DiscountValue2Column);
            }

            public void SetDiscountValue2Null()
            {
                this[tableCouponsResult.DiscountValue2Column] = Convert.DBNull;
            }

            public bool IsActive
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCouponsResult.IsActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsActive' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.IsActiveColumn] = value; }
            }

            public bool IsIsActiveNull()
            {
                return IsNull(tableCouponsResult.IsActiveColumn);
            }

            public void SetIsActiveNull()
            {
                this[tableCouponsResult.IsActiveColumn] = Convert.DBNull;
            }

            public bool Printing
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCouponsResult.PrintingColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Printing' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.PrintingColumn] = value; }
            }

            public bool IsPrintingNull()
            {
                return IsNull(tableCouponsResult.PrintingColumn);
            }

            public void SetPrintingNull()
            {
                this[tableCouponsResult.PrintingColumn] = Convert.DBNull;
            }

            public string CreatedDate
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsResult.CreatedDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedDate' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.CreatedDateColumn] = value; }
            }

            public bool IsCreatedDateNull()
            {
                return IsNull(tableCouponsResult.CreatedDateColumn);
            }

            public void SetCreatedDateNull()
            {
                this[tableCouponsResult.CreatedDateColumn] = Convert.DBNull;
            }

            public string CreatedBy
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsResult.CreatedByColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedBy' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.CreatedByColumn] = value; }
            }

            public bool IsCreatedByNull()
            {
                return IsNull(tableCouponsResult.CreatedByColumn);
            }

            public void SetCreatedByNull()
            {
                this[tableCouponsResult.CreatedByColumn] = Convert.DBNull;
            }

            public string ValidFrom
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsResult.ValidFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ValidFrom' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.ValidFromColumn] = value; }
            }

            public bool IsValidFromNull()
            {
                return IsNull(tableCouponsResult.ValidFromColumn);
            }

            public void SetValidFromNull()
            {
                this[tableCouponsResult.ValidFromColumn] = Convert.DBNull;
            }

            public string ValidTo
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsResult.ValidToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ValidTo' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.ValidToColumn] = value; }
            }

            public bool IsValidToNull()
            {
                return IsNull(tableCouponsResult.ValidToColumn);
            }

            public void SetValidToNull()
            {
                this[tableCouponsResult.ValidToColumn] = Convert.DBNull;
            }

            public int LimitTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCouponsResult.LimitTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LimitTypeID' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.LimitTypeIDColumn] = value; }
            }

            public bool IsLimitTypeIDNull()
            {
                return IsNull(tableCouponsResult.LimitTypeIDColumn);
            }

            public void SetLimitTypeIDNull()
            {
                this[tableCouponsResult.LimitTypeIDColumn] = Convert.DBNull;
            }

            public string LimitType
            {
                get
                {
                    try
                    {
                        return (string)this[tableCouponsResult.LimitTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LimitType' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.LimitTypeColumn] = value; }
            }

            public bool IsLimitTypeNull()
            {
                return IsNull(tableCouponsResult.LimitTypeColumn);
            }

            public void SetLimitTypeNull()
            {
                this[tableCouponsResult.LimitTypeColumn] = Convert.DBNull;
            }

            public decimal LimitValue
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCouponsResult.LimitValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LimitValue' in table 'CouponsResult' is DBNull.", e);
                    }
                }
                set { this[tableCouponsResult.LimitValueColumn] = value; }
            }

            public bool IsLimitValueNull()
            {
                return IsNull(tableCouponsResult.LimitValueColumn);
            }

            public void SetLimitValueNull()
            {
                this[tableCouponsResult.LimitValueColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "Competitors" table: a competitor whose prices price-match coupons are checked against (ICompetitorService).</summary>
        [Serializable]
        public partial class CompetitorsDataTable : TypedTableBase<CompetitorsRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnCreatedTS;
            private DataColumn columnCreatedUser;
            private DataColumn columnModifiedTS;
            private DataColumn columnModifiedUser;

            public CompetitorsDataTable()
            {
                TableName = "Competitors";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CompetitorsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn NameColumn
            {
                get { return columnName; }
            }

            public DataColumn CreatedTSColumn
            {
                get { return columnCreatedTS; }
            }

            public DataColumn CreatedUserColumn
            {
                get { return columnCreatedUser; }
            }

            public DataColumn ModifiedTSColumn
            {
                get { return columnModifiedTS; }
            }

            public DataColumn ModifiedUserColumn
            {
                get { return columnModifiedUser; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CompetitorsRow this[int index]
            {
                get { return (CompetitorsRow)Rows[index]; }
            }

            public CompetitorsRow NewCompetitorsRow()
            {
                return (CompetitorsRow)NewRow();
            }

            public void AddCompetitorsRow(CompetitorsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                CompetitorsDataTable clone = (CompetitorsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CompetitorsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnCreatedTS = Columns["CreatedTS"];
                columnCreatedUser = Columns["CreatedUser"];
                columnModifiedTS = Columns["ModifiedTS"];
                columnModifiedUser = Columns["ModifiedUser"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnCreatedTS = new DataColumn("CreatedTS", typeof(DateTime), null, MappingType.Element);
                Columns.Add(columnCreatedTS);
                columnCreatedUser = new DataColumn("CreatedUser", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedUser);
                columnModifiedTS = new DataColumn("ModifiedTS", typeof(DateTime), null, MappingType.Element);
                Columns.Add(columnModifiedTS);
                columnModifiedUser = new DataColumn("ModifiedUser", typeof(string), null, MappingType.Element);
                Columns.Add(columnModifiedUser);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CompetitorsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CompetitorsRow);
            }
        }

        /// <summary>A row of the "Competitors" table.</summary>
        public partial class CompetitorsRow : DataRow
        {
            private readonly CompetitorsDataTable tableCompetitors;

            internal CompetitorsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCompetitors = (CompetitorsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCompetitors.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Competitors' is DBNull.", e);
                    }
                }
                set { this[tableCompetitors.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableCompetitors.IDColumn);
            }

            public void SetIDNull()
            {
                this[tableCompetitors.IDColumn] = Convert.DBNull;
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableCompetitors.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'Competitors' is DBNull.", e);
                    }
                }
                set { this[tableCompetitors.NameColumn] = value; }
            }

            public bool IsNameNull()
            {
                return IsNull(tableCompetitors.NameColumn);
            }

            public void SetNameNull()
            {
                this[tableCompetitors.NameColumn] = Convert.DBNull;
            }

            public DateTime CreatedTS
            {
                get
                {
                    try
                    {
                        return (DateTime)this[tableCompetitors.CreatedTSColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedTS' in table 'Competitors' is DBNull.", e);
                    }
                }
                set { this[tableCompetitors.CreatedTSColumn] = value; }
            }

            public bool IsCreatedTSNull()
            {
                return IsNull(tableCompetitors.CreatedTSColumn);
            }

            public void SetCreatedTSNull()
            {
                this[tableCompetitors.CreatedTSColumn] = Convert.DBNull;
            }

            public string CreatedUser
            {
                get
                {
                    try
                    {
                        return (string)this[tableCompetitors.CreatedUserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedUser' in table 'Competitors' is DBNull.", e);
                    }
                }
                set { this[tableCompetitors.CreatedUserColumn] = value; }
            }

            public bool IsCreatedUserNull()
            {
                return IsNull(tableCompetitors.CreatedUserColumn);
            }

            public void SetCreatedUserNull()
            {
                this[tableCompetitors.CreatedUserColumn] = Convert.DBNull;
            }

            public DateTime ModifiedTS
            {
                get
                {
                    try
                    {
                        return (DateTime)this[tableCompetitors.ModifiedTSColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ModifiedTS' in table 'Competitors' is DBNull.", e);
                    }
                }
                set { this[tableCompetitors.ModifiedTSColumn] = value; }
            }

            public bool IsModifiedTSNull()
            {
                return IsNull(tableCompetitors.ModifiedTSColumn);
            }

            public void SetModifiedTSNull()
            {
                this[tableCompetitors.ModifiedTSColumn] = Convert.DBNull;
            }

            public string ModifiedUser
            {
                get
                {
                    try
                    {
                        return (string)this[tableCompetitors.ModifiedUserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ModifiedUser' in table 'Competitors' is DBNull.", e);
                    }
                }
                set { this[tableCompetitors.ModifiedUserColumn] = value; }
            }

            public bool IsModifiedUserNull()
            {
                return IsNull(tableCompetitors.ModifiedUserColumn);
            }

            public void SetModifiedUserNull()
            {
                this[tableCompetitors.ModifiedUserColumn] = Convert.DBNull;
            }
        }
    }
}
