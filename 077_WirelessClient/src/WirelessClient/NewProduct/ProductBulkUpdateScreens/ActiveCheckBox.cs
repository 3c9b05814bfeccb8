/*
 * Lets the user turn on a disabled check box by clicking on it. A disabled control gets no mouse
 * events, so the check box listens to MouseDown on its form instead. A left click strictly inside
 * its Location/Width/Height rectangle enables it and also enables the form's btnOk.
 */
using System;
using System.Windows.Forms;

namespace WirelessClient.NewProduct.ProductBulkUpdateScreens
{
    public class ActiveCheckBox : CheckBox
    {
        
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // FindForm returns null until the control sits in a form's control tree, so the
            // subscription is only made once a form is found.
            Form parent = FindForm();
            if ( parent != null)
            {
                parent.MouseDown += new MouseEventHandler(parent_MouseDown);
            }
        }

        private void parent_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left )
            {
                if (!Enabled)
                {
                    if ((e.X > Location.X) && (e.X < Location.X + Width))
                    {
                        if ((e.Y > Location.Y) && (e.Y < Location.Y + Height))
                        {
                            Enabled = true;
                            ((FrmProductManagerSetActiveAndTaxes)sender).btnOk.Enabled = true;
                        }
                    }
                }
            }
        }
    }



}
