using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Client.CreditChecks
{
    /// <summary>
    /// Lets the user pick one of the credit check sites (rows with ID and Name); OK gives the
    /// chosen site's ID in SelectedSiteID.
    /// </summary>
    public class CheckSiteChooserForm : Form
    {
        private readonly ListBox listSites;
        private readonly Button buttonOK;
        private readonly Button buttonCancel;

        /// <param name="sites">The sites to offer, with the columns ID and Name.</param>
        public CheckSiteChooserForm(DataTable sites)
        {
            this.Text = "Credit Check Sites";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(300, 260);

            listSites = new ListBox();
            listSites.Location = new Point(8, 8);
            listSites.Size = new Size(284, 210);
            listSites.DataSource = sites;
            listSites.DisplayMember = "Name";
            listSites.ValueMember = "ID";
            listSites.DoubleClick += new EventHandler(listSites_DoubleClick);

            buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.Location = new Point(136, 228);
            buttonOK.DialogResult = DialogResult.OK;

            buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.Location = new Point(217, 228);
            buttonCancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(listSites);
            this.Controls.Add(buttonOK);
            this.Controls.Add(buttonCancel);
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
        }

        /// <summary>The ID of the site selected in the list; -1 when none is.</summary>
        public int SelectedSiteID
        {
            get { return listSites.SelectedValue == null ? -1 : Convert.ToInt32(listSites.SelectedValue); }
        }

        private void listSites_DoubleClick(object sender, EventArgs e)
        {
            if (listSites.SelectedValue != null)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
