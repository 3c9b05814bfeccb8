/*
 * Builds a multi-line, human-readable summary of a saved CRM filter, using only the first row of
 * filter.Filters plus the selection tables on the filter object. Each criterion becomes a line
 * starting with " — " and built from localized resource words. Multi-value criteria go through
 * three helpers, which append a title line and bulleted items to the shared StringBuilder and cap
 * the list length with MultipleLimiter. The CustomerType and AccountType codes decide which
 * sections appear. Personal details appear only when AccountType is not "1". Carrier, plan and
 * contract sections appear in full for CustomerType "0" and as a shorter set for "1" or "2". Dates
 * stored as strings are parsed and printed in the current culture's short date format.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using WW.Common.Data;

namespace ValnoLia.Client.CRM.FilterScreen
{
    /// <summary>
    /// Provider for CRM filter string description
    /// </summary>
    class FilterDescriptionHelper
    {
        /// <summary>
        /// Carrier return
        /// </summary>
        const string CarrierReturn = "\n";
        /// <summary>
        /// Multiple value limiter
        /// </summary>
        const int MultipleLimiter = 5;

        /// <summary>
        /// Provides the string description of the specified filter
        /// </summary>
        /// <param name="filter">CRMFilters</param>
        /// <param name="crmExt">CRM binary extension</param>
        /// <returns>Filter description</returns>
        public static string GetFilterDescription(ValnoLia.CRM.Contract.CRMFilters filter, ValnoLia.Contract.Extensions.DocumentFramework.CRM.ICRMExtension crmExt)
        {
            // Only filter is checked. crmExt may be null and is handled where it is used, but
            // filter.Filters must contain at least one row.
            if (filter == null)
            {
                throw new ArgumentNullException();
            }

            StringBuilder description = new StringBuilder(10240);

            // First line: the filter word followed by the filter's name in quotes.
            description.AppendFormat("{0} \"{1}\"", Properties.Resources.FilterWord, filter.Filters[0].Name);
            description.Append(CarrierReturn);

            description.AppendFormat(" — {0}: ", Properties.Resources.CustomersWord);
            // CustomerType codes: null means all, "0" activated, "1" non-activated, "2" prospects.
            // Any other value leaves the label with no text and no line break.
            switch (filter.Filters[0].CustomerType)
            {
                case null:
                    description.Append(Properties.Resources.AllWord);
                    description.Append(CarrierReturn);
                    break;
                case "0":
                    description.Append(Properties.Resources.ActivatedWord);
                    description.Append(CarrierReturn);
                    break;
                case "1":
                    // With an extension present, the non-activated caption comes from
                    // crmExt.GetCustomerTypeCaption; otherwise the resource word is used.
                    description.Append(crmExt == null ?
                        Properties.Resources.NonActivatedWord :
                        crmExt.GetCustomerTypeCaption(
                        ValnoLia.Contract.Extensions.DocumentFramework.CRM.CustomerType.NonActivated));
                    description.Append(CarrierReturn);
                    break;
                case "2":
                    description.Append(Properties.Resources.ProspectsWord);
                    description.Append(CarrierReturn);
                    break;
            }

            description.AppendFormat(" — {0}: ", Properties.Resources.AccountsWord);
            // AccountType codes: null means all, "0" personal, "1" business.
            switch (filter.Filters[0].AccountType)
            {
                case null:
                    description.Append(Properties.Resources.AllWord);
                    description.Append(CarrierReturn);
                    break;
                case "0":
                    description.Append(Properties.Resources.PersonalWord);
                    description.Append(CarrierReturn);
                    break;
                case "1":
                    description.Append(Properties.Resources.BusinessWord);
                    description.Append(CarrierReturn);
                    break;
            }

            // For business accounts ("1") the marital status, kids and birth date lines are left
            // out; for null or "0" they are included.
            if (filter.Filters[0].AccountType != "1")
            {
                // The label is written only when a status is set; the switch below then adds the
                // single or married word.
                if (filter.Filters[0].MartialStatus != null)
                {
                    description.AppendFormat(" — {0}: ", Properties.Resources.MartialStatusWord);
                }
                switch (filter.Filters[0].MartialStatus)
                {
                    case "0":
                        description.Append(Properties.Resources.SingleWord);
                        description.Append(CarrierReturn);
                        break;
                    case "1":
                        description.Append(Properties.Resources.MarriedWord);
                        description.Append(CarrierReturn);
                        break;
                }

                // Kids "0" yields the have-kids phrase and "1" the do-not-have-kids phrase; null
                // adds nothing.
                switch (filter.Filters[0].Kids)
                {
                    case "0":
                        description.AppendFormat(" — {0}", Properties.Resources.HaveKidsWords);
                        description.Append(CarrierReturn);
                        break;
                    case "1":
                        description.AppendFormat(" — {0}", Properties.Resources.DoNotHaveKidsWords);
                        description.Append(CarrierReturn);
                        break;
                }

                // Birth date range: both ends give "between X and Y", only From gives "after X",
                // and only To gives "before Y". DateTime.Parse uses the current culture and throws
                // FormatException on text it cannot read.
                if (!String.IsNullOrEmpty(filter.Filters[0].DOB_From) || (!String.IsNullOrEmpty(filter.Filters[0].DOB_To)))
                {
                    if (!String.IsNullOrEmpty(filter.Filters[0].DOB_From) && !String.IsNullOrEmpty(filter.Filters[0].DOB_To))
                    {
                        description.AppendFormat(" — {0} {1} {2} {3}",
                            Properties.Resources.BornBetweenWords,
                            (DateTime.Parse(filter.Filters[0].DOB_From)).ToShortDateString(),
                            Properties.Resources.AndWord,
                            (DateTime.Parse(filter.Filters[0].DOB_To)).ToShortDateString()
                            );
                        description.Append(CarrierReturn);
                    }
                    else if (!String.IsNullOrEmpty(filter.Filters[0].DOB_From))
                    {
                        description.AppendFormat(" — {0} {1}",
                            Properties.Resources.BornAfterWords,
                            (DateTime.Parse(filter.Filters[0].DOB_From)).ToShortDateString()
                            );
                        description.Append(CarrierReturn);
                    }
                    else
                    {
                        description.AppendFormat(" — {0} {1}",
                            Properties.Resources.BornBeforeWords,
                            (DateTime.Parse(filter.Filters[0].DOB_To)).ToShortDateString()
                            );
                        description.Append(CarrierReturn);
                    }
                }
            }

            // A last sale date becomes a single line of the form "buy products <date> or later".
            if (!String.IsNullOrEmpty(filter.Filters[0].LastSaleDate))
            {
                description.AppendFormat(" — {0} {1} {2}",
                    Properties.Resources.BuyProductsWords,
                    (DateTime.Parse(filter.Filters[0].LastSaleDate)).ToShortDateString(),
                    Properties.Resources.OrLateWords
                    );
                description.Append(CarrierReturn);
            }

            // Each Fill helper throws ArgumentNullException for a null table, so every table
            // passed here and below must be non-null.
            FillMultiSelect(String.Format(" — {0}", Properties.Resources.HasReferalsWords), ref description, filter.FilterReferrals);

            FillMultiSelect(String.Format(" — {0}", Properties.Resources.EthnicityWord), ref description, filter.FilterEthnicity);

            FillMultiSelect(String.Format(" — {0}", Properties.Resources.LiveInWords), ref description, filter.FilterStates);

            // Only selected locations whose LocationTypeID is 4 are listed.
            FillMultiSelectLocations(String.Format(" — {0}", Properties.Resources.BeClientsOfWords), ref description, filter.FilterLocations);

            // FillSelect lists every row of the table whether or not it is marked selected,
            // because it has no Selected test.
            FillSelect(String.Format(" — {0}", Properties.Resources.BeCitizensOfWords), ref description, filter.FilterCities);

            // The first LocalizationLabels row with ReferenceCaption 'Zip' supplies the caption
            // inserted into the HaveZipsOfWords format, so at least one such row must exist.
            WirelessDataSet.LocalizationLabelsRow[] zipLabels = WirelessClient.ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WirelessDataSet.LocalizationLabelsRow[];
            FillSelect(String.Format(" — {0}", String.Format(Properties.Resources.HaveZipsOfWords, zipLabels[0].Caption)), ref description, filter.FilterZips);

            // The carrier, plan, contract, phone and sales-rep sections are written only for
            // activated customers.
            if (filter.Filters[0].CustomerType == "0")
            {
                FillMultiSelect(String.Format(" — {0}", Properties.Resources.BeCustomersOfWords),
                    ref description, filter.FilterCarriersProspects);

                FillMultiSelect(String.Format(" — {0}", Properties.Resources.UseCarrierPlansWords),
                    ref description, filter.FilterCarrierPlans);

                FillMultiSelect(String.Format(" — {0}", Properties.Resources.UsePlanOptionsWords),
                    ref description, filter.FilterPlanOptions);

                FillMultiSelect(String.Format(" — {0}", Properties.Resources.UsePlanCharacteristicsWords),
                    ref description, filter.FilterPlanCharacteristics);

                FillMultiSelect(String.Format(" — {0}", Properties.Resources.ContractTypesWords),
                    ref description, filter.FilterContractTypes);

                FillMultiSelect(String.Format(" — {0}", Properties.Resources.ContractTermsWords),
                    ref description, filter.FilterContractTerms);

                // Contract start range, using the same both/From-only/To-only pattern as the birth
                // dates, worded with the activation-date resources.
                if (!String.IsNullOrEmpty(filter.Filters[0].ContractStartFrom) || (!String.IsNullOrEmpty(filter.Filters[0].ContractStartTo)))
                {
                    if (!String.IsNullOrEmpty(filter.Filters[0].ContractStartFrom) && !String.IsNullOrEmpty(filter.Filters[0].ContractStartTo))
                    {
                        description.AppendFormat(" — {0} {1} {2} {3}",
                            Properties.Resources.ActivationDateBetweenWords,
                            (DateTime.Parse(filter.Filters[0].ContractStartFrom)).ToShortDateString(),
                            Properties.Resources.AndWord,
                            (DateTime.Parse(filter.Filters[0].ContractStartTo)).ToShortDateString()
                            );
                        description.Append(CarrierReturn);
                    }
                    else if (!String.IsNullOrEmpty(filter.Filters[0].ContractStartFrom))
                    {
                        description.AppendFormat(" — {0} {1}",
                            Properties.Resources.ActivationDateAfterWords,
                            (DateTime.Parse(filter.Filters[0].ContractStartFrom)).ToShortDateString()
                            );
                        description.Append(CarrierReturn);
                    }
                    else
                    {
                        description.AppendFormat(" — {0} {1}",
                            Properties.Resources.ActivationDateBeforeWords,
                            (DateTime.Parse(filter.Filters[0].ContractStartTo)).ToShortDateString()
                            );
                        description.Append(CarrierReturn);
                    }
                }

                // Contract end range follows the same pattern and uses the same ActivationDate
                // resource words as the start range.
                if (!String.IsNullOrEmpty(filter.Filters[0].ContractEndFrom) || (!String.IsNullOrEmpty(filter.Filters[0].ContractEndTo)))
                {
                    if (!String.IsNullOrEmpty(filter.Filters[0].ContractEndFrom) && !String.IsNullOrEmpty(filter.Filters[0].ContractEndTo))
                    {
                        description.AppendFormat(" — {0} {1} {2} {3}",
                            Properties.Resources.ActivationDateBetweenWords,
                            (DateTime.Parse(filter.Filters[0].ContractEndFrom)).ToShortDateString(),
                            Properties.Resources.AndWord,
                            (DateTime.Parse(filter.Filters[0].ContractEndTo)).ToShortDateString()
                            );
                        description.Append(CarrierReturn);
                    }
                    else if (!String.IsNullOrEmpty(filter.Filters[0].ContractEndFrom))
                    {
                        description.AppendFormat(" — {0} {1}",
                            Properties.Resources.ActivationDateAfterWords,
                            (DateTime.Parse(filter.Filters[0].ContractEndFrom)).ToShortDateString()
                            );
                        description.Append(CarrierReturn);
                    }
                    else
                    {
                        description.AppendFormat(" — {0} {1}",
                            Properties.Resources.ActivationDateBeforeWords,
                            (DateTime.Parse(filter.Filters[0].ContractEndTo)).ToShortDateString()
                            );
                        description.Append(CarrierReturn);
                    }
                }

                FillMultiSelect(String.Format(" — {0}:", Properties.Resources.HaveActivatedPhonesWords),
                    ref description, filter.FilterMobilePhones);

                FillMultiSelect(String.Format(" — {0}:", Properties.Resources.HaveActivatedPhonesWithFeatutesWords),
                    ref description, filter.FilterProductFeatures);

                FillMultiSelect(String.Format(" — {0}:", Properties.Resources.SaleRepresentativesThatSoldTheActivationsWords),
                    ref description, filter.FilterSalesPeopleActivations);

                FillMultiSelect(String.Format(" — {0}:", Properties.Resources.SaleRepresentativesWords),
                    ref description, filter.FilterSalesPeople);

            }

            // Non-activated and prospect customers use FilterCarriers instead of
            // FilterCarriersProspects, list features before phones, and show only the contract end
            // range.
            if (filter.Filters[0].CustomerType == "1" ||
                filter.Filters[0].CustomerType == "2")
            {
                FillMultiSelect(String.Format(" — {0}:", Properties.Resources.BeCustomersOfWords),
                    ref description, filter.FilterCarriers);

                FillMultiSelect(String.Format(" — {0}:", Properties.Resources.HavePhonesWithFeatutesWords),
                    ref description, filter.FilterProductFeatures);

                FillMultiSelect(String.Format(" — {0}:", Properties.Resources.HavePhonesWords),
                    ref description, filter.FilterMobilePhones);

                if (!String.IsNullOrEmpty(filter.Filters[0].ContractEndFrom) || (!String.IsNullOrEmpty(filter.Filters[0].ContractEndTo)))
                {
                    if (!String.IsNullOrEmpty(filter.Filters[0].ContractEndFrom) && !String.IsNullOrEmpty(filter.Filters[0].ContractEndTo))
                    {
                        description.AppendFormat(" — {0} {1} {2} {3}",
                            Properties.Resources.ActivationDateBetweenWords,
                            (DateTime.Parse(filter.Filters[0].ContractEndFrom)).ToShortDateString(),
                            Properties.Resources.AndWord,
                            (DateTime.Parse(filter.Filters[0].ContractEndTo)).ToShortDateString()
                            );
                        description.Append(CarrierReturn);
                    }
                    else if (!String.IsNullOrEmpty(filter.Filters[0].ContractEndFrom))
                    {
                        description.AppendFormat(" — {0} {1}",
                            Properties.Resources.ActivationDateAfterWords,
                            (DateTime.Parse(filter.Filters[0].ContractEndFrom)).ToShortDateString()
                            );
                        description.Append(CarrierReturn);
                    }
                    else
                    {
                        description.AppendFormat(" — {0} {1}",
                            Properties.Resources.ActivationDateBeforeWords,
                            (DateTime.Parse(filter.Filters[0].ContractEndTo)).ToShortDateString()
                            );
                        description.Append(CarrierReturn);
                    }
                }
            }

            // Lines are separated by a bare "\n" (CarrierReturn), not by CR LF.
            return description.ToString();

        }

        /// <summary>
        /// Provides MultiSelect description
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="description">Description StringBuilder</param>
        /// <param name="table">Select Table</param>
        static void FillMultiSelect(string title, ref StringBuilder description, DataTable table)
        {
            // Title, builder and table are all required. The method appends the title, then one
            // bullet per distinct selected Name.
            if (title == null)
            {
                throw new ArgumentNullException();
            }

            if (description == null)
            {
                throw new ArgumentNullException();
            }

            if (table == null)
            {
                throw new ArgumentNullException();
            }

            // If the count of selected rows equals the row count, the section is skipped entirely;
            // this includes an empty table (0 == 0). A table with rows but none selected still
            // gets the title with no bullets.
            if (table.Select("Selected=true").GetLength(0) == table.Rows.Count)
                return;//All rows are selected

            description.AppendFormat("{0} :\n", title);
            // Counter for printed items. Because i++ is compared before incrementing against 5,
            // items 1 to 7 are printed (the 7th compares 6 > 5, which is false), and the 8th
            // writes "..." instead.
            int i = 0;
            // Holds names already written, so a repeated Name is printed once and does not count
            // toward the limit.
            List<string> ar = new List<string>(table.Rows.Count);
            string str = null;
            // Commits pending row changes on the caller's table before the loop: rows marked
            // Deleted are removed and the rest become Unchanged. The selected-row count above was
            // taken before this.
            table.AcceptChanges();
            foreach (DataRow row in table.Rows)
            {
                // Convert.ToString turns a DBNull name into an empty string.
                str = Convert.ToString(row["Name"]);
                // The cast requires the Selected column to hold a non-null bool; a DBNull value
                // throws InvalidCastException.
                if (((bool)row["Selected"] == true) && (!ar.Contains(str)))
                {
                    //don't display more than FilterDescriptionHelper.MultipleLimiter
                    if (i++ > FilterDescriptionHelper.MultipleLimiter)
                    {
                        description.Append("    ...\n");
                        // Once the ellipsis is written, nothing more is appended for this table.
                        return;
                    }
                    description.AppendFormat("    • {0}\n", str);
                    ar.Add(str);
                }
            }
        }

        /// <summary>
        /// Provides MultiSelect description for locations
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="description">Description StringBuilder</param>
        /// <param name="table">Select Table</param>
        static void FillMultiSelectLocations(string title, ref StringBuilder description, DataTable table)
        {
            // Same all-selected skip and seven-item cap as FillMultiSelect, but with no
            // duplicate-name check and no AcceptChanges call.
            if (title == null)
            {
                throw new ArgumentNullException();
            }

            if (description == null)
            {
                throw new ArgumentNullException();
            }

            if (table == null)
            {
                throw new ArgumentNullException();
            }

            if (table.Select("Selected=true").GetLength(0) == table.Rows.Count)
                return;//All rows are selected

            description.AppendFormat("{0} :\n", title);
            // Counts only the rows that are actually printed, that is, selected rows whose
            // LocationTypeID is 4.
            int i = 0;
            foreach (DataRow row in table.Rows)
            {
                // Rows pass when they are selected and their LocationTypeID, cast to int, equals
                // 4. The title is already written even if no row qualifies.
                if ((bool)row["Selected"] == true)
                {
                    //don't display more than FilterDescriptionHelper.MultipleLimiter
                    if ((int)row["LocationTypeID"] == 4)
                    {
                        if (i++ > FilterDescriptionHelper.MultipleLimiter)
                        {
                            description.Append("    ...\n");
                            return;
                        }
                        description.AppendFormat("    • {0}\n", Convert.ToString(row["Name"]));
                    }
                }

            }
        }

        /// <summary>
        /// Provides Select description
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="description">Description</param>
        /// <param name="table">Select Table</param>
        static void FillSelect(string title, ref StringBuilder description, DataTable table)
        {
            // Title, builder and table are all required. Unlike the multi-select helpers, this one
            // ignores any Selected flag.
            if (title == null)
            {
                throw new ArgumentNullException();
            }

            if (description == null)
            {
                throw new ArgumentNullException();
            }

            if (table == null)
            {
                throw new ArgumentNullException();
            }

            // An empty table adds nothing, not even the title.
            if (table.Rows.Count == 0)
            {
                return;
            }

            description.AppendFormat("{0} :\n", title);
            int i = 0;
            // Commits pending changes on the caller's table before listing, as FillMultiSelect
            // does.
            table.AcceptChanges();
            foreach (DataRow row in table.Rows)
            {
                //don't display more than FilterDescriptionHelper.MultipleLimiter
                if (i++ > FilterDescriptionHelper.MultipleLimiter)
                {
                    description.Append("    ...\n");
                    return;
                }
                // Every row is printed up to the same cap: seven names, then "...".
                description.AppendFormat("    • {0}\n", Convert.ToString(row["Name"]));
            }
        }



    }
}
