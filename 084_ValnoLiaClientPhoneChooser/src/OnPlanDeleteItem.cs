/*
 * Callback signature whose only argument is a PlanDetailForLeftPanel, passed as sender.
 */
namespace ValnoLia.Client.PhoneChooser
{
    public delegate void OnPlanDeleteItem(PlanDetailForLeftPanel sender);
}
