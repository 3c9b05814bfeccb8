/*
 * Opens the phone chooser and phone finder forms after checking the user's permission on one
 * shared item code. Both methods take the same path: NONE or READ access gets an information box
 * and stops, and any other level creates the form at the origin, stretches it to its MDI client
 * area when reflection finds one, and shows it.
 */
using DaldeNo.Api;
using ValnoLia.Contract.PhoneChooser;
using System.Text;
using System.Windows.Forms;
using wscommon;
using System.Windows.Media;
using System.Windows.Interop;
using MelreVex.Wireless.Client;
using System.Reflection;

namespace ValnoLia.Client.PhoneChooser
{
    /// <summary>
    /// 手机选型管理。
    /// </summary>
    public class PCManager
    {
        /// <summary>
        /// Each refused case shows its message, owned by the main form, and returns before any form
        /// is created.
        /// </summary>
        public void ShowPhoneChooser()
        {
            var permission = WirelessClient.ApplicationClient.ItemPermission("M010A006");

            if (Accessible.NONE == permission)
            {
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.NOTPERMISSION), ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (Accessible.READ == permission)
            {
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.VIEWPERMISSION), ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            PhoneChooserForm form = new PhoneChooserForm();
            //解决最大化时的问题
            form.Location = new System.Drawing.Point(0, 0);
            // Reads the non-public ParentInternal property to reach the MDI client area hosting
            // the form; if the property is missing or the parent is not an MdiClient, the form
            // keeps its default size.
            PropertyInfo pi = form.GetType().GetProperty("ParentInternal", BindingFlags.Instance | BindingFlags.NonPublic);
            if (null != pi)
            {
                MdiClient mdiClient = pi.GetValue(form, null) as MdiClient;
                if (null != mdiClient)
                {
                    // Layout is suspended around the resize so the form lays out its controls once
                    // for the new size.
                    form.SuspendLayout();
                    form.Size = mdiClient.ClientSize;
                    form.ResumeLayout();
                }
            }
            // Show returns at once, leaving the form open after this method ends.
            form.Show();
        }

        /// <summary>
        /// Same permission check and sizing steps as ShowPhoneChooser, applied to the finder form.
        /// </summary>
        public void ShowPhoneFinder()
        {
            var permission = WirelessClient.ApplicationClient.ItemPermission("M010A006");

            if (Accessible.NONE == permission)
            {
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.NOTPERMISSION), ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (Accessible.READ == permission)
            {
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.VIEWPERMISSION), ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Switches WPF rendering for the whole process to software only before the finder form
            // is built; the setting stays in force for later WPF content.
            RenderOptions.ProcessRenderMode = RenderMode.SoftwareOnly;  
            PhoneFinderForm form = new PhoneFinderForm();
            //解决最大化时的问题
            form.Location = new System.Drawing.Point(0, 0);
            PropertyInfo pi = form.GetType().GetProperty("ParentInternal", BindingFlags.Instance | BindingFlags.NonPublic);
            if (null != pi)
            {
                MdiClient mdiClient = pi.GetValue(form, null) as MdiClient;
                if (null != mdiClient)
                {
                    form.SuspendLayout();
                    form.Size = mdiClient.ClientSize;
                    form.ResumeLayout();
                }
            }
            form.Show();
        }
    }
}
