/*
 * Validates a template being edited in TemplateEditorForm and records each problem through
 * AddError, which is given the control and, for grid problems, the row object and the property
 * name where the problem lies. BuildCollection reads form.Template and checks things in this
 * order: the header fields, the actions, product types and commissions grids, the mapping fields,
 * the selected formula's links, and the payment status rules. It does more than check: it removes
 * payment rules whose four fields are all unset from template.PaymentRules, so calling it changes
 * the template. The duplicate-rule check is last and returns as soon as one pair matches.
 */
namespace ValnoLia.Client.CommissionReconciliationManager.TemplateEditor
{
    using ValnoLia.Contract.CommissionReconciliationManager;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class TemplateEditorErrorsCollection : ErrorsCollectionBase
    {
        /// <summary>
        /// Ids used to pick action rows and map rows by their Id. DeactivationActionId pairs with
        /// CancelMapId, and ReactivationActionId pairs with ReactivationMapId, in the checks below.
        /// </summary>
        private const int DeactivationActionId = 2;
        private const int ReactivationActionId = 3;
        private const int CancelMapId = 9;
        private const int ReactivationMapId = 13;
        private const int PlanPlanOptionMapId = 7;


        public TemplateEditorErrorsCollection(Control host)
            : base(host)
        {
        }

        /// <summary>
        /// host is cast to TemplateEditorForm, and every check reads that form's Template and sends
        /// its errors to that form's named controls.
        /// </summary>
        public override void BuildCollection(Control host)
        {
            TemplateEditorForm form = host as TemplateEditorForm;
            Template template = form.Template;

            if (string.IsNullOrEmpty(template.Name))
            {
                AddError(form.textTemplateName, Properties.Resources.ErrorTemplateName);
            }

            if (string.IsNullOrEmpty(template.SheetName))
            {
                AddError(form.textSheet, Properties.Resources.ErrorEmptySheetName);
            }

            // RowsNumsService writes 0 into numericFirstRow when the box is left empty, so a
            // cleared box ends up flagged here with ErrorRowMoreZero.
            if (template.RowFirst == 0)
            {
                AddError(form.numericFirstRow, Properties.Resources.ErrorRowMoreZero);
            }

            #region gridActions

            // In Manual mode every action row is checked. Otherwise only SelectedActionId is
            // checked, against the date map it needs.
            if (template.ActionMode == WayOfMappingMode.Manual)
            {
                bool gridEmpty = true;
                bool hasEnteredValue = false;
                FieldMapValue cancelActionFieldMapValue = null;
                FieldMapValue reactivationActionFieldMapValue = null;

                // The rows with DeactivationActionId and ReactivationActionId are kept during the
                // scan for the cross-checks that follow the loop.
                foreach (FieldMapValue action in template.Actions)
                {
                    if (action.Id == DeactivationActionId)
                    {
                        cancelActionFieldMapValue = action;
                    }

                    if (action.Id == ReactivationActionId)
                    {
                        reactivationActionFieldMapValue = action;
                    }

                    // A row must have both Values and Column or neither. A half-filled row gets
                    // one error on its empty side and marks the grid as having entered data.
                    if (!string.IsNullOrEmpty(action.Values) && string.IsNullOrEmpty(action.Column))
                    {
                        string msg = string.Format(Properties.Resources.ErrorEmptyActionColumn, action.Name);
                        AddError(form.gridActions, msg, action, "Column");
                        hasEnteredValue = true;
                    }

                    if (string.IsNullOrEmpty(action.Values) && !string.IsNullOrEmpty(action.Column))
                    {
                        string msg = string.Format(Properties.Resources.ErrorEmptyActionValues, action.Name);
                        AddError(form.gridActions, msg, action, "Values");
                        hasEnteredValue = true;
                    }

                    if (!string.IsNullOrEmpty(action.Values) || !string.IsNullOrEmpty(action.Column))
                    {
                        gridEmpty = false;
                    }

                    // Column text is trimmed before ExcelHelper.GetExcelColumnIndex, and any index
                    // above 100 is reported. For example, a column that resolves to 101 gets
                    // ErrorWrongColumnIndex on that row. This check is separate from the pairing
                    // checks, so one row can carry two errors.
                    if (!string.IsNullOrEmpty(action.Column) && ExcelHelper.GetExcelColumnIndex(action.Column.Trim()) > 100)
                    {
                        string msg = string.Format(Properties.Resources.ErrorWrongColumnIndex, "actions");
                        AddError(form.gridActions, msg, action, "Column");
                    }
                }

                // Any row with Values or Column clears gridEmpty, so this error fires only when
                // every row is blank. The message is placed on the first row's Column cell.
                if (!hasEnteredValue && gridEmpty)
                {
                    AddError(form.gridActions, Properties.Resources.ErrorEmptyActions, template.Actions[0], "Column");
                }

                // If the deactivation row has either field filled, the map with CancelMapId must
                // have a column. The reactivation row likewise requires the ReactivationMapId map
                // to have one.
                if ((!string.IsNullOrEmpty(cancelActionFieldMapValue.Column) || !string.IsNullOrEmpty(cancelActionFieldMapValue.Values)) &&
                    string.IsNullOrEmpty(template.Maps.GetMapById(CancelMapId).Column))
                {
                    AddError(form.gridMaps, Properties.Resources.ErrorEmptyCancelDateMapColumn, template.Maps.GetMapById(CancelMapId), "Column");
                }

                if ((!string.IsNullOrEmpty(reactivationActionFieldMapValue.Column) || !string.IsNullOrEmpty(reactivationActionFieldMapValue.Values)) &&
                    string.IsNullOrEmpty(template.Maps.GetMapById(ReactivationMapId).Column))
                {
                    AddError(form.gridMaps, Properties.Resources.ErrorEmptyReactivationDateMapColumn, template.Maps.GetMapById(ReactivationMapId), "Column");
                }
            }
            else
            {
                // Outside Manual mode the selected action alone decides which date map needs a
                // column. Any other SelectedActionId value needs neither map.
                if (template.SelectedActionId == DeactivationActionId && string.IsNullOrEmpty(template.Maps.GetMapById(CancelMapId).Column))
                {
                    AddError(form.gridMaps, Properties.Resources.ErrorEmptyCancelDateMapColumn, template.Maps.GetMapById(CancelMapId), "Column");
                }

                if (template.SelectedActionId == ReactivationActionId && string.IsNullOrEmpty(template.Maps.GetMapById(ReactivationMapId).Column))
                {
                    AddError(form.gridMaps, Properties.Resources.ErrorEmptyReactivationDateMapColumn, template.Maps.GetMapById(ReactivationMapId), "Column");
                }
            }

            #endregion

            #region gridProductTypes

            // Applies the same pairing, range and all-blank rules as the actions grid, but only in
            // Manual mode and with no cross-check against maps.
            if (template.ProductTypeMode == WayOfMappingMode.Manual)
            {
                bool gridEmpty = true;
                bool hasEnteredValue = false;
                foreach (FieldMapValue productType in template.ProductTypes)
                {

                    if (!string.IsNullOrEmpty(productType.Values) && string.IsNullOrEmpty(productType.Column))
                    {
                        string msg = string.Format(Properties.Resources.ErrorEmptyProductTypeColumn, productType.Name);
                        AddError(form.gridProductTypes, msg, productType, "Column");
                        hasEnteredValue = true;
                    }

                    if (string.IsNullOrEmpty(productType.Values) && !string.IsNullOrEmpty(productType.Column))
                    {
                        string msg = string.Format(Properties.Resources.ErrorEmptyProductTypeValues, productType.Name);
                        AddError(form.gridProductTypes, msg, productType, "Values");
                        hasEnteredValue = true;
                    }

                    if (!string.IsNullOrEmpty(productType.Values) || !string.IsNullOrEmpty(productType.Column))
                    {
                        gridEmpty = false;
                    }

                    if (!string.IsNullOrEmpty(productType.Column) && ExcelHelper.GetExcelColumnIndex(productType.Column.Trim()) > 100)
                    {
                        string msg = string.Format(Properties.Resources.ErrorWrongColumnIndex, "product types");
                        AddError(form.gridProductTypes, msg, productType, "Column");
                    }
                }

                if (!hasEnteredValue && gridEmpty)
                {
                    AddError(form.gridProductTypes, Properties.Resources.ErrorEmptyProductTypes, template.ProductTypes[0], "Column");
                }
            }

            #endregion

            #region gridCommissions

            {
                bool gridEmpty = true;
                bool hasEnteredValue = false;
                // Commission rows work differently: a filled Values or Column also requires
                // CommissionAmount, and only CommissionAmount clears gridEmpty. The all-blank
                // error therefore fires only when no row has any of the three fields. For example,
                // a row with Values but nothing else gets the column error and
                // ErrorEmptyCommissionAmount instead.
                foreach (FieldMapValueCommission commission in template.Commissions)
                {
                    if (!string.IsNullOrEmpty(commission.Values) && string.IsNullOrEmpty(commission.Column))
                    {
                        string msg = string.Format(Properties.Resources.ErrorEmptyCommissionColumn, commission.Name);
                        AddError(form.gridCommissions, msg, commission, "Column");
                        hasEnteredValue = true;
                    }

                    if (string.IsNullOrEmpty(commission.Values) && !string.IsNullOrEmpty(commission.Column))
                    {
                        string msg = string.Format(Properties.Resources.ErrorEmptyCommissionValues, commission.Name);
                        AddError(form.gridCommissions, msg, commission, "Values");
                        hasEnteredValue = true;
                    }

                    if (string.IsNullOrEmpty(commission.CommissionAmount) &&
                        (!string.IsNullOrEmpty(commission.Values) || !string.IsNullOrEmpty(commission.Column)))
                    {
                        string msg = string.Format(Properties.Resources.ErrorEmptyCommissionAmount, commission.Name);
                        AddError(form.gridCommissions, msg, commission, "CommissionAmount");
                        hasEnteredValue = true;
                    }

                    if (!string.IsNullOrEmpty(commission.CommissionAmount))
                    {
                        gridEmpty = false;
                    }

                    if (!string.IsNullOrEmpty(commission.Column) && ExcelHelper.GetExcelColumnIndex(commission.Column.Trim()) > 100)
                    {
                        string msg = string.Format(Properties.Resources.ErrorWrongColumnIndex, "commissions");
                        AddError(form.gridCommissions, msg, commission, "Column");
                    }

                    // CommissionAmount holds ';'-separated column references, and each trimmed
                    // piece is range-checked. Empty pieces, such as those from "X;;", are skipped,
                    // and the break limits this check to one error per row.
                    if (!string.IsNullOrEmpty(commission.CommissionAmount))
                    {
                        foreach (string commissionAmount in commission.CommissionAmount.Split(';'))
                        {
                            if (!string.IsNullOrEmpty(commissionAmount) && ExcelHelper.GetExcelColumnIndex(commissionAmount.Trim()) > 100)
                            {
                                string msg = string.Format(Properties.Resources.ErrorWrongColumnIndex, "commission amounts");
                                AddError(form.gridCommissions, msg, commission, "CommissionAmount");
                                break;
                            }
                        }
                    }
                }

                if (!hasEnteredValue && gridEmpty)
                {
                    AddError(form.gridCommissions, Properties.Resources.ErrorEmptyCommissions, template.Commissions[0], "CommissionAmount");
                }
            }

            #endregion

            #region gridMaps

            // Only the first map with an out-of-range column is reported, because the break stops
            // the scan there.
            foreach (FieldMap map in template.Maps)
            {
                if (!string.IsNullOrEmpty(map.Column) && ExcelHelper.GetExcelColumnIndex(map.Column.Trim()) > 100)
                {
                    string msg = string.Format(Properties.Resources.ErrorWrongColumnIndex, "mapping fields");
                    AddError(form.gridMaps, msg, map, "Column");
                    break;
                }
            }

            // The names of all fields linked to the selected formula that have no column are
            // joined into one message, and the first such field is the one selected. Example:
            // linked fields A (empty), B (set) and C (empty) give "A, C", with A selected.
            string bufFormulaNames = string.Empty;
            FieldMap fieldMapForSelect = null;
            template.Update();
            foreach (FieldMap fieldMap in template.Formulas.GetFormulaById(template.SelectedFormulaId).GetLinkedColumns())
            {
                if (string.IsNullOrEmpty(fieldMap.Column))
                {
                    if (!string.IsNullOrEmpty(bufFormulaNames))
                    {
                        bufFormulaNames += ", ";
                    }
                    bufFormulaNames += string.Format("{0}", fieldMap.Name);

                    if (fieldMapForSelect == null)
                    {
                        fieldMapForSelect = fieldMap;
                    }
                }
            }
            if (!string.IsNullOrEmpty(bufFormulaNames))
            {
                string message = string.Format(Properties.Resources.ErrorFormulaLinks, bufFormulaNames);
                AddError(form.gridMaps, message, fieldMapForSelect, "Column");
            }

            // When IsOverwritePlanCode is set, the map with PlanPlanOptionMapId must have a
            // column.
            if (template.IsOverwritePlanCode && string.IsNullOrEmpty(template.Maps.GetMapById(PlanPlanOptionMapId).Column))
            {
                AddError(form.gridMaps, Properties.Resources.ErrorDiscrepancyPlanCodeEmpty, template.Maps.GetMapById(PlanPlanOptionMapId), "Column");
            }

            // Rules with all four fields at their unset values (-1 or null) are gathered first and
            // removed in a second loop. This includes an untouched new row from
            // PaymentStatusRulesService. Removing them inside the first foreach would change the
            // collection while it is being enumerated.
            var emptyRules = new List<PaymentStatusRule>(template.PaymentRules.Count);
            foreach (PaymentStatusRule rule in template.PaymentRules)
            {
                if (rule.ActionTypeId == -1 && rule.IsClosed == null && rule.StateId == -1 && rule.TypeId == -1)
                {
                    emptyRules.Add(rule);
                }
            }
            foreach (PaymentStatusRule emptyRule in emptyRules)
            {
                template.PaymentRules.Remove(emptyRule);
            }

            // Among the remaining rules only the first partly filled one is reported. The error
            // points at its first unset field, checked in the order TypeId, ActionTypeId,
            // IsClosed, StateId.
            foreach (PaymentStatusRule rule in template.PaymentRules)
            {
                if (rule.ActionTypeId == -1 || rule.IsClosed == null || rule.StateId == -1 || rule.TypeId == -1)
                {
                    string ruleErrorField = string.Empty;
                    if (rule.TypeId == -1)
                    {
                        ruleErrorField = "TypeId";
                    }
                    else if (rule.ActionTypeId == -1)
                    {
                        ruleErrorField = "ActionTypeId";
                    }
                    else if (rule.IsClosed == null)
                    {
                        ruleErrorField = "IsClosed";
                    }
                    else if (rule.StateId == -1)
                    {
                        ruleErrorField = "StateId";
                    }

                    AddError(form.gridPaymentRules, Properties.Resources.ErrorPaymentRules, rule, ruleErrorField);

                    break;
                }
            }

            // Every ordered pair of distinct rules is compared on all four fields. The first match
            // adds ErrorRuleMustBeUnique on mainRule's TypeId and returns, so at most one
            // duplicate is reported. Rules already flagged as incomplete above still take part in
            // this comparison.
            foreach (PaymentStatusRule mainRule in template.PaymentRules)
            {
                foreach (PaymentStatusRule secondRule in template.PaymentRules)
                {
                    if (secondRule == mainRule)
                    {
                        continue;
                    }

                    if (mainRule.ActionTypeId == secondRule.ActionTypeId &&
                        mainRule.IsClosed == secondRule.IsClosed &&
                        mainRule.StateId == secondRule.StateId &&
                        mainRule.TypeId == secondRule.TypeId)
                    {
                        AddError(form.gridPaymentRules, Properties.Resources.ErrorRuleMustBeUnique, mainRule, "TypeId");
                        return;
                    }
                }
            }

            #endregion
        }
    }
}
