/*
 * Describes a web widget that XML serialization reads or writes under a WidgetWeb root, with its
 * url as an element, and turns that description into a WidgetWeb control placed from the
 * descriptor's position. The edit dialog changes url and caption only when the user confirms.
 * Copy, move and assign methods carry url along with the base class data between descriptors.
 */
using System.Xml.Serialization;
using ValnoLia.Client.Widgets.Core.Dialogs;

namespace ValnoLia.Client.Widgets.Core.Controls
{    
    [XmlRoot("WidgetWeb")]
    public class WidgetWebDescriptor : WidgetDescriptor
    {
        [XmlElement("url")]
        public string url;

        public override WidgetBase CreateControl()
        {
            WidgetWeb newWidget = new WidgetWeb();
            newWidget.LoadPositionFromDescriptor(this);
            return newWidget;
        }


        public override System.Windows.Forms.DialogResult ShowEditDialog()
        {
            EditWidgetWeb dlg = new EditWidgetWeb();
            dlg.WidgetCaption = caption;
            dlg.Url = url;

            // On any result other than OK, url and caption keep their old values; the dialog is
            // disposed either way.
            System.Windows.Forms.DialogResult res = dlg.ShowDialog();
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                url = dlg.Url;
                caption = dlg.WidgetCaption;
            }

            dlg.Dispose();
            return res;
        }

        public override WidgetDescriptor GetDescriptor()
        {
            // Returns a fresh descriptor; url and caption are not copied here.
            return new WidgetWebDescriptor();
        }

        public override void CopyParentInfo(WidgetDescriptor childWidget)
        {
            base.CopyParentInfo(childWidget);
            WidgetWebDescriptor webChildWidget = childWidget as WidgetWebDescriptor;
            webChildWidget.url = url;
        }

        public override void MoveParentInfo(WidgetDescriptor parentWidget)
        {
            base.MoveParentInfo(parentWidget);
            WidgetWebDescriptor webParentWidget = parentWidget as WidgetWebDescriptor;
            webParentWidget.url = url;
            // After moving, this descriptor's url becomes empty, so the value lives only in the
            // parent.
            url = "";
        }

        public override void AssignPosAndDataFrom(WidgetDescriptor sourceDescriptor)
        {
            base.AssignPosAndDataFrom(sourceDescriptor);
            WidgetWebDescriptor sourceWeb = sourceDescriptor as WidgetWebDescriptor;
            // A source of another descriptor type still gets the base position and data copied;
            // only url is skipped.
            if (sourceWeb == null) return;
            url = sourceWeb.url;
        }
    }
}
