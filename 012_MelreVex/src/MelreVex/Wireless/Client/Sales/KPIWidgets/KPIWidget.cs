/*
 * Holds the settings of one KPI widget as plain properties, with an optional subtype and metrics
 * level and a flag for today's actual value, and has no behaviour of its own.
 */
namespace MelreVex.Wireless.Client.Sales.KPIWidgets
{
    public class KpiWidget
    {
        public int Id { get; set; }
        public string CarrierName { get; set; }
        public string WidgetId { get; set; }
        public int Position { get; set; }
        public string Caption { get; set; }
        public int TypeId { get; set; }
        public int? SubTypeId { get; set; }
        public string ApiLink { get; set; }
        public int? MetricsLevelId { get; set; }
        public bool IsTodayActualValue { get; set; }
    }
}
