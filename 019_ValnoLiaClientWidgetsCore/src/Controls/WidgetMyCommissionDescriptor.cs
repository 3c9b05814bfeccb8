/*
 * Describes the commission widget, serialized as WidgetMyCommission, which starts at the widget's
 * default size and builds the control from this descriptor.
 */
using System.Xml.Serialization;

namespace ValnoLia.Client.Widgets.Core.Controls {
    [XmlRoot("WidgetMyCommission")]
    public class WidgetMyCommissionDescriptor : WidgetDescriptor {
        public WidgetMyCommissionDescriptor() {
            this.width = WidgetMyCommission.defaultWidth;
            this.height = WidgetMyCommission.defaultHeight;
        }

        public override WidgetBase CreateControl() {
            WidgetMyCommission internalWidget = new WidgetMyCommission();
            internalWidget.LoadPositionFromDescriptor(this);
            return internalWidget;
        }

        /// <summary>
        /// Returns a fresh descriptor with default size, not a copy of this one.
        /// </summary>
        public override WidgetDescriptor GetDescriptor() {
            return new WidgetMyCommissionDescriptor();
        }
    }
}
