/*
 * Lets the user either confirm an activity update or choose the tax status and tax codes. The
 * dialog result tells the two apart: OK comes from btnOk and Yes comes from the tax button. Tax
 * codes are loaded from the service when the form is built, and loaded again after the tax code
 * manager closes. Any click that sets DialogResult to None keeps the form open, because
 * FormClosing cancels the close in that case.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Forms;

namespace WirelessClient.NewProduct.ProductBulkUpdateScreens
{
    public partial class FrmProductManagerSetActiveAndTaxes : WirelessBaseForm
    {
        public FrmProductManagerSetActiveAndTaxes(ApplicationClient applicationClient)
        {
            InitializeComponent();
            this.applicationClient = applicationClient;
            cbxTaxCode.SetColum(new string[] { "Tax Code" });
            LoadTaxCodes();
        }

        private void btnTaxCodes_Click(object sender, EventArgs e)
        {
            Manage.Products.TaxCodeManager taxCodesManagerScreen = new Manage.Products.TaxCodeManager(applicationClient, false);

            if (taxCodesManagerScreen.isAccessAllowed() == wscommon.Accessible.Yes)
            {
                // Reloading on Closed makes codes added or changed in the manager appear in the
                // picker.
                taxCodesManagerScreen.Closed += new EventHandler(taxCodesManagerScreen_Closed);
                // If the form is not an MDI child, the manager is shown as a dialog owned by the
                // main form and disposed here. Otherwise DoModal takes over.
                if (MdiParent == null)
                {
                    taxCodesManagerScreen.MdiParent = null;
                    taxCodesManagerScreen.ShowDialog(ApplicationClient.ApplicationMainForm);
                    taxCodesManagerScreen.Dispose();
                    return;
                }
                DoModal(taxCodesManagerScreen);
            }
        }

        void taxCodesManagerScreen_Closed(object sender, EventArgs e)
        {
            LoadTaxCodes();
        }

        /// <summary>
        /// Asks for active tax codes only (Active = "Y"). It clears the list before filling it, so
        /// any codes checked before a reload are lost. Each item shows the short name and keeps the
        /// code's ID in Tag.
        /// </summary>
        void LoadTaxCodes()
        {
            MelreVex.Business.Ps_TaxCodesItem reqItems = new MelreVex.Business.Ps_TaxCodesItem();
            reqItems.Active = "Y";

            MelreVex.Wireless.Service.ServiceMessage req = new MelreVex.Wireless.Service.ServiceMessage();
            req.AddQuery("TaxCodes", reqItems);

            MelreVex.Wireless.Service.ServiceMessage res = TransportFacade.GetItems(req, null);

            cbxTaxCode.Control.Items.Clear();

            foreach (MelreVex.Business.Ps_TaxCodesItem item in
                     (BusinessBase.FLCollection)res.GetValue("TaxCodes"))
            {
                ListViewItem lItem = new ListViewItem(new string[] { item.TaxShortName });
                lItem.Tag = item.ID;
                lItem.Checked = false;
                cbxTaxCode.Control.Items.Add(lItem);
            }

            cbxTaxCode.CalculateCaption();
        }

       private void btnOk_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure that you want to update activity?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // The choice keeps the OK result or replaces it with None, and None makes
                // FormClosing cancel the close.
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.None;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Since && binds tighter than ||, this rejects two cases: neither option is checked,
            // or Taxable is checked with no codes selected. Not Taxable with no codes passes.
            if (!rbtnNotTaxable.Checked && !rbtnTaxable.Checked 
                || (rbtnTaxable.Checked && cbxTaxCode.SelectedItems.Count < 1))
            {
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.SelectItemMessage), ResManager.DefaultMessageCaption,
                                                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                DialogResult = DialogResult.None;
            }
            else DialogResult = DialogResult.Yes;
        }

        private void frmProductManagerSetActiveAndTaxes_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.None)
            {
                e.Cancel = true;
            }
        }

        private void Taxable_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so the code picker and its manager button are
            // enabled only while Taxable is checked.
            cbxTaxCode.Enabled = btnTaxCodes.Enabled = rbtnTaxable.Checked;
            if (!rbtnTaxable.Checked)
            {
                // Clears any selected codes when leaving Taxable, so Not Taxable never keeps
                // codes.
                cbxTaxCode.UnSelectAll();
                cbxTaxCode.CalculateCaption();
            }

        }
    }
}
