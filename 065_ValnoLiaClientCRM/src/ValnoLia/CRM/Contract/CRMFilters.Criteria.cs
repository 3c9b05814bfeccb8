using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.CRM.Contract
{
    /// <summary>
    /// The criteria tables of a filter: the lists the CRM service sends to choose from (a row is
    /// chosen when its Selected column is true), the values the user typed (cities, zips), and
    /// FilterSaveSlip, which carries them back to the service when the filter is saved; and
    /// JobLogs, the log lines of the campaign jobs.
    /// </summary>
    public partial class CRMFilters
    {
        private FilterSaveSlipDataTable tableFilterSaveSlip;
        private FilterLocationsDataTable tableFilterLocations;
        private FilterStatesDataTable tableFilterStates;
        private FilterCitiesDataTable tableFilterCities;
        private FilterZipsDataTable tableFilterZips;
        private FilterReferralsDataTable tableFilterReferrals;
        private FilterEthnicityDataTable tableFilterEthnicity;
        private FilterCarriersDataTable tableFilterCarriers;
        private FilterCarrierPlansDataTable tableFilterCarrierPlans;
        private FilterCarriersProspectsDataTable tableFilterCarriersProspects;
        private FilterPlanOptionsDataTable tableFilterPlanOptions;
        private FilterPlanCharacteristicsDataTable tableFilterPlanCharacteristics;
        private FilterContractTypesDataTable tableFilterContractTypes;
        private FilterContractTermsDataTable tableFilterContractTerms;
        private FilterProductFeatureCategoriesDataTable tableFilterProductFeatureCategories;
        private FilterProductFeaturesDataTable tableFilterProductFeatures;
        private FilterMobilePhonesDataTable tableFilterMobilePhones;
        private FilterSalesPeopleDataTable tableFilterSalesPeople;
        private FilterSalesPeopleActivationsDataTable tableFilterSalesPeopleActivations;
        private JobLogsDataTable tableJobLogs;

        public FilterSaveSlipDataTable FilterSaveSlip
        {
            get { return tableFilterSaveSlip; }
        }

        public FilterLocationsDataTable FilterLocations
        {
            get { return tableFilterLocations; }
        }

        public FilterStatesDataTable FilterStates
        {
            get { return tableFilterStates; }
        }

        public FilterCitiesDataTable FilterCities
        {
            get { return tableFilterCities; }
        }

        public FilterZipsDataTable FilterZips
        {
            get { return tableFilterZips; }
        }

        public FilterReferralsDataTable FilterReferrals
        {
            get { return tableFilterReferrals; }
        }

        public FilterEthnicityDataTable FilterEthnicity
        {
            get { return tableFilterEthnicity; }
        }

        public FilterCarriersDataTable FilterCarriers
        {
            get { return tableFilterCarriers; }
        }

        public FilterCarrierPlansDataTable FilterCarrierPlans
        {
            get { return tableFilterCarrierPlans; }
        }

        public FilterCarriersProspectsDataTable FilterCarriersProspects
        {
            get { return tableFilterCarriersProspects; }
        }

        public FilterPlanOptionsDataTable FilterPlanOptions
        {
            get { return tableFilterPlanOptions; }
        }

        public FilterPlanCharacteristicsDataTable FilterPlanCharacteristics
        {
            get { return tableFilterPlanCharacteristics; }
        }

        public FilterContractTypesDataTable FilterContractTypes
        {
            get { return tableFilterContractTypes; }
        }

        public FilterContractTermsDataTable FilterContractTerms
        {
            get { return tableFilterContractTerms; }
        }

        public FilterProductFeatureCategoriesDataTable FilterProductFeatureCategories
        {
            get { return tableFilterProductFeatureCategories; }
        }

        public FilterProductFeaturesDataTable FilterProductFeatures
        {
            get { return tableFilterProductFeatures; }
        }

        public FilterMobilePhonesDataTable FilterMobilePhones
        {
            get { return tableFilterMobilePhones; }
        }

        public FilterSalesPeopleDataTable FilterSalesPeople
        {
            get { return tableFilterSalesPeople; }
        }

        public FilterSalesPeopleActivationsDataTable FilterSalesPeopleActivations
        {
            get { return tableFilterSalesPeopleActivations; }
        }

        public JobLogsDataTable JobLogs
        {
            get { return tableJobLogs; }
        }

        /// <summary>Creates the criteria tables and their relations; called by InitClass.</summary>
        private void InitFilterTables()
        {
            tableFilterSaveSlip = new FilterSaveSlipDataTable();
            Tables.Add(tableFilterSaveSlip);
            tableFilterLocations = new FilterLocationsDataTable();
            Tables.Add(tableFilterLocations);
            tableFilterStates = new FilterStatesDataTable();
            Tables.Add(tableFilterStates);
            tableFilterCities = new FilterCitiesDataTable();
            Tables.Add(tableFilterCities);
            tableFilterZips = new FilterZipsDataTable();
            Tables.Add(tableFilterZips);
            tableFilterReferrals = new FilterReferralsDataTable();
            Tables.Add(tableFilterReferrals);
            tableFilterEthnicity = new FilterEthnicityDataTable();
            Tables.Add(tableFilterEthnicity);
            tableFilterCarriers = new FilterCarriersDataTable();
            Tables.Add(tableFilterCarriers);
            tableFilterCarrierPlans = new FilterCarrierPlansDataTable();
            Tables.Add(tableFilterCarrierPlans);
            tableFilterCarriersProspects = new FilterCarriersProspectsDataTable();
            Tables.Add(tableFilterCarriersProspects);
            tableFilterPlanOptions = new FilterPlanOptionsDataTable();
            Tables.Add(tableFilterPlanOptions);
            tableFilterPlanCharacteristics = new FilterPlanCharacteristicsDataTable();
            Tables.Add(tableFilterPlanCharacteristics);
            tableFilterContractTypes = new FilterContractTypesDataTable();
            Tables.Add(tableFilterContractTypes);
            tableFilterContractTerms = new FilterContractTermsDataTable();
            Tables.Add(tableFilterContractTerms);
            tableFilterProductFeatureCategories = new FilterProductFeatureCategoriesDataTable();
            Tables.Add(tableFilterProductFeatureCategories);
            tableFilterProductFeatures = new FilterProductFeaturesDataTable();
            Tables.Add(tableFilterProductFeatures);
            tableFilterMobilePhones = new FilterMobilePhonesDataTable();
            Tables.Add(tableFilterMobilePhones);
            tableFilterSalesPeople = new FilterSalesPeopleDataTable();
            Tables.Add(tableFilterSalesPeople);
            tableFilterSalesPeopleActivations = new FilterSalesPeopleActivationsDataTable();
            Tables.Add(tableFilterSalesPeopleActivations);
            tableJobLogs = new JobLogsDataTable();
            Tables.Add(tableJobLogs);
            Relations.Add(new DataRelation("Jobs_JobLogs", tableJobs.IDColumn, tableJobLogs.JobIDColumn, false));
            Relations.Add(new DataRelation("Carriers_CarrierPlans", tableFilterCarriers.IDColumn, tableFilterCarrierPlans.CarrierIDColumn, false));
            Relations.Add(new DataRelation("Locations_SalesPeople", tableFilterLocations.IDColumn, tableFilterSalesPeople.LocationIDColumn, false));
            Relations.Add(new DataRelation("Locations_SalesPeopleActivations", tableFilterLocations.IDColumn, tableFilterSalesPeopleActivations.LocationIDColumn, false));
        }

        /// <summary>Refreshes the table fields from Tables; called by InitVars.</summary>
        private void InitFilterVars()
        {
            tableFilterSaveSlip = (FilterSaveSlipDataTable)Tables["FilterSaveSlip"];
            if (tableFilterSaveSlip != null)
            {
                tableFilterSaveSlip.InitVars();
            }
            tableFilterLocations = (FilterLocationsDataTable)Tables["FilterLocations"];
            if (tableFilterLocations != null)
            {
                tableFilterLocations.InitVars();
            }
            tableFilterStates = (FilterStatesDataTable)Tables["FilterStates"];
            if (tableFilterStates != null)
            {
                tableFilterStates.InitVars();
            }
            tableFilterCities = (FilterCitiesDataTable)Tables["FilterCities"];
            if (tableFilterCities != null)
            {
                tableFilterCities.InitVars();
            }
            tableFilterZips = (FilterZipsDataTable)Tables["FilterZips"];
            if (tableFilterZips != null)
            {
                tableFilterZips.InitVars();
            }
            tableFilterReferrals = (FilterReferralsDataTable)Tables["FilterReferrals"];
            if (tableFilterReferrals != null)
            {
                tableFilterReferrals.InitVars();
            }
            tableFilterEthnicity = (FilterEthnicityDataTable)Tables["FilterEthnicity"];
            if (tableFilterEthnicity != null)
            {
                tableFilterEthnicity.InitVars();
            }
            tableFilterCarriers = (FilterCarriersDataTable)Tables["FilterCarriers"];
            if (tableFilterCarriers != null)
            {
                tableFilterCarriers.InitVars();
            }
            tableFilterCarrierPlans = (FilterCarrierPlansDataTable)Tables["FilterCarrierPlans"];
            if (tableFilterCarrierPlans != null)
            {
                tableFilterCarrierPlans.InitVars();
            }
            tableFilterCarriersProspects = (FilterCarriersProspectsDataTable)Tables["FilterCarriersProspects"];
            if (tableFilterCarriersProspects != null)
            {
                tableFilterCarriersProspects.InitVars();
            }
            tableFilterPlanOptions = (FilterPlanOptionsDataTable)Tables["FilterPlanOptions"];
            if (tableFilterPlanOptions != null)
            {
                tableFilterPlanOptions.InitVars();
            }
            tableFilterPlanCharacteristics = (FilterPlanCharacteristicsDataTable)Tables["FilterPlanCharacteristics"];
            if (tableFilterPlanCharacteristics != null)
            {
                tableFilterPlanCharacteristics.InitVars();
            }
            tableFilterContractTypes = (FilterContractTypesDataTable)Tables["FilterContractTypes"];
            if (tableFilterContractTypes != null)
            {
                tableFilterContractTypes.InitVars();
            }
            tableFilterContractTerms = (FilterContractTermsDataTable)Tables["FilterContractTerms"];
            if (tableFilterContractTerms != null)
            {
                tableFilterContractTerms.InitVars();
            }
            tableFilterProductFeatureCategories = (FilterProductFeatureCategoriesDataTable)Tables["FilterProductFeatureCategories"];
            if (tableFilterProductFeatureCategories != null)
            {
                tableFilterProductFeatureCategories.InitVars();
            }
            tableFilterProductFeatures = (FilterProductFeaturesDataTable)Tables["FilterProductFeatures"];
            if (tableFilterProductFeatures != null)
            {
                tableFilterProductFeatures.InitVars();
            }
            tableFilterMobilePhones = (FilterMobilePhonesDataTable)Tables["FilterMobilePhones"];
            if (tableFilterMobilePhones != null)
            {
                tableFilterMobilePhones.InitVars();
            }
            tableFilterSalesPeople = (FilterSalesPeopleDataTable)Tables["FilterSalesPeople"];
            if (tableFilterSalesPeople != null)
            {
                tableFilterSalesPeople.InitVars();
            }
            tableFilterSalesPeopleActivations = (FilterSalesPeopleActivationsDataTable)Tables["FilterSalesPeopleActivations"];
            if (tableFilterSalesPeopleActivations != null)
            {
                tableFilterSalesPeopleActivations.InitVars();
            }
            tableJobLogs = (JobLogsDataTable)Tables["JobLogs"];
            if (tableJobLogs != null)
            {
                tableJobLogs.InitVars();
            }
        }

        /// <summary>The "FilterSaveSlip" table: the criteria of a filter being saved, one '|'-ended list per criterion.</summary>
        [Serializable]
        public partial class FilterSaveSlipDataTable : TypedTableBase<FilterSaveSlipRow>
        {
            private DataColumn columnFilter;
            private DataColumn columnCarriers;
            private DataColumn columnCities;
            private DataColumn columnContractTerms;
            private DataColumn columnContractTypes;
            private DataColumn columnEthnicity;
            private DataColumn columnLocations;
            private DataColumn columnPlanCharacteristics;
            private DataColumn columnPlanOptions;
            private DataColumn columnPlans;
            private DataColumn columnProductFeatures;
            private DataColumn columnReferals;
            private DataColumn columnSalesPeople;
            private DataColumn columnSalesPeopleActivations;
            private DataColumn columnStates;
            private DataColumn columnZips;
            private DataColumn columnMobilePhones;

            public FilterSaveSlipDataTable()
            {
                TableName = "FilterSaveSlip";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterSaveSlipDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn FilterColumn
            {
                get { return columnFilter; }
            }

            public DataColumn CarriersColumn
            {
                get { return columnCarriers; }
            }

            public DataColumn CitiesColumn
            {
                get { return columnCities; }
            }

            public DataColumn ContractTermsColumn
            {
                get { return columnContractTerms; }
            }

            public DataColumn ContractTypesColumn
            {
                get { return columnContractTypes; }
            }

            public DataColumn EthnicityColumn
            {
                get { return columnEthnicity; }
            }

            public DataColumn LocationsColumn
            {
                get { return columnLocations; }
            }

            public DataColumn PlanCharacteristicsColumn
            {
                get { return columnPlanCharacteristics; }
            }

            public DataColumn PlanOptionsColumn
            {
                get { return columnPlanOptions; }
            }

            public DataColumn PlansColumn
            {
                get { return columnPlans; }
            }

            public DataColumn ProductFeaturesColumn
            {
                get { return columnProductFeatures; }
            }

            public DataColumn ReferalsColumn
            {
                get { return columnReferals; }
            }

            public DataColumn SalesPeopleColumn
            {
                get { return columnSalesPeople; }
            }

            public DataColumn SalesPeopleActivationsColumn
            {
                get { return columnSalesPeopleActivations; }
            }

            public DataColumn StatesColumn
            {
                get { return columnStates; }
            }

            public DataColumn ZipsColumn
            {
                get { return columnZips; }
            }

            public DataColumn MobilePhonesColumn
            {
                get { return columnMobilePhones; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterSaveSlipRow this[int index]
            {
                get { return (FilterSaveSlipRow)Rows[index]; }
            }

            public FilterSaveSlipRow NewFilterSaveSlipRow()
            {
                return (FilterSaveSlipRow)NewRow();
            }

            public void AddFilterSaveSlipRow(FilterSaveSlipRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterSaveSlipDataTable clone = (FilterSaveSlipDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterSaveSlipDataTable();
            }

            internal void InitVars()
            {
                columnFilter = Columns["Filter"];
                columnCarriers = Columns["Carriers"];
                columnCities = Columns["Cities"];
                columnContractTerms = Columns["ContractTerms"];
                columnContractTypes = Columns["ContractTypes"];
                columnEthnicity = Columns["Ethnicity"];
                columnLocations = Columns["Locations"];
                columnPlanCharacteristics = Columns["PlanCharacteristics"];
                columnPlanOptions = Columns["PlanOptions"];
                columnPlans = Columns["Plans"];
                columnProductFeatures = Columns["ProductFeatures"];
                columnReferals = Columns["Referals"];
                columnSalesPeople = Columns["SalesPeople"];
                columnSalesPeopleActivations = Columns["SalesPeopleActivations"];
                columnStates = Columns["States"];
                columnZips = Columns["Zips"];
                columnMobilePhones = Columns["MobilePhones"];
            }

            private void InitClass()
            {
                columnFilter = new DataColumn("Filter", typeof(string), null, MappingType.Element);
                Columns.Add(columnFilter);
                columnCarriers = new DataColumn("Carriers", typeof(string), null, MappingType.Element);
                Columns.Add(columnCarriers);
                columnCities = new DataColumn("Cities", typeof(string), null, MappingType.Element);
                Columns.Add(columnCities);
                columnContractTerms = new DataColumn("ContractTerms", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractTerms);
                columnContractTypes = new DataColumn("ContractTypes", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractTypes);
                columnEthnicity = new DataColumn("Ethnicity", typeof(string), null, MappingType.Element);
                Columns.Add(columnEthnicity);
                columnLocations = new DataColumn("Locations", typeof(string), null, MappingType.Element);
                Columns.Add(columnLocations);
                columnPlanCharacteristics = new DataColumn("PlanCharacteristics", typeof(string), null, MappingType.Element);
                Columns.Add(columnPlanCharacteristics);
                columnPlanOptions = new DataColumn("PlanOptions", typeof(string), null, MappingType.Element);
                Columns.Add(columnPlanOptions);
                columnPlans = new DataColumn("Plans", typeof(string), null, MappingType.Element);
                Columns.Add(columnPlans);
                columnProductFeatures = new DataColumn("ProductFeatures", typeof(string), null, MappingType.Element);
                Columns.Add(columnProductFeatures);
                columnReferals = new DataColumn("Referals", typeof(string), null, MappingType.Element);
                Columns.Add(columnReferals);
                columnSalesPeople = new DataColumn("SalesPeople", typeof(string), null, MappingType.Element);
                Columns.Add(columnSalesPeople);
                columnSalesPeopleActivations = new DataColumn("SalesPeopleActivations", typeof(string), null, MappingType.Element);
                Columns.Add(columnSalesPeopleActivations);
                columnStates = new DataColumn("States", typeof(string), null, MappingType.Element);
                Columns.Add(columnStates);
                columnZips = new DataColumn("Zips", typeof(string), null, MappingType.Element);
                Columns.Add(columnZips);
                columnMobilePhones = new DataColumn("MobilePhones", typeof(string), null, MappingType.Element);
                Columns.Add(columnMobilePhones);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterSaveSlipRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterSaveSlipRow);
            }
        }

        /// <summary>A row of the "FilterSaveSlip" table.</summary>
        public partial class FilterSaveSlipRow : DataRow
        {
            private readonly FilterSaveSlipDataTable tableFilterSaveSlip;

            internal FilterSaveSlipRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterSaveSlip = (FilterSaveSlipDataTable)Table;
            }

            public string Filter
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.FilterColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Filter' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.FilterColumn] = value; }
            }


            public string Carriers
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.CarriersColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Carriers' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.CarriersColumn] = value; }
            }


            public string Cities
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.CitiesColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Cities' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.CitiesColumn] = value; }
            }


            public string ContractTerms
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.ContractTermsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTerms' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.ContractTermsColumn] = value; }
            }


            public string ContractTypes
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.ContractTypesColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTypes' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.ContractTypesColumn] = value; }
            }


            public string Ethnicity
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.EthnicityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Ethnicity' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.EthnicityColumn] = value; }
            }


            public string Locations
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.LocationsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Locations' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.LocationsColumn] = value; }
            }


            public string PlanCharacteristics
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.PlanCharacteristicsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PlanCharacteristics' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.PlanCharacteristicsColumn] = value; }
            }


            public string PlanOptions
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.PlanOptionsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PlanOptions' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.PlanOptionsColumn] = value; }
            }


            public string Plans
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.PlansColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Plans' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.PlansColumn] = value; }
            }


            public string ProductFeatures
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.ProductFeaturesColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductFeatures' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.ProductFeaturesColumn] = value; }
            }


            public string Referals
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.ReferalsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Referals' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.ReferalsColumn] = value; }
            }


            public string SalesPeople
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.SalesPeopleColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SalesPeople' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.SalesPeopleColumn] = value; }
            }


            public string SalesPeopleActivations
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.SalesPeopleActivationsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SalesPeopleActivations' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.SalesPeopleActivationsColumn] = value; }
            }


            public string States
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.StatesColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'States' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.StatesColumn] = value; }
            }


            public string Zips
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.ZipsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Zips' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.ZipsColumn] = value; }
            }


            public string MobilePhones
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSaveSlip.MobilePhonesColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MobilePhones' in table 'FilterSaveSlip' is DBNull.", e);
                    }
                }
                set { this[tableFilterSaveSlip.MobilePhonesColumn] = value; }
            }

        }

        /// <summary>The "FilterLocations" table: the locations tree (LocationTypeID 5 continent, 1 country, 2 region, 3 area, 4 store; ParentID links a level to the one above).</summary>
        [Serializable]
        public partial class FilterLocationsDataTable : TypedTableBase<FilterLocationsRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;
            private DataColumn columnLocationTypeID;
            private DataColumn columnParentID;

            public FilterLocationsDataTable()
            {
                TableName = "FilterLocations";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterLocationsDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public DataColumn LocationTypeIDColumn
            {
                get { return columnLocationTypeID; }
            }

            public DataColumn ParentIDColumn
            {
                get { return columnParentID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterLocationsRow this[int index]
            {
                get { return (FilterLocationsRow)Rows[index]; }
            }

            public FilterLocationsRow NewFilterLocationsRow()
            {
                return (FilterLocationsRow)NewRow();
            }

            public void AddFilterLocationsRow(FilterLocationsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterLocationsDataTable clone = (FilterLocationsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterLocationsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
                columnLocationTypeID = Columns["LocationTypeID"];
                columnParentID = Columns["ParentID"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
                columnLocationTypeID = new DataColumn("LocationTypeID", typeof(int), null, MappingType.Element);
                Columns.Add(columnLocationTypeID);
                columnParentID = new DataColumn("ParentID", typeof(int), null, MappingType.Element);
                Columns.Add(columnParentID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterLocationsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterLocationsRow);
            }
        }

        /// <summary>A row of the "FilterLocations" table.</summary>
        public partial class FilterLocationsRow : DataRow
        {
            private readonly FilterLocationsDataTable tableFilterLocations;

            internal FilterLocationsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterLocations = (FilterLocationsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterLocations.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterLocations' is DBNull.", e);
                    }
                }
                set { this[tableFilterLocations.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterLocations.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterLocations' is DBNull.", e);
                    }
                }
                set { this[tableFilterLocations.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterLocations.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterLocations' is DBNull.", e);
                    }
                }
                set { this[tableFilterLocations.SelectedColumn] = value; }
            }


            public int LocationTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterLocations.LocationTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationTypeID' in table 'FilterLocations' is DBNull.", e);
                    }
                }
                set { this[tableFilterLocations.LocationTypeIDColumn] = value; }
            }


            public int ParentID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterLocations.ParentIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ParentID' in table 'FilterLocations' is DBNull.", e);
                    }
                }
                set { this[tableFilterLocations.ParentIDColumn] = value; }
            }

        }

        /// <summary>The "FilterStates" table: the states to choose from.</summary>
        [Serializable]
        public partial class FilterStatesDataTable : TypedTableBase<FilterStatesRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;

            public FilterStatesDataTable()
            {
                TableName = "FilterStates";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterStatesDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterStatesRow this[int index]
            {
                get { return (FilterStatesRow)Rows[index]; }
            }

            public FilterStatesRow NewFilterStatesRow()
            {
                return (FilterStatesRow)NewRow();
            }

            public void AddFilterStatesRow(FilterStatesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterStatesDataTable clone = (FilterStatesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterStatesDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterStatesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterStatesRow);
            }
        }

        /// <summary>A row of the "FilterStates" table.</summary>
        public partial class FilterStatesRow : DataRow
        {
            private readonly FilterStatesDataTable tableFilterStates;

            internal FilterStatesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterStates = (FilterStatesDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterStates.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterStates' is DBNull.", e);
                    }
                }
                set { this[tableFilterStates.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterStates.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterStates' is DBNull.", e);
                    }
                }
                set { this[tableFilterStates.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterStates.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterStates' is DBNull.", e);
                    }
                }
                set { this[tableFilterStates.SelectedColumn] = value; }
            }

        }

        /// <summary>The "FilterCities" table: the cities the user typed.</summary>
        [Serializable]
        public partial class FilterCitiesDataTable : TypedTableBase<FilterCitiesRow>
        {
            private DataColumn columnName;

            public FilterCitiesDataTable()
            {
                TableName = "FilterCities";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterCitiesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn NameColumn
            {
                get { return columnName; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterCitiesRow this[int index]
            {
                get { return (FilterCitiesRow)Rows[index]; }
            }

            public FilterCitiesRow NewFilterCitiesRow()
            {
                return (FilterCitiesRow)NewRow();
            }

            public void AddFilterCitiesRow(FilterCitiesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterCitiesDataTable clone = (FilterCitiesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterCitiesDataTable();
            }

            internal void InitVars()
            {
                columnName = Columns["Name"];
            }

            private void InitClass()
            {
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterCitiesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterCitiesRow);
            }
        }

        /// <summary>A row of the "FilterCities" table.</summary>
        public partial class FilterCitiesRow : DataRow
        {
            private readonly FilterCitiesDataTable tableFilterCities;

            internal FilterCitiesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterCities = (FilterCitiesDataTable)Table;
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterCities.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterCities' is DBNull.", e);
                    }
                }
                set { this[tableFilterCities.NameColumn] = value; }
            }

        }

        /// <summary>The "FilterZips" table: the zip codes the user typed.</summary>
        [Serializable]
        public partial class FilterZipsDataTable : TypedTableBase<FilterZipsRow>
        {
            private DataColumn columnName;

            public FilterZipsDataTable()
            {
                TableName = "FilterZips";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterZipsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn NameColumn
            {
                get { return columnName; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterZipsRow this[int index]
            {
                get { return (FilterZipsRow)Rows[index]; }
            }

            public FilterZipsRow NewFilterZipsRow()
            {
                return (FilterZipsRow)NewRow();
            }

            public void AddFilterZipsRow(FilterZipsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterZipsDataTable clone = (FilterZipsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterZipsDataTable();
            }

            internal void InitVars()
            {
                columnName = Columns["Name"];
            }

            private void InitClass()
            {
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterZipsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterZipsRow);
            }
        }

        /// <summary>A row of the "FilterZips" table.</summary>
        public partial class FilterZipsRow : DataRow
        {
            private readonly FilterZipsDataTable tableFilterZips;

            internal FilterZipsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterZips = (FilterZipsDataTable)Table;
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterZips.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterZips' is DBNull.", e);
                    }
                }
                set { this[tableFilterZips.NameColumn] = value; }
            }

        }

        /// <summary>The "FilterReferrals" table: the referral sources to choose from.</summary>
        [Serializable]
        public partial class FilterReferralsDataTable : TypedTableBase<FilterReferralsRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;

            public FilterReferralsDataTable()
            {
                TableName = "FilterReferrals";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterReferralsDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterReferralsRow this[int index]
            {
                get { return (FilterReferralsRow)Rows[index]; }
            }

            public FilterReferralsRow NewFilterReferralsRow()
            {
                return (FilterReferralsRow)NewRow();
            }

            public void AddFilterReferralsRow(FilterReferralsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterReferralsDataTable clone = (FilterReferralsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterReferralsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterReferralsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterReferralsRow);
            }
        }

        /// <summary>A row of the "FilterReferrals" table.</summary>
        public partial class FilterReferralsRow : DataRow
        {
            private readonly FilterReferralsDataTable tableFilterReferrals;

            internal FilterReferralsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterReferrals = (FilterReferralsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterReferrals.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterReferrals' is DBNull.", e);
                    }
                }
                set { this[tableFilterReferrals.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterReferrals.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterReferrals' is DBNull.", e);
                    }
                }
                set { this[tableFilterReferrals.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterReferrals.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterReferrals' is DBNull.", e);
                    }
                }
                set { this[tableFilterReferrals.SelectedColumn] = value; }
            }

        }

        /// <summary>The "FilterEthnicity" table: the ethnicities to choose from.</summary>
        [Serializable]
        public partial class FilterEthnicityDataTable : TypedTableBase<FilterEthnicityRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;

            public FilterEthnicityDataTable()
            {
                TableName = "FilterEthnicity";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterEthnicityDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterEthnicityRow this[int index]
            {
                get { return (FilterEthnicityRow)Rows[index]; }
            }

            public FilterEthnicityRow NewFilterEthnicityRow()
            {
                return (FilterEthnicityRow)NewRow();
            }

            public void AddFilterEthnicityRow(FilterEthnicityRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterEthnicityDataTable clone = (FilterEthnicityDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterEthnicityDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterEthnicityRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterEthnicityRow);
            }
        }

        /// <summary>A row of the "FilterEthnicity" table.</summary>
        public partial class FilterEthnicityRow : DataRow
        {
            private readonly FilterEthnicityDataTable tableFilterEthnicity;

            internal FilterEthnicityRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterEthnicity = (FilterEthnicityDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterEthnicity.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterEthnicity' is DBNull.", e);
                    }
                }
                set { this[tableFilterEthnicity.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterEthnicity.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterEthnicity' is DBNull.", e);
                    }
                }
                set { this[tableFilterEthnicity.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterEthnicity.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterEthnicity' is DBNull.", e);
                    }
                }
                set { this[tableFilterEthnicity.SelectedColumn] = value; }
            }

        }

        /// <summary>The "FilterCarriers" table: the carriers of activated customers.</summary>
        [Serializable]
        public partial class FilterCarriersDataTable : TypedTableBase<FilterCarriersRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;

            public FilterCarriersDataTable()
            {
                TableName = "FilterCarriers";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterCarriersDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterCarriersRow this[int index]
            {
                get { return (FilterCarriersRow)Rows[index]; }
            }

            public FilterCarriersRow NewFilterCarriersRow()
            {
                return (FilterCarriersRow)NewRow();
            }

            public void AddFilterCarriersRow(FilterCarriersRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterCarriersDataTable clone = (FilterCarriersDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterCarriersDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterCarriersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterCarriersRow);
            }
        }

        /// <summary>A row of the "FilterCarriers" table.</summary>
        public partial class FilterCarriersRow : DataRow
        {
            private readonly FilterCarriersDataTable tableFilterCarriers;

            internal FilterCarriersRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterCarriers = (FilterCarriersDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterCarriers.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterCarriers' is DBNull.", e);
                    }
                }
                set { this[tableFilterCarriers.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterCarriers.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterCarriers' is DBNull.", e);
                    }
                }
                set { this[tableFilterCarriers.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterCarriers.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterCarriers' is DBNull.", e);
                    }
                }
                set { this[tableFilterCarriers.SelectedColumn] = value; }
            }

        }

        /// <summary>The "FilterCarrierPlans" table: the carrier plans, each under its carrier (CarrierID).</summary>
        [Serializable]
        public partial class FilterCarrierPlansDataTable : TypedTableBase<FilterCarrierPlansRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;
            private DataColumn columnCarrierID;

            public FilterCarrierPlansDataTable()
            {
                TableName = "FilterCarrierPlans";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterCarrierPlansDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public DataColumn CarrierIDColumn
            {
                get { return columnCarrierID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterCarrierPlansRow this[int index]
            {
                get { return (FilterCarrierPlansRow)Rows[index]; }
            }

            public FilterCarrierPlansRow NewFilterCarrierPlansRow()
            {
                return (FilterCarrierPlansRow)NewRow();
            }

            public void AddFilterCarrierPlansRow(FilterCarrierPlansRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterCarrierPlansDataTable clone = (FilterCarrierPlansDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterCarrierPlansDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
                columnCarrierID = Columns["CarrierID"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
                columnCarrierID = new DataColumn("CarrierID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCarrierID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterCarrierPlansRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterCarrierPlansRow);
            }
        }

        /// <summary>A row of the "FilterCarrierPlans" table.</summary>
        public partial class FilterCarrierPlansRow : DataRow
        {
            private readonly FilterCarrierPlansDataTable tableFilterCarrierPlans;

            internal FilterCarrierPlansRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterCarrierPlans = (FilterCarrierPlansDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterCarrierPlans.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterCarrierPlans' is DBNull.", e);
                    }
                }
                set { this[tableFilterCarrierPlans.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterCarrierPlans.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterCarrierPlans' is DBNull.", e);
                    }
                }
                set { this[tableFilterCarrierPlans.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterCarrierPlans.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterCarrierPlans' is DBNull.", e);
                    }
                }
                set { this[tableFilterCarrierPlans.SelectedColumn] = value; }
            }


            public int CarrierID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterCarrierPlans.CarrierIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CarrierID' in table 'FilterCarrierPlans' is DBNull.", e);
                    }
                }
                set { this[tableFilterCarrierPlans.CarrierIDColumn] = value; }
            }

        }

        /// <summary>The "FilterCarriersProspects" table: the carriers of non-activated customers and prospects.</summary>
        [Serializable]
        public partial class FilterCarriersProspectsDataTable : TypedTableBase<FilterCarriersProspectsRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;

            public FilterCarriersProspectsDataTable()
            {
                TableName = "FilterCarriersProspects";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterCarriersProspectsDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterCarriersProspectsRow this[int index]
            {
                get { return (FilterCarriersProspectsRow)Rows[index]; }
            }

            public FilterCarriersProspectsRow NewFilterCarriersProspectsRow()
            {
                return (FilterCarriersProspectsRow)NewRow();
            }

            public void AddFilterCarriersProspectsRow(FilterCarriersProspectsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterCarriersProspectsDataTable clone = (FilterCarriersProspectsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterCarriersProspectsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterCarriersProspectsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterCarriersProspectsRow);
            }
        }

        /// <summary>A row of the "FilterCarriersProspects" table.</summary>
        public partial class FilterCarriersProspectsRow : DataRow
        {
            private readonly FilterCarriersProspectsDataTable tableFilterCarriersProspects;

            internal FilterCarriersProspectsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterCarriersProspects = (FilterCarriersProspectsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterCarriersProspects.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterCarriersProspects' is DBNull.", e);
                    }
                }
                set { this[tableFilterCarriersProspects.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterCarriersProspects.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterCarriersProspects' is DBNull.", e);
                    }
                }
                set { this[tableFilterCarriersProspects.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterCarriersProspects.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterCarriersProspects' is DBNull.", e);
                    }
                }
                set { this[tableFilterCarriersProspects.SelectedColumn] = value; }
            }

        }

        /// <summary>The "FilterPlanOptions" table: the plan options, each of one carrier.</summary>
        [Serializable]
        public partial class FilterPlanOptionsDataTable : TypedTableBase<FilterPlanOptionsRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;
            private DataColumn columnCarrierID;

            public FilterPlanOptionsDataTable()
            {
                TableName = "FilterPlanOptions";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterPlanOptionsDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public DataColumn CarrierIDColumn
            {
                get { return columnCarrierID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterPlanOptionsRow this[int index]
            {
                get { return (FilterPlanOptionsRow)Rows[index]; }
            }

            public FilterPlanOptionsRow NewFilterPlanOptionsRow()
            {
                return (FilterPlanOptionsRow)NewRow();
            }

            public void AddFilterPlanOptionsRow(FilterPlanOptionsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterPlanOptionsDataTable clone = (FilterPlanOptionsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterPlanOptionsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
                columnCarrierID = Columns["CarrierID"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
                columnCarrierID = new DataColumn("CarrierID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCarrierID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterPlanOptionsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterPlanOptionsRow);
            }
        }

        /// <summary>A row of the "FilterPlanOptions" table.</summary>
        public partial class FilterPlanOptionsRow : DataRow
        {
            private readonly FilterPlanOptionsDataTable tableFilterPlanOptions;

            internal FilterPlanOptionsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterPlanOptions = (FilterPlanOptionsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterPlanOptions.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterPlanOptions' is DBNull.", e);
                    }
                }
                set { this[tableFilterPlanOptions.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterPlanOptions.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterPlanOptions' is DBNull.", e);
                    }
                }
                set { this[tableFilterPlanOptions.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterPlanOptions.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterPlanOptions' is DBNull.", e);
                    }
                }
                set { this[tableFilterPlanOptions.SelectedColumn] = value; }
            }


            public int CarrierID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterPlanOptions.CarrierIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CarrierID' in table 'FilterPlanOptions' is DBNull.", e);
                    }
                }
                set { this[tableFilterPlanOptions.CarrierIDColumn] = value; }
            }

        }

        /// <summary>The "FilterPlanCharacteristics" table: the plan characteristics.</summary>
        [Serializable]
        public partial class FilterPlanCharacteristicsDataTable : TypedTableBase<FilterPlanCharacteristicsRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;

            public FilterPlanCharacteristicsDataTable()
            {
                TableName = "FilterPlanCharacteristics";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterPlanCharacteristicsDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterPlanCharacteristicsRow this[int index]
            {
                get { return (FilterPlanCharacteristicsRow)Rows[index]; }
            }

            public FilterPlanCharacteristicsRow NewFilterPlanCharacteristicsRow()
            {
                return (FilterPlanCharacteristicsRow)NewRow();
            }

            public void AddFilterPlanCharacteristicsRow(FilterPlanCharacteristicsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterPlanCharacteristicsDataTable clone = (FilterPlanCharacteristicsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterPlanCharacteristicsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterPlanCharacteristicsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterPlanCharacteristicsRow);
            }
        }

        /// <summary>A row of the "FilterPlanCharacteristics" table.</summary>
        public partial class FilterPlanCharacteristicsRow : DataRow
        {
            private readonly FilterPlanCharacteristicsDataTable tableFilterPlanCharacteristics;

            internal FilterPlanCharacteristicsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterPlanCharacteristics = (FilterPlanCharacteristicsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterPlanCharacteristics.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterPlanCharacteristics' is DBNull.", e);
                    }
                }
                set { this[tableFilterPlanCharacteristics.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterPlanCharacteristics.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterPlanCharacteristics' is DBNull.", e);
                    }
                }
                set { this[tableFilterPlanCharacteristics.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterPlanCharacteristics.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterPlanCharacteristics' is DBNull.", e);
                    }
                }
                set { this[tableFilterPlanCharacteristics.SelectedColumn] = value; }
            }

        }

        /// <summary>The "FilterContractTypes" table: the contract types, each of one carrier.</summary>
        [Serializable]
        public partial class FilterContractTypesDataTable : TypedTableBase<FilterContractTypesRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;
            private DataColumn columnCarrierID;

            public FilterContractTypesDataTable()
            {
                TableName = "FilterContractTypes";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterContractTypesDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public DataColumn CarrierIDColumn
            {
                get { return columnCarrierID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterContractTypesRow this[int index]
            {
                get { return (FilterContractTypesRow)Rows[index]; }
            }

            public FilterContractTypesRow NewFilterContractTypesRow()
            {
                return (FilterContractTypesRow)NewRow();
            }

            public void AddFilterContractTypesRow(FilterContractTypesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterContractTypesDataTable clone = (FilterContractTypesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterContractTypesDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
                columnCarrierID = Columns["CarrierID"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
                columnCarrierID = new DataColumn("CarrierID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCarrierID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterContractTypesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterContractTypesRow);
            }
        }

        /// <summary>A row of the "FilterContractTypes" table.</summary>
        public partial class FilterContractTypesRow : DataRow
        {
            private readonly FilterContractTypesDataTable tableFilterContractTypes;

            internal FilterContractTypesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterContractTypes = (FilterContractTypesDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterContractTypes.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterContractTypes' is DBNull.", e);
                    }
                }
                set { this[tableFilterContractTypes.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterContractTypes.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterContractTypes' is DBNull.", e);
                    }
                }
                set { this[tableFilterContractTypes.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterContractTypes.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterContractTypes' is DBNull.", e);
                    }
                }
                set { this[tableFilterContractTypes.SelectedColumn] = value; }
            }


            public int CarrierID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterContractTypes.CarrierIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CarrierID' in table 'FilterContractTypes' is DBNull.", e);
                    }
                }
                set { this[tableFilterContractTypes.CarrierIDColumn] = value; }
            }

        }

        /// <summary>The "FilterContractTerms" table: the contract terms, each of one carrier.</summary>
        [Serializable]
        public partial class FilterContractTermsDataTable : TypedTableBase<FilterContractTermsRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;
            private DataColumn columnCarrierID;

            public FilterContractTermsDataTable()
            {
                TableName = "FilterContractTerms";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterContractTermsDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public DataColumn CarrierIDColumn
            {
                get { return columnCarrierID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterContractTermsRow this[int index]
            {
                get { return (FilterContractTermsRow)Rows[index]; }
            }

            public FilterContractTermsRow NewFilterContractTermsRow()
            {
                return (FilterContractTermsRow)NewRow();
            }

            public void AddFilterContractTermsRow(FilterContractTermsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterContractTermsDataTable clone = (FilterContractTermsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterContractTermsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
                columnCarrierID = Columns["CarrierID"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
                columnCarrierID = new DataColumn("CarrierID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCarrierID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterContractTermsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterContractTermsRow);
            }
        }

        /// <summary>A row of the "FilterContractTerms" table.</summary>
        public partial class FilterContractTermsRow : DataRow
        {
            private readonly FilterContractTermsDataTable tableFilterContractTerms;

            internal FilterContractTermsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterContractTerms = (FilterContractTermsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterContractTerms.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterContractTerms' is DBNull.", e);
                    }
                }
                set { this[tableFilterContractTerms.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterContractTerms.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterContractTerms' is DBNull.", e);
                    }
                }
                set { this[tableFilterContractTerms.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterContractTerms.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterContractTerms' is DBNull.", e);
                    }
                }
                set { this[tableFilterContractTerms.SelectedColumn] = value; }
            }


            public int CarrierID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterContractTerms.CarrierIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CarrierID' in table 'FilterContractTerms' is DBNull.", e);
                    }
                }
                set { this[tableFilterContractTerms.CarrierIDColumn] = value; }
            }

        }

        /// <summary>The "FilterProductFeatureCategories" table: the categories of the product features.</summary>
        [Serializable]
        public partial class FilterProductFeatureCategoriesDataTable : TypedTableBase<FilterProductFeatureCategoriesRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;

            public FilterProductFeatureCategoriesDataTable()
            {
                TableName = "FilterProductFeatureCategories";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterProductFeatureCategoriesDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterProductFeatureCategoriesRow this[int index]
            {
                get { return (FilterProductFeatureCategoriesRow)Rows[index]; }
            }

            public FilterProductFeatureCategoriesRow NewFilterProductFeatureCategoriesRow()
            {
                return (FilterProductFeatureCategoriesRow)NewRow();
            }

            public void AddFilterProductFeatureCategoriesRow(FilterProductFeatureCategoriesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterProductFeatureCategoriesDataTable clone = (FilterProductFeatureCategoriesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterProductFeatureCategoriesDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterProductFeatureCategoriesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterProductFeatureCategoriesRow);
            }
        }

        /// <summary>A row of the "FilterProductFeatureCategories" table.</summary>
        public partial class FilterProductFeatureCategoriesRow : DataRow
        {
            private readonly FilterProductFeatureCategoriesDataTable tableFilterProductFeatureCategories;

            internal FilterProductFeatureCategoriesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterProductFeatureCategories = (FilterProductFeatureCategoriesDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterProductFeatureCategories.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterProductFeatureCategories' is DBNull.", e);
                    }
                }
                set { this[tableFilterProductFeatureCategories.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterProductFeatureCategories.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterProductFeatureCategories' is DBNull.", e);
                    }
                }
                set { this[tableFilterProductFeatureCategories.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterProductFeatureCategories.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterProductFeatureCategories' is DBNull.", e);
                    }
                }
                set { this[tableFilterProductFeatureCategories.SelectedColumn] = value; }
            }

        }

        /// <summary>The "FilterProductFeatures" table: the product features, each of one category (CategoryID).</summary>
        [Serializable]
        public partial class FilterProductFeaturesDataTable : TypedTableBase<FilterProductFeaturesRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;
            private DataColumn columnCategoryID;

            public FilterProductFeaturesDataTable()
            {
                TableName = "FilterProductFeatures";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterProductFeaturesDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public DataColumn CategoryIDColumn
            {
                get { return columnCategoryID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterProductFeaturesRow this[int index]
            {
                get { return (FilterProductFeaturesRow)Rows[index]; }
            }

            public FilterProductFeaturesRow NewFilterProductFeaturesRow()
            {
                return (FilterProductFeaturesRow)NewRow();
            }

            public void AddFilterProductFeaturesRow(FilterProductFeaturesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterProductFeaturesDataTable clone = (FilterProductFeaturesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterProductFeaturesDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
                columnCategoryID = Columns["CategoryID"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
                columnCategoryID = new DataColumn("CategoryID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCategoryID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterProductFeaturesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterProductFeaturesRow);
            }
        }

        /// <summary>A row of the "FilterProductFeatures" table.</summary>
        public partial class FilterProductFeaturesRow : DataRow
        {
            private readonly FilterProductFeaturesDataTable tableFilterProductFeatures;

            internal FilterProductFeaturesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterProductFeatures = (FilterProductFeaturesDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterProductFeatures.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterProductFeatures' is DBNull.", e);
                    }
                }
                set { this[tableFilterProductFeatures.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterProductFeatures.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterProductFeatures' is DBNull.", e);
                    }
                }
                set { this[tableFilterProductFeatures.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterProductFeatures.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterProductFeatures' is DBNull.", e);
                    }
                }
                set { this[tableFilterProductFeatures.SelectedColumn] = value; }
            }


            public int CategoryID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterProductFeatures.CategoryIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CategoryID' in table 'FilterProductFeatures' is DBNull.", e);
                    }
                }
                set { this[tableFilterProductFeatures.CategoryIDColumn] = value; }
            }

        }

        /// <summary>The "FilterMobilePhones" table: the phone models.</summary>
        [Serializable]
        public partial class FilterMobilePhonesDataTable : TypedTableBase<FilterMobilePhonesRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;

            public FilterMobilePhonesDataTable()
            {
                TableName = "FilterMobilePhones";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterMobilePhonesDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterMobilePhonesRow this[int index]
            {
                get { return (FilterMobilePhonesRow)Rows[index]; }
            }

            public FilterMobilePhonesRow NewFilterMobilePhonesRow()
            {
                return (FilterMobilePhonesRow)NewRow();
            }

            public void AddFilterMobilePhonesRow(FilterMobilePhonesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterMobilePhonesDataTable clone = (FilterMobilePhonesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterMobilePhonesDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterMobilePhonesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterMobilePhonesRow);
            }
        }

        /// <summary>A row of the "FilterMobilePhones" table.</summary>
        public partial class FilterMobilePhonesRow : DataRow
        {
            private readonly FilterMobilePhonesDataTable tableFilterMobilePhones;

            internal FilterMobilePhonesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterMobilePhones = (FilterMobilePhonesDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterMobilePhones.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterMobilePhones' is DBNull.", e);
                    }
                }
                set { this[tableFilterMobilePhones.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterMobilePhones.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterMobilePhones' is DBNull.", e);
                    }
                }
                set { this[tableFilterMobilePhones.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterMobilePhones.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterMobilePhones' is DBNull.", e);
                    }
                }
                set { this[tableFilterMobilePhones.SelectedColumn] = value; }
            }

        }

        /// <summary>The "FilterSalesPeople" table: the sales people, each at one store (LocationID).</summary>
        [Serializable]
        public partial class FilterSalesPeopleDataTable : TypedTableBase<FilterSalesPeopleRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;
            private DataColumn columnLocationID;

            public FilterSalesPeopleDataTable()
            {
                TableName = "FilterSalesPeople";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterSalesPeopleDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public DataColumn LocationIDColumn
            {
                get { return columnLocationID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterSalesPeopleRow this[int index]
            {
                get { return (FilterSalesPeopleRow)Rows[index]; }
            }

            public FilterSalesPeopleRow NewFilterSalesPeopleRow()
            {
                return (FilterSalesPeopleRow)NewRow();
            }

            public void AddFilterSalesPeopleRow(FilterSalesPeopleRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterSalesPeopleDataTable clone = (FilterSalesPeopleDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterSalesPeopleDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
                columnLocationID = Columns["LocationID"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
                columnLocationID = new DataColumn("LocationID", typeof(int), null, MappingType.Element);
                Columns.Add(columnLocationID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterSalesPeopleRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterSalesPeopleRow);
            }
        }

        /// <summary>A row of the "FilterSalesPeople" table.</summary>
        public partial class FilterSalesPeopleRow : DataRow
        {
            private readonly FilterSalesPeopleDataTable tableFilterSalesPeople;

            internal FilterSalesPeopleRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterSalesPeople = (FilterSalesPeopleDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterSalesPeople.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterSalesPeople' is DBNull.", e);
                    }
                }
                set { this[tableFilterSalesPeople.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSalesPeople.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterSalesPeople' is DBNull.", e);
                    }
                }
                set { this[tableFilterSalesPeople.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterSalesPeople.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterSalesPeople' is DBNull.", e);
                    }
                }
                set { this[tableFilterSalesPeople.SelectedColumn] = value; }
            }


            public int LocationID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterSalesPeople.LocationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationID' in table 'FilterSalesPeople' is DBNull.", e);
                    }
                }
                set { this[tableFilterSalesPeople.LocationIDColumn] = value; }
            }

        }

        /// <summary>The "FilterSalesPeopleActivations" table: the sales people who sold the activations, each at one store (LocationID).</summary>
        [Serializable]
        public partial class FilterSalesPeopleActivationsDataTable : TypedTableBase<FilterSalesPeopleActivationsRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSelected;
            private DataColumn columnLocationID;

            public FilterSalesPeopleActivationsDataTable()
            {
                TableName = "FilterSalesPeopleActivations";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FilterSalesPeopleActivationsDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SelectedColumn
            {
                get { return columnSelected; }
            }

            public DataColumn LocationIDColumn
            {
                get { return columnLocationID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FilterSalesPeopleActivationsRow this[int index]
            {
                get { return (FilterSalesPeopleActivationsRow)Rows[index]; }
            }

            public FilterSalesPeopleActivationsRow NewFilterSalesPeopleActivationsRow()
            {
                return (FilterSalesPeopleActivationsRow)NewRow();
            }

            public void AddFilterSalesPeopleActivationsRow(FilterSalesPeopleActivationsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FilterSalesPeopleActivationsDataTable clone = (FilterSalesPeopleActivationsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterSalesPeopleActivationsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSelected = Columns["Selected"];
                columnLocationID = Columns["LocationID"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSelected);
                // A row the service sends without a choice counts as not selected.
                columnSelected.DefaultValue = false;
                columnLocationID = new DataColumn("LocationID", typeof(int), null, MappingType.Element);
                Columns.Add(columnLocationID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterSalesPeopleActivationsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterSalesPeopleActivationsRow);
            }
        }

        /// <summary>A row of the "FilterSalesPeopleActivations" table.</summary>
        public partial class FilterSalesPeopleActivationsRow : DataRow
        {
            private readonly FilterSalesPeopleActivationsDataTable tableFilterSalesPeopleActivations;

            internal FilterSalesPeopleActivationsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilterSalesPeopleActivations = (FilterSalesPeopleActivationsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterSalesPeopleActivations.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'FilterSalesPeopleActivations' is DBNull.", e);
                    }
                }
                set { this[tableFilterSalesPeopleActivations.IDColumn] = value; }
            }


            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilterSalesPeopleActivations.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'FilterSalesPeopleActivations' is DBNull.", e);
                    }
                }
                set { this[tableFilterSalesPeopleActivations.NameColumn] = value; }
            }


            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilterSalesPeopleActivations.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'FilterSalesPeopleActivations' is DBNull.", e);
                    }
                }
                set { this[tableFilterSalesPeopleActivations.SelectedColumn] = value; }
            }


            public int LocationID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilterSalesPeopleActivations.LocationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationID' in table 'FilterSalesPeopleActivations' is DBNull.", e);
                    }
                }
                set { this[tableFilterSalesPeopleActivations.LocationIDColumn] = value; }
            }

        }

        /// <summary>The "JobLogs" table: the log lines of the campaign jobs, each of one job (JobID).</summary>
        [Serializable]
        public partial class JobLogsDataTable : TypedTableBase<JobLogsRow>
        {
            private DataColumn columnName;
            private DataColumn columnValue;
            private DataColumn columnJobID;

            public JobLogsDataTable()
            {
                TableName = "JobLogs";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected JobLogsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn NameColumn
            {
                get { return columnName; }
            }

            public DataColumn ValueColumn
            {
                get { return columnValue; }
            }

            public DataColumn JobIDColumn
            {
                get { return columnJobID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public JobLogsRow this[int index]
            {
                get { return (JobLogsRow)Rows[index]; }
            }

            public JobLogsRow NewJobLogsRow()
            {
                return (JobLogsRow)NewRow();
            }

            public void AddJobLogsRow(JobLogsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                JobLogsDataTable clone = (JobLogsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new JobLogsDataTable();
            }

            internal void InitVars()
            {
                columnName = Columns["Name"];
                columnValue = Columns["Value"];
                columnJobID = Columns["JobID"];
            }

            private void InitClass()
            {
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnValue = new DataColumn("Value", typeof(string), null, MappingType.Element);
                Columns.Add(columnValue);
                columnJobID = new DataColumn("JobID", typeof(int), null, MappingType.Element);
                Columns.Add(columnJobID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new JobLogsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(JobLogsRow);
            }
        }

        /// <summary>A row of the "JobLogs" table.</summary>
        public partial class JobLogsRow : DataRow
        {
            private readonly JobLogsDataTable tableJobLogs;

            internal JobLogsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableJobLogs = (JobLogsDataTable)Table;
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableJobLogs.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'JobLogs' is DBNull.", e);
                    }
                }
                set { this[tableJobLogs.NameColumn] = value; }
            }


            public string Value
            {
                get
                {
                    try
                    {
                        return (string)this[tableJobLogs.ValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Value' in table 'JobLogs' is DBNull.", e);
                    }
                }
                set { this[tableJobLogs.ValueColumn] = value; }
            }


            public int JobID
            {
                get
                {
                    try
                    {
                        return (int)this[tableJobLogs.JobIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'JobID' in table 'JobLogs' is DBNull.", e);
                    }
                }
                set { this[tableJobLogs.JobIDColumn] = value; }
            }

        }
    }
}
