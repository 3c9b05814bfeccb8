/*
 * Describes the performance-metrics widget for XML persistence under the WidgetPerfMetrics root.
 * It supplies a default 322 by 264 size and builds a WidgetPerfMetrics control placed from this
 * descriptor.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using Infragistics.Win.Misc;

using System.Runtime.Remoting.Messaging;

using Infragistics.Win.UltraWinEditors;
using DaldeNo.Api;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    [XmlRoot("WidgetPerfMetrics")]
    public class WidgetPerfMetricsDescriptor : WidgetDescriptor
    {
        public WidgetPerfMetricsDescriptor()
        {
            this.width = 322;
            this.height = 264;
        }

        public override WidgetBase CreateControl()
        {
            WidgetPerfMetrics wdgt = new WidgetPerfMetrics();
            wdgt.LoadPositionFromDescriptor(this);
            return wdgt;
        }

        public override WidgetDescriptor GetDescriptor()
        {
            // Returns a fresh descriptor with default size rather than this instance.
            return new WidgetPerfMetricsDescriptor();
        }

    }

}
