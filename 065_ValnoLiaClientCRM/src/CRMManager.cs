/*
 * Wraps each CRM server call as a DataSet request. Each static method builds a request and sets
 * its DataSetName to name the operation. It sends the request through a new document facade to the
 * one CRM service key, and for reads it merges the reply into a fresh CRMFilters so callers get
 * typed tables. SaveFilter is the one method that flattens data: the filter row becomes a
 * caret-and-pipe string, each selection table becomes a list from MakeParameterString, and
 * LocationCallback restricts the locations.
 */
using System;
using System.Data;
using System.Text;
using MelreVex.Wireless.Client;
using ValnoLia.CRM.Contract;
using ValnoLia.Client.CRM;
using DocumentEnvironment = ValnoLia.Documents.Client.Common.DocumentEnvirounment;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM
{
    /// <summary>
    /// Provides all facilities to access wireless exchange server to collect CRM information through DataSet objects.
    /// </summary>
    internal class CRMManager
    {
        #region Constants

        //Service keys
        const string service_CRM = "2CC7777F-25E3-46C0-A759-5FDC5B0EC6CF";

        //Customer data limit
        public const int CustomersLimit = 500;

        #endregion

        #region Filter Items

        /// <summary>
        /// Gets the list of customer visibily lists.
        /// </summary>
        /// <returns>A dataset contains the customer lists.</returns>
        public static DataSet GetCustomerLists()
        {
            // An empty DataSet whose name alone selects the operation; the reply is returned
            // untyped, without merging into CRMFilters.
            DataSet request = new DataSet("FilterListRequest");
            return DocumentEnvironment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CRM, request);
        }

        /// <summary>
        /// Loads a filter from server based on a predefined filter id.
        /// </summary>
        /// <param name="id">The predefined filter id.</param>
        /// <returns>A dataset contains the loaded filter data.</returns>
        public static CRMFilters LoadFilter(int id)
        {
            // The request carries a single Filters row with only ID set.
            CRMFilters request = new CRMFilters();
            request.DataSetName = "FilterLoadRequest";
            CRMFilters.FiltersRow filter = request.Filters.NewFiltersRow();
            filter.ID = id;
            request.Filters.AddFiltersRow(filter);

            DataSet ds = DocumentEnvironment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CRM, request);
            
            // Merging into a new typed set exposes the reply through the CRMFilters tables; Merge
            // adds any reply tables the schema lacks by default.
            CRMFilters filters = new CRMFilters();
            filters.Merge(ds);

            return filters;
        }

        /// <summary>
        /// Saves a filter to server.
        /// </summary>
        /// <param name="filter">The filter data to be saved.</param>
        /// <returns>A dataset contains the saved filter data.</returns>
        public static CRMFilters SaveFilter(CRMFilters filter)
        {
            // The caller must pass a set with at least one Filters row. Only the first row is
            // read, and only its ID is sent as a row; the rest goes into the slip.
            CRMFilters request = new CRMFilters();
            request.DataSetName = "FilterSaveRequest";
            CRMFilters.FiltersRow filterRow = request.Filters.NewFiltersRow();
            filterRow.ID = filter.Filters[0].ID;
            request.Filters.AddFiltersRow(filterRow);

            CRMFilters.FilterSaveSlipRow slip = request.FilterSaveSlip.NewFilterSaveSlipRow();
            // Builds name^value pairs, each ended by '|', e.g. IsDraft^1|Name^VIP|... . Dates are
            // parsed with the current culture and written as yyyyMMdd plus a fixed 00:00:00, and
            // empty dates give an empty value. CreatedBy comes from the logged-in user, not from
            // the row.
            slip.Filter = String.Format(
                "IsDraft^{0}|Name^{1}|AccountType^{2}|CustomerType^{3}|DOB_From^{4}|DOB_To^{5}|MartialStatus^{6}|Kids^{7}|ContractStartFrom^{8}|ContractStartTo^{9}|ContractEndFrom^{10}|ContractEndTo^{11}|CreatedBy^{12}|LastSaleDate^{13}|Summary^{14}|",
                Convert.ToString(filter.Filters[0].IsDraft ? 1 : 0),
                Convert.ToString(filter.Filters[0].Name),
                Convert.ToString(filter.Filters[0].AccountType),
                Convert.ToString(filter.Filters[0].CustomerType),
                Convert.ToString( String.IsNullOrEmpty(filter.Filters[0].DOB_From ) ? String.Empty : DateTime.Parse(filter.Filters[0].DOB_From ).ToString("yyyyMMdd") + " 00:00:00" ),
                Convert.ToString( String.IsNullOrEmpty( filter.Filters[0].DOB_To ) ? String.Empty : DateTime.Parse(filter.Filters[0].DOB_To ).ToString("yyyyMMdd") + " 00:00:00" ),
                Convert.ToString(filter.Filters[0].MartialStatus),
                Convert.ToString(filter.Filters[0].Kids),
                Convert.ToString(filter.Filters[0].ContractStartFrom),
                Convert.ToString(filter.Filters[0].ContractStartTo),
                Convert.ToString(filter.Filters[0].ContractEndFrom),
                Convert.ToString(filter.Filters[0].ContractEndTo),
                Convert.ToString(WorkspaceCore.AppClient.UserName),
                Convert.ToString( String.IsNullOrEmpty(filter.Filters[0].LastSaleDate) ? String.Empty : DateTime.Parse(filter.Filters[0].LastSaleDate ).ToString("yyyyMMdd") + " 00:00:00" ),
                Convert.ToString(filter.Filters[0].Summary)
            );

            // For CustomerType "1" or "2" the carrier values come from FilterCarriersProspects;
            // for any other value they come from FilterCarriers.
            if (filter.Filters[0].CustomerType == "1" || filter.Filters[0].CustomerType == "2" )
            {
                slip.Carriers = MakeParameterString(filter.FilterCarriersProspects, "ID", null);
            }
            else
            {
                slip.Carriers = MakeParameterString(filter.FilterCarriers, "ID", null);
            }
            // Cities and Zips are sent by Name; every other list is sent by ID.
            slip.Cities = MakeParameterString(filter.FilterCities, "Name", null);
            slip.ContractTerms = MakeParameterString(filter.FilterContractTerms, "ID", null);
            slip.ContractTypes = MakeParameterString(filter.FilterContractTypes, "ID", null);
            slip.Ethnicity = MakeParameterString(filter.FilterEthnicity, "ID", null);
            // Only selected rows whose LocationTypeID is WirelessStore are written.
            slip.Locations = MakeParameterString(filter.FilterLocations, "ID", LocationCallback);
            slip.PlanCharacteristics = MakeParameterString(filter.FilterPlanCharacteristics, "ID", null);
            slip.PlanOptions = MakeParameterString(filter.FilterPlanOptions, "ID", null);
            slip.Plans = MakeParameterString(filter.FilterCarrierPlans, "ID", null);
            slip.ProductFeatures = MakeParameterString(filter.FilterProductFeatures, "ID", null);
            slip.Referals = MakeParameterString(filter.FilterReferrals, "ID", null);
            slip.SalesPeople = MakeParameterString(filter.FilterSalesPeople, "ID", null);
            slip.SalesPeopleActivations = MakeParameterString(filter.FilterSalesPeopleActivations, "ID", null);
            slip.States = MakeParameterString(filter.FilterStates, "ID", null);
            slip.Zips = MakeParameterString(filter.FilterZips, "Name", null);
            slip.MobilePhones = MakeParameterString(filter.FilterMobilePhones, "ID", null);
            // Exactly one slip row goes with the request.
            request.FilterSaveSlip.AddFilterSaveSlipRow(slip);
            
            DataSet ds = DocumentEnvironment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CRM, request);

            CRMFilters filters = new CRMFilters();
            filters.Merge(ds);

            return filters;
        }

        /// <summary>
        /// Decides for each selected row whether it is written; returning false skips the row.
        /// </summary>
        delegate bool CallbackDelegate(DataRow row);

        /// <summary>
        /// Joins the key column into 'v1|v2|...|', with each value followed by a pipe. With a
        /// Selected column, only selected rows are written, and the result is empty when every row
        /// is selected. Example: IDs 3, 7, 9 selected true, false, true give "3|9|"; all true give
        /// ""; without a Selected column they give "3|7|9|".
        /// </summary>
        private static string MakeParameterString(System.Data.DataTable table, string key, CallbackDelegate callback)
        {
            // Each check throws ArgumentNullException, including for an empty key and a key the
            // table lacks.
            if (table == null)
                throw new ArgumentNullException("Data table must be valid reference.");

            if (key == null)
                throw new ArgumentNullException("column key must be valid non-null string.");

            if (key.Length == 0)
                throw new ArgumentNullException("column key must be valid non-empty string.");

            if (table.Columns.IndexOf(key) == -1)
                throw new ArgumentNullException("column key must be valid column name. The key is not existed in the datatable.");

            bool hasSelected = table.Columns.IndexOf("Selected") > 0;
            bool isAllSelected = true;

            // Initial capacity assumes about five characters per row; the builder grows as needed.
            StringBuilder builder = new StringBuilder(table.Rows.Count * 5);

            // Commits pending edits on the caller's table, so rows marked deleted are removed
            // before the view reads it; the caller's row states change as well.
            table.AcceptChanges();

            DataView view = new DataView(table);
            view.RowStateFilter = DataViewRowState.CurrentRows;

            foreach (DataRowView rowView in view)
            {
                DataRow row = rowView.Row;
                if (hasSelected)
                {
                    // Selected must hold a boolean; a DBNull value fails the cast.
                    if ((bool)row["Selected"])
                    {
                        // A selected row rejected by the callback is skipped but still counts as
                        // selected, so if every row is selected the result stays empty.
                        if ( callback == null || callback(row) )
                        { 
                            builder.Append(Convert.ToString(row[key]));
                            builder.Append('|');
                        }
                    }
                    else
                    {
                        // A single unselected row is enough to return the built list instead of an
                        // empty string.
                        isAllSelected = false;
                    }
                }
                else
                {
                    builder.Append(Convert.ToString(row[key]));
                    builder.Append('|');
                }
            }

            // Also true for a table that has a Selected column and no rows.
            if (hasSelected && isAllSelected)
                return String.Empty;

            return builder.ToString();
        }

        /// <summary>
        /// A null row is rejected. LocationTypeID must hold an int, which is compared with the
        /// WirelessStore value of CRMLocationType.
        /// </summary>
        private static bool LocationCallback(DataRow row)
        {
            if (row == null)
                return false;
            if ((int)row["LocationTypeID"] == (int)CRMLocationType.WirelessStore )
                return true;
            return false;
        }

        /// <summary>
        /// Deletes the filter from server.
        /// </summary>
        /// <param name="id">The id of the filter to be deleted.</param>
        public static void DeleteFilter(int id)
        {
            // Only the ID is sent, and the reply is discarded.
            CRMFilters request = new CRMFilters();
            request.DataSetName = "FilterDeleteRequest";
            CRMFilters.FiltersRow filterRow = request.Filters.NewFiltersRow();
            filterRow.ID = id;
            request.Filters.AddFiltersRow(filterRow);

            DocumentEnvironment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CRM, request);
        }

        /// <summary>
        /// Runs the filter. Gets the filtered customers from server.
        /// </summary>
        /// <param name="id">The id of the filter to be run.</param>
        /// <returns>All the matched customers. The count of the customers is limited to CustomersLimit if islimited equals true.</returns>
        public static CRMFilters RunFilter(int id, bool islimited)
        {
            CRMFilters request = new CRMFilters();
            request.DataSetName = "FilterRunRequest";
            CRMFilters.FiltersRow filterRow = request.Filters.NewFiltersRow();
            filterRow.ID = id;
            request.Filters.AddFiltersRow(filterRow);

            // Only a limited run carries an ExecutionSlip row, holding CustomersLimit (500);
            // otherwise the request has no limit row.
            if (islimited)
                request.ExecutionSlip.AddExecutionSlipRow(CustomersLimit);

            DataSet ds = DocumentEnvironment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CRM, request);

            // The whole merged reply is returned, and the caller reads the matched customers from
            // its tables.
            CRMFilters customers = new CRMFilters();
            customers.Merge(ds);
            return customers;
        }

        #endregion

        #region Template Items

        /// <summary>
        /// Gets the list of all templates.
        /// </summary>
        public static DataSet GetTemplateList()
        {
            DataSet request = new DataSet("TemplateListRequest");
            return DocumentEnvironment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CRM, request);
        }
        /// <summary>
        /// Loads a designated template.
        /// </summary>
        /// <param name="id">The designated template id.</param>
        /// <returns>A template data container.</returns>
        public static CRMFilters.TemplatesRow LoadTemplate(int id)
        {
            // Sends a Templates row with only ID set, then reads back the first template row of
            // the reply.
            CRMFilters request = new CRMFilters();
            request.DataSetName = "TemplateLoadRequest";            
            CRMFilters.TemplatesRow template = request.Templates.NewTemplatesRow();
            template.ID = id;
            request.Templates.AddTemplatesRow(template);

            DataSet ds = DocumentEnvironment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CRM, request);

            CRMFilters filters = new CRMFilters();
            filters.Merge(ds);

            // Throws if the reply holds no template row.
            return filters.Templates[0];
        }
        /// <summary>
        /// Saves a template.
        /// </summary>
        /// <param name="template">The template to be saved.</param>
        /// <returns>A saved template data container.</returns>
        public static CRMFilters.TemplatesRow SaveTemplate(CRMFilters template)
        {
            // The caller's set must hold at least one template row.
            CRMFilters request = new CRMFilters();
            request.DataSetName = "TemplateSaveRequest";
            // Sets CreatedBy on the caller's own row before copying, so the caller's data is
            // changed too.
            template.Templates[0].CreatedBy = WorkspaceCore.AppClient.UserName;
            // Copies every template row of the caller into the request, not only the first.
            request.Templates.Merge(template.Templates);

            DataSet ds = DocumentEnvironment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CRM, request);

            CRMFilters templates = new CRMFilters();
            templates.Merge(ds);

            // Returns the first template row of the server's reply.
            return templates.Templates[0];
        }

        /// <summary>
        /// Get the thumbnail of a designated template. Using base64 encoding which will be encoded/decoded in the application.
        /// </summary>
        /// <param name="id">The template id to load.</param>
        /// <returns>A thumbail data in base64 format.</returns>
        public static string GetTemplateThumbnail(int id)
        {
            CRMFilters request = new CRMFilters();
            request.DataSetName = "TemplateGetThumbnailRequest";
            CRMFilters.TemplatesRow template = request.Templates.NewTemplatesRow();
            template.ID = id;
            request.Templates.AddTemplatesRow(template);

            DataSet ds = DocumentEnvironment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CRM, request);


            CRMFilters filters = new CRMFilters();
            filters.Merge(ds);

            // The thumbnail stays base64 text here; decoding is left to the caller.
            return filters.Templates[0].Thumbnail;

        }

        /// <summary>
        /// Deletes a designated template.
        /// </summary>
        /// <param name="id">The template id to be deleted.</param>
        public static void DeleteTemplate(int id)
        {
            // As in DeleteFilter, only the ID is sent and nothing is returned.
            CRMFilters request = new CRMFilters();
            request.DataSetName = "TemplateDeleteRequest";
            CRMFilters.TemplatesRow template = request.Templates.NewTemplatesRow();
            template.ID = id;
            request.Templates.AddTemplatesRow(template);

            DocumentEnvironment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CRM, request);
        }
        #endregion

        #region Campaign Items

        /// <summary>
        /// Gets campaign data including filter list and template list.
        /// </summary>
        public static DataSet GetCampaignData(object customertype)
        {
            // Sends one Filters row and one Templates row, each carrying only the customer type as
            // a string; a null customertype becomes an empty string via Convert.ToString. The raw
            // reply is returned.
            CRMFilters request = new CRMFilters();
            request.DataSetName = "CampaignDataRequest";

            CRMFilters.FiltersRow filter = request.Filters.NewFiltersRow();
            filter.CustomerType = Convert.ToString(customertype);
            request.Filters.AddFiltersRow(filter);

            CRMFilters.TemplatesRow template = request.Templates.NewTemplatesRow();
            template.CustomerType = Convert.ToString(customertype);
            request.Templates.AddTemplatesRow(template);

            return DocumentEnvironment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CRM, request);
        }
        /// <summary>
        /// Gets the list of campaign history.
        /// </summary>
        public static DataSet GetCampaignLog()
        {
            // The log is requested for the client identity and the current store, both set on a
            // single Jobs row.
            CRMFilters request = new CRMFilters();
            request.DataSetName = "CampaignGetLogRequest";
            CRMFilters.JobsRow slip = request.Jobs.NewJobsRow();

            slip.ClientIdentity = Config.OlrIdentity;
            slip.LocationID = WorkspaceCore.GetCurrentLoginedStoreID();

            request.Jobs.AddJobsRow(slip);

            return DocumentEnvironment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CRM, request);
        }
        /// <summary>
        /// Creates a campaign.
        /// </summary>

        public static void CreateCampaign(CampaignSlip slip)
        {
            // The job row takes the client identity, the store, the current user, and the filter
            // and template IDs and names from the slip.
            CRMFilters request = new CRMFilters();
            request.DataSetName = "CampaignCreateRequest";
            CRMFilters.JobsRow job = request.Jobs.NewJobsRow();

            job.ClientIdentity = Config.OlrIdentity;
            job.LocationID = WorkspaceCore.GetCurrentLoginedStoreID();
            job.CreateUser = WorkspaceCore.AppClient.UserName;
            // FilterId and TemplateId must have values, or Value throws; Filter and Template must
            // be non-null.
            job.FilterID = slip.FilterId.Value;
            job.Filter = slip.Filter.Name;
            job.Template = slip.Template.Name;
            job.TemplateID = slip.TemplateId.Value;

            request.Jobs.AddJobsRow(job);

            DocumentEnvironment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CRM, request);

        }

        /// <summary>
        /// Sends a Jobs row with only ID and Status set, passing the status value as given.
        /// </summary>
        public static void ChangeCampaignStatus( int jobid, int status )
        {
            CRMFilters request = new CRMFilters();
            request.DataSetName = "CampaignSetStatusRequest";
            CRMFilters.JobsRow job = request.Jobs.NewJobsRow();

            job.ID = jobid;
            job.Status = status;
            request.Jobs.AddJobsRow(job);

            DocumentEnvironment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CRM, request);
        }

        #endregion
    }
}
