using System;
using System.Drawing;
using System.Windows.Forms;

using DaldeNo.Api;
using MelreVex.Wireless.Client;
using ValnoLia.Client.DiscountManager.ProfileEditors;
using ValnoLia.Contract.DiscountManager;

namespace ValnoLia.Client.DiscountManager
{
    /// <summary>
    /// Entry points of the discount manager: the profile manager windows, the assignment manager
    /// and the profile pickers other screens use (the assignment grid, the 32-bit linker's
    /// GetPriceProfile by reflection).
    /// </summary>
    public class ProfileManager
    {
        /// <summary>
        /// Lets the user pick an active discount profile; null when the picker is cancelled.
        /// </summary>
        public ProfileData GetDiscountProfile()
        {
            return PickProfile(ManagerType.Discount);
        }

        /// <summary>
        /// Lets the user pick an active price profile; null when the picker is cancelled.
        /// </summary>
        public ProfileData GetPriceProfile()
        {
            return PickProfile(ManagerType.Price);
        }

        /// <summary>
        /// Opens the assignment manager as an MDI window; an open one is brought forward instead.
        /// </summary>
        public void ShowAssignmentManager()
        {
            foreach (Form mdiChild in WirelessClient.ApplicationClient.ApplicationMainForm.MdiChildren)
            {
                if (mdiChild is AssignmentManagerForm && mdiChild.Visible)
                {
                    mdiChild.BringToFront();
                    mdiChild.WindowState = FormWindowState.Normal;
                    return;
                }
            }

            new AssignmentManagerForm(WirelessClient.ApplicationClient.Instance).Show();
        }

        /// <summary>
        /// Opens the profile manager of the manager type (discount or price) as an MDI window, with
        /// the editors and the loader joined to it.
        /// </summary>
        internal void ShowProfileManager(ManagerType managerType)
        {
            ProfileEditorManager editorManager = new ProfileEditorManager();
            ProfileManagerForm form = new ProfileManagerForm(WirelessClient.ApplicationClient.Instance, managerType,
                editorManager.CreateProfile, editorManager.EditProfile, editorManager.DeleteProfile);

            ProfileLoader loader = new ProfileLoader(form);
            ((IProfileLoader)form).OnGetProfile += loader.OnGetProfile;
            ((IProfileLoader)form).OnGetActiveProfile += loader.OnGetActiveProfile;

            form.Show();
        }

        /// <summary>
        /// The profiles of a manager type as the price profile loader service lists them.
        /// </summary>
        private static ProfileListSchema LoadProfiles(ManagerType managerType, bool onlyActive)
        {
            WirelessSvcClient<IPriceProfileLoaderService> service =
                WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IPriceProfileLoaderService>();
            if (service == null)
                throw new NotImplementedException("IPriceProfileLoaderService is not implemented.");

            ManagerTypeSchema request = new ManagerTypeSchema();
            request.ManagerType.AddManagerTypeRow((int)managerType, onlyActive);
            return service.ServiceOperation(o => o.GetProfileList(request));
        }

        private static ProfileData PickProfile(ManagerType managerType)
        {
            ProfileListSchema profiles = LoadProfiles(managerType, true);

            using (ProfilePickerForm picker = new ProfilePickerForm(profiles))
            {
                if (DialogResult.OK != picker.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) || picker.SelectedRow == null)
                    return null;
                return ProfileData.RestoreFromSchema(picker.SelectedRow);
            }
        }

        /// <summary>
        /// Answers a profile manager window's requests for its list.
        /// </summary>
        private class ProfileLoader
        {
            private readonly IProfileLoader _loader;

            internal ProfileLoader(IProfileLoader loader)
            {
                if (loader == null)
                    throw new ArgumentNullException("loader");
                _loader = loader;
            }

            internal void OnGetProfile(ManagerType mgr)
            {
                _loader.DataSource = LoadProfiles(mgr, false);
            }

            internal void OnGetActiveProfile(ManagerType mgr, bool onlyActive)
            {
                _loader.DataSource = LoadProfiles(mgr, onlyActive);
            }
        }

        /// <summary>
        /// A list of the profiles (code and name) to choose one from.
        /// </summary>
        private class ProfilePickerForm : Form
        {
            private readonly ListView _list;

            internal ProfilePickerForm(ProfileListSchema profiles)
            {
                Text = "Select Profile";
                StartPosition = FormStartPosition.CenterParent;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MinimizeBox = false;
                MaximizeBox = false;
                ShowInTaskbar = false;
                ClientSize = new Size(420, 320);

                _list = new ListView();
                _list.View = View.Details;
                _list.FullRowSelect = true;
                _list.MultiSelect = false;
                _list.HideSelection = false;
                _list.Location = new Point(8, 8);
                _list.Size = new Size(404, 268);
                _list.Columns.Add("Code", 120);
                _list.Columns.Add("Profile Name", 260);
                foreach (ProfileListSchema.ProfileListRow row in profiles.ProfileList)
                {
                    ListViewItem item = new ListViewItem(new string[]
                    {
                        row.IsCodeNull() ? string.Empty : row.Code,
                        row.IsProfileNameNull() ? string.Empty : row.ProfileName
                    });
                    item.Tag = row;
                    _list.Items.Add(item);
                }
                _list.DoubleClick += delegate { if (SelectedRow != null) DialogResult = DialogResult.OK; };

                Button ok = new Button();
                ok.Text = "OK";
                ok.Location = new Point(256, 286);
                ok.Size = new Size(75, 24);
                ok.Click += delegate { if (SelectedRow != null) DialogResult = DialogResult.OK; };

                Button cancel = new Button();
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.Location = new Point(337, 286);
                cancel.Size = new Size(75, 24);

                Controls.Add(_list);
                Controls.Add(ok);
                Controls.Add(cancel);
                AcceptButton = ok;
                CancelButton = cancel;
            }

            /// <summary>
            /// The chosen profile's row; null while none is selected.
            /// </summary>
            internal ProfileListSchema.ProfileListRow SelectedRow
            {
                get
                {
                    return _list.SelectedItems.Count == 0 ? null : _list.SelectedItems[0].Tag as ProfileListSchema.ProfileListRow;
                }
            }
        }
    }
}
