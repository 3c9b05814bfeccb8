using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.Business2.CommissionTools;
using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace WirelessClient.Manage.Commissions
{
    /// <summary>
    /// Reads the commission amounts of a carrier statement by the template's commission columns
    /// (ReconciliationTemplate.CommissionTypesSettings: a commission type and the 1-based column
    /// number of the statement sheet). On the expected-commissions grid the same amounts sit in
    /// the "xl" columns CommissionReconciliation adds: "xl" + type name, or "xl" + name + setting
    /// identity for the Other type, which may appear several times.
    /// </summary>
    public static class CommissionReconciliationHelper
    {
        /// <summary>True when the 0-based statement column is one of the template's commission columns.</summary>
        public static bool IsCommissionColumn(ReconciliationTemplate template, int columnIndex)
        {
            return GetCommissionColumnByIndex(template, columnIndex) != null;
        }

        /// <summary>The commission column setting of the 0-based statement column; null when none.</summary>
        public static ReconciliationTemplateCommissionType GetCommissionColumnByIndex(ReconciliationTemplate template, int columnIndex)
        {
            if (template == null)
                return null;

            foreach (ReconciliationTemplateCommissionType commission in template.CommissionTypesSettings)
            {
                int column;
                if (TryGetColumnIndex(commission, out column) && column == columnIndex)
                    return commission;
            }
            return null;
        }

        /// <summary>Sum of all commission columns of a statement row.</summary>
        public static decimal GetCommissionsTotal(ReconciliationTemplate template, DataRow row)
        {
            decimal total = 0m;
            foreach (decimal amount in GetCommissionDetails(template, row).Values)
                total += amount;
            return total;
        }

        /// <summary>
        /// The amount of one commission column of a statement row: the setting with this identity,
        /// or, for identity -1, every column of the given commission type added up.
        /// </summary>
        public static decimal GetSingleCommission(int settingIdentity, CommissionType commissionType, ReconciliationTemplate template, DataRow row)
        {
            decimal total = 0m;
            foreach (KeyValuePair<ReconciliationTemplateCommissionType, decimal> detail in GetCommissionDetails(template, row))
            {
                if (settingIdentity == -1)
                {
                    if (commissionType != null && detail.Key.Commission != null && detail.Key.Commission.Identity == commissionType.Identity)
                        total += detail.Value;
                }
                else if (detail.Key.Identity == settingIdentity)
                {
                    total += detail.Value;
                }
            }
            return total;
        }

        /// <summary>
        /// Every commission column of a statement row with its amount (an empty or unreadable cell
        /// counts as 0).
        /// </summary>
        public static Dictionary<ReconciliationTemplateCommissionType, decimal> GetCommissionDetails(ReconciliationTemplate template, DataRow row)
        {
            var details = new Dictionary<ReconciliationTemplateCommissionType, decimal>();
            if (template == null || row == null)
                return details;

            foreach (ReconciliationTemplateCommissionType commission in template.CommissionTypesSettings)
            {
                int column;
                if (!TryGetColumnIndex(commission, out column) || column >= row.Table.Columns.Count)
                    continue;
                details[commission] = ParseAmount(row[column]);
            }
            return details;
        }

        /// <summary>
        /// Sum of the statement amounts an expected-commissions grid row took over when it was
        /// matched (its "xl" commission cells).
        /// </summary>
        public static decimal GetCommissionsTotalFromOriginal(ReconciliationTemplate template, UltraGridRow row)
        {
            decimal total = 0m;
            if (template == null || row == null)
                return total;

            foreach (ReconciliationTemplateCommissionType commission in template.CommissionTypesSettings)
            {
                string columnName = GetGridColumnName(commission);
                if (row.Cells.Exists(columnName))
                    total += ParseAmount(row.Cells[columnName].Value);
            }
            return total;
        }

        /// <summary>Clears the "xl" commission cells of an expected-commissions grid row.</summary>
        public static void ResetCommissionsInOriginalToZero(ReconciliationTemplate template, UltraGridRow row)
        {
            if (template == null || row == null)
                return;

            foreach (ReconciliationTemplateCommissionType commission in template.CommissionTypesSettings)
            {
                string columnName = GetGridColumnName(commission);
                if (row.Cells.Exists(columnName))
                    row.Cells[columnName].Value = "";
            }
        }

        private static string GetGridColumnName(ReconciliationTemplateCommissionType commission)
        {
            if (commission.Commission.Identity == CommissionTypeDictionary.Other.Identity)
                return string.Format("xl{0}{1}", commission.Commission.Name, commission.Identity);
            return string.Format("xl{0}", commission.Commission.Name);
        }

        private static bool TryGetColumnIndex(ReconciliationTemplateCommissionType commission, out int columnIndex)
        {
            columnIndex = -1;
            int number;
            if (string.IsNullOrEmpty(commission.CollNumber) || !int.TryParse(commission.CollNumber, out number) || number < 1)
                return false;
            columnIndex = number - 1;
            return true;
        }

        private static decimal ParseAmount(object value)
        {
            if (value == null || value == DBNull.Value)
                return 0m;

            decimal amount;
            string text = Convert.ToString(value, CultureInfo.CurrentCulture).Trim();
            if (decimal.TryParse(text, NumberStyles.Currency, CultureInfo.CurrentCulture, out amount)
                || decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out amount))
                return amount;
            return 0m;
        }
    }
}
