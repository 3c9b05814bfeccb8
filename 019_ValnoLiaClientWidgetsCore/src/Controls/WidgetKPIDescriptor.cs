/*
 * Stores which KPI a widget shows, serialized under the WidgetKPI element with its KPIID. It
 * builds the KPI widget control and edits the caption and KPIID through a dialog. It also carries
 * KPIID along when descriptor data is copied, moved or assigned between descriptors.
 */
using ValnoLia.Client.Widgets.Core.Resources;
using Infragistics.Win.UltraWinGauge;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ValnoLia.Client.Widgets.Core.Controls {
    [XmlRoot("WidgetKPI")]
    public class WidgetKPIDescriptor : WidgetDescriptor {
        [XmlElement("KPIID")]public int KPIID;

        public override WidgetBase CreateControl() {
            WidgetKPI widgetKPI = new WidgetKPI();

            // Overwrites any stored width and height with the widget defaults before
            // LoadPositionFromDescriptor is called with this descriptor.
            width = WidgetKPI.defaultWidth;
            height = WidgetKPI.defaultHeight;

            widgetKPI.LoadPositionFromDescriptor(this);

            return widgetKPI;
        }

        public override DialogResult ShowEditDialog() {
            var d = new Dialogs.EditWidgetKPI();

            d.WidgetCaption = this.caption;
            d.KPIs = this.manager.GetKPIs();
            d.SelectItem(this.KPIID);

            // Caption and KPIID change only when the dialog returns OK. Any other result leaves
            // the descriptor as it was, and the dialog is disposed in both cases.
            var result = d.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK) {
                this.caption = d.WidgetCaption;
                this.KPIID = d.KPI.Id;
            }

            d.Dispose();
            return result;
        }

        /// <summary>
        /// Returns a new, empty descriptor of this type, not a copy of this one.
        /// </summary>
        public override WidgetDescriptor GetDescriptor() {
            return new WidgetKPIDescriptor();
        }

        public override void CopyParentInfo(WidgetDescriptor childWidget) {
            base.CopyParentInfo(childWidget);

            var wKPI = childWidget as WidgetKPIDescriptor;
            wKPI.KPIID = this.KPIID;
        }

        public override void MoveParentInfo(WidgetDescriptor parentWidget) {
            base.MoveParentInfo(parentWidget);

            var wKPI = parentWidget as WidgetKPIDescriptor;
            wKPI.KPIID = this.KPIID;
        }

        public override void AssignPosAndDataFrom(WidgetDescriptor sourceDescriptor) {
            base.AssignPosAndDataFrom(sourceDescriptor);

            var wkpi = sourceDescriptor as WidgetKPIDescriptor;
            // If the source is a different descriptor type, only the base data is assigned and
            // this KPIID is kept.
            if (wkpi == null) return;

            this.KPIID = wkpi.KPIID;
        }
    }
}
