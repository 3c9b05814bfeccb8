/*
 * Gives each rule field its 1-based worksheet column. MarkErrorCell parses field names into this
 * enum and uses the value as the column, so Carrier is column A and DiscountAmount is column X,
 * the same order as the headers.
 */
namespace ValnoLia.Service.ComissionReconciliation.Compensation
{
    public enum RuleFields : int
    {
        Carrier = 1,
        GeographyType = 2,
        GeographyValue = 3,
        AccountType = 4,
        Category = 5,
        Operator1 = 6,
        Phone = 7,
        CommissionItemType = 8,
        ContractType = 9,
        Term = 10,
        MRCFrom = 11,
        MRCTo = 12,
        PlanGroup = 13,
        PlanOptionGroup = 14,
        Operator2 = 15,
        CommissionItemValue = 16,
        Operator3 = 17,
        Code = 18,
        DateFrom = 19,
        DateTo = 20,
        CommissionType = 21,
        PayoutType = 22,
        PayoutValue = 23,
        DiscountAmount = 24
    }
}
