/*
 * Lets a user change their password through a WPF control hosted in a WinForms form. On load it
 * requests the SYS_users row for the given name into the form's own dataset and keeps the stored
 * password. The Set handler checks the typed old password against that stored value. It then
 * checks that the new password is not empty and matches its confirmation, and only then sends an
 * update. The update's callback re-enables the control and disposes the form on success. The load
 * must finish before Set can pass, since the stored password is null until then.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;

using WW.Common.Data;
using wscommon;
using MelreVex.Wireless.Client;


namespace WirelessClient.Manage.Admin.UserManagement
{
    /// <summary>
    /// Summary description for ChangeOfPasswors.
    /// </summary>
    public class ChangeOfPasswordWPF : WirelessBaseForm
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Integration.ElementHost elementHost;
        private ChangeOfPasswordControl ctrlChangeOfPwd;


        private String username = String.Empty;
        /// <summary>
        /// Filled by onLoadResponse from the userpassword column; while it is null, the
        /// old-password check fails for any non-null entry.
        /// </summary>
        private String strOldPassword = null;
        private int iTries = 3;

        public ChangeOfPasswordWPF(ApplicationClient applicationClient, String userName)
        {
            InitializeComponent();

            ctrlChangeOfPwd.Set_Click += new EventHandler(ctrlChangeOfPwd_Set_Click);
            ctrlChangeOfPwd.Close_Click += new EventHandler(ctrlChangeOfPwd_Close_Click);

            this.applicationClient = applicationClient;
            MdiParent = applicationClient;
            ctrlChangeOfPwd.UserName = username = userName;

            // A dataset of the form's own, so the SYS_users row loaded here stays apart from
            // ApplicationClient.dataset.
            this.dataset = new WirelessDataSet();
        }

        /// <summary>
        /// Doubles single quotes for a WHERE literal, so O'Neil becomes O''Neil; null passes
        /// through as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void ChangeOfPasswordWPF_Load(object sender, EventArgs e)
        {
            // Get user's Password
            SelectMessage msg = new SelectMessage(dataset.SYS_users.TableName);
            msg.Where = "username = '" + EscapeSqlValue(this.username) + "'";

            SendRequest(new onResponseFunctionPointer(onLoadResponse), msg.ToString());
        }

        private void ctrlChangeOfPwd_Set_Click(object sender, EventArgs e)
        {
            // Ordinary string comparison with the stored value; a wrong entry returns without
            // clearing any field.
            if (strOldPassword != this.ctrlChangeOfPwd.OldPassword)
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.ChangePasswdOldPwdIncorrect),
                    MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (ctrlChangeOfPwd.Password.Length == 0)
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.ChangePasswdNoNewPwd),
                    MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!ctrlChangeOfPwd.Password.Equals(ctrlChangeOfPwd.PasswordConfirm))
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.ChangePasswdMismatch),
                    MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On a mismatch both new-password fields are cleared so they are entered again
                // together.
                ctrlChangeOfPwd.Password = "";
                ctrlChangeOfPwd.PasswordConfirm = "";
                return;
            }

            UpdateMessage mssg = new UpdateMessage(dataset.SYS_users.TableName);

            mssg.setParameter("userpassword", ctrlChangeOfPwd.Password);

            // Uses the control's UserName, which the constructor set to the same name the load
            // queried.
            mssg.Where = " username='" + EscapeSqlValue(ctrlChangeOfPwd.UserName) + "'";

            if (SendRequest(new onResponseFunctionPointer(onResponse), mssg.ToString()))
            {
                // Set stays disabled until onResponse, so the update cannot be sent twice while
                // one is pending.
                ctrlChangeOfPwd.SetEnabled = false;
            }
        }

        private void ctrlChangeOfPwd_Close_Click(object sender, EventArgs e)
        {
            Dispose(true);
        }

        private void onLoadResponse(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    ResponseMessage resp = ResponseMessage.RestoreObject(response);

                    DataTable currentTable = dataset.SYS_users;
                    // Cleared first so the first row read below comes from this response only.
                    currentTable.Clear();

                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new StringReader(resp.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);
                    }

                    // If no row matches, strOldPassword keeps its previous value.
                    if (currentTable.Rows.Count > 0)
                    {
                        strOldPassword = currentTable.Rows[0]["userpassword"].ToString();
                    }
                }
                catch (Exception exp)
                {
                    // A failure is logged, not shown, so Set will then reject the old password.
                    ApplicationClient.WriteExceptionToLog(exp);
                }
            }
        }

        private void onResponse(string response)
        {
            // Re-enabled before the response is checked, so a failed update leaves the control
            // usable.
            ctrlChangeOfPwd.SetEnabled = true;

            if (TryResponse(response))
            {
                try
                {
                    MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.ChangePasswdSucceeded),
                        MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
                    this.Dispose(true);
                }
                catch { }
            }
            // Runs on every path, so a failed attempt still clears the new password, while the
            // confirmation field keeps its text.
            ctrlChangeOfPwd.Password = "";
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.ctrlChangeOfPwd = new ChangeOfPasswordControl();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.SuspendLayout();

            //elementHost
            this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost.TabStop = false;
            this.elementHost.Location = new Point(0, 0);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(315, 205);
            this.elementHost.TabIndex = 1;
            this.elementHost.Child = this.ctrlChangeOfPwd;

            //this
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(315, 205);
            base.Controls.Add(this.elementHost);
            this.Name = "ChangeOfPasswordWPF";
            this.Text = "Change of password";
            this.Load += new System.EventHandler(ChangeOfPasswordWPF_Load);
            base.Controls.SetChildIndex(this.elementHost, 0);
            base.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }
}
