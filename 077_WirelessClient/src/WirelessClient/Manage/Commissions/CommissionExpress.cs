/*
 * Collects optional filters (carrier, store, date range, monthly fee range) and a required
 * commission amount, then sends one "CustomersSpecs.CommissionExpress" request to the server to
 * apply that amount. The constructor runs the access check before any controls are built, then
 * fills the store and carrier lists. btnRun_Click validates the input, asks for confirmation and
 * adds only the filters that have values. onResponse refreshes the owning CommissionsManager's
 * search once the reply succeeds.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Resources;

using wscommon;
using MelreVex.Wireless.Client;

#endregion

namespace WirelessClient.Manage.Commissions
{
	/// <summary>
	/// Sets the commission amount for all matching activations at once.
	/// </summary>
    public class CommissionExpress : WirelessBaseForm
    {
        /// <summary>
        /// Owner of this form: it supplies applicationClient and the MDI parent, and its search is
        /// rerun after a successful run.
        /// </summary>
        public CommissionsManager commissionsManager;
        private System.Windows.Forms.Label lblDatesAnd;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblAccessFeeAnd;
        private NorneMex.MaskedTextBox txtAccessFeeTo;
        private NorneMex.MaskedTextBox txdAccessFeeFrom;
        private NorneMex.MaskedTextBox txtCommissionAmount;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblCarriers;
        private System.Windows.Forms.Label lblAccessFee;
        private System.Windows.Forms.Label lblDates;
        private System.Windows.Forms.Label lblCommissionAmount;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtStartDate;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtEndDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxUserStores;
        private WW.Controls.DropDownBox cbxCarriers;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Creates the form for the given commissions manager.
        /// </summary>
        public CommissionExpress(CommissionsManager commissionsManager)
        {
            this.commissionsManager = commissionsManager;
            applicationClient = commissionsManager.applicationClient;
            this.MdiParent = commissionsManager.applicationClient;
            Signature = "M014A001S001F005";

            // Without access the constructor returns before InitializeComponent, so no controls
            // are created and the lists below are never filled.
            if (isAccessAllowed() != Accessible.YES) return;

            InitializeComponent();

            // The ID column of this table becomes storeID in btnRun_Click, where an ID of 0 sends
            // no store filter.
            this.cbxUserStores.DataSource = applicationClient.MyPermissionManager.GetAllowedStoresForItemDataTable
                (new wscommon.UserAccessControl.ItemSignature("M014A001S001F005"), true, false);

            cbxUserStores.DisplayMember = "NickName";
            cbxUserStores.ValueMember = "ID";
            // Selecting index 0 requires at least one allowed store; if the table is empty, this
            // line throws.
            cbxUserStores.SelectedIndex = 0;

            ApplicationClient.LoadCarriersComboBox(cbxCarriers, true);
            // In btnRun_Click a SelectedKey of 0 sends no carrierID, so a key of 0 applies to all
            // carriers.
            cbxCarriers.SelectedIndex = 0;

            commissionsManager.WindowState = FormWindowState.Normal;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base form disposes the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CommissionExpress));
            this.lblDatesAnd = new System.Windows.Forms.Label();
            this.lblAccessFeeAnd = new System.Windows.Forms.Label();
            this.txtAccessFeeTo = new NorneMex.MaskedTextBox();
            this.txdAccessFeeFrom = new NorneMex.MaskedTextBox();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtCommissionAmount = new NorneMex.MaskedTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblCarriers = new System.Windows.Forms.Label();
            this.lblAccessFee = new System.Windows.Forms.Label();
            this.lblDates = new System.Windows.Forms.Label();
            this.lblCommissionAmount = new System.Windows.Forms.Label();
            this.txtStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtEndDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxUserStores = new System.Windows.Forms.ComboBox();
            this.cbxCarriers = new WW.Controls.DropDownBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDatesAnd
            // 
            this.lblDatesAnd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDatesAnd.Location = new System.Drawing.Point(312, 80);
            this.lblDatesAnd.Name = "lblDatesAnd";
            this.lblDatesAnd.Size = new System.Drawing.Size(24, 24);
            this.lblDatesAnd.TabIndex = 5;
            this.lblDatesAnd.Text = "and";
            this.lblDatesAnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAccessFeeAnd
            // 
            this.lblAccessFeeAnd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccessFeeAnd.Location = new System.Drawing.Point(312, 112);
            this.lblAccessFeeAnd.Name = "lblAccessFeeAnd";
            this.lblAccessFeeAnd.Size = new System.Drawing.Size(24, 24);
            this.lblAccessFeeAnd.TabIndex = 9;
            this.lblAccessFeeAnd.Text = "and";
            this.lblAccessFeeAnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAccessFeeTo
            // 
            this.txtAccessFeeTo.Currency = null;
            this.txtAccessFeeTo.Location = new System.Drawing.Point(344, 112);
            this.txtAccessFeeTo.Masked = NorneMex.Mask.CURRENCY;
            this.txtAccessFeeTo.Name = "txtAccessFeeTo";
            this.txtAccessFeeTo.Size = new System.Drawing.Size(88, 20);
            this.txtAccessFeeTo.TabIndex = 4;
            this.txtAccessFeeTo.Text = "";
            // 
            // txdAccessFeeFrom
            // 
            this.txdAccessFeeFrom.Currency = null;
            this.txdAccessFeeFrom.Location = new System.Drawing.Point(200, 112);
            this.txdAccessFeeFrom.Masked = NorneMex.Mask.CURRENCY;
            this.txdAccessFeeFrom.Name = "txdAccessFeeFrom";
            this.txdAccessFeeFrom.Size = new System.Drawing.Size(88, 20);
            this.txdAccessFeeFrom.TabIndex = 3;
            this.txdAccessFeeFrom.Text = "";
            // 
            // btnRun
            // 
            this.btnRun.Image = (System.Drawing.Image)resources.GetObject("btnRun.Image");
            this.btnRun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRun.Location = new System.Drawing.Point(248, 192);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(88, 24);
            this.btnRun.TabIndex = 6;
            this.btnRun.Text = "Run";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = (System.Drawing.Image)resources.GetObject("btnCancel.Image");
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(344, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtCommissionAmount
            // 
            this.txtCommissionAmount.Currency = null;
            this.txtCommissionAmount.Location = new System.Drawing.Point(200, 144);
            this.txtCommissionAmount.Masked = NorneMex.Mask.CURRENCY;
            this.txtCommissionAmount.Name = "txtCommissionAmount";
            this.txtCommissionAmount.Size = new System.Drawing.Size(88, 20);
            this.txtCommissionAmount.TabIndex = 5;
            this.txtCommissionAmount.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 176);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(424, 8);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            // 
            // lblCarriers
            // 
            this.lblCarriers.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarriers.Location = new System.Drawing.Point(32, 16);
            this.lblCarriers.Name = "lblCarriers";
            this.lblCarriers.Size = new System.Drawing.Size(160, 24);
            this.lblCarriers.TabIndex = 20;
            this.lblCarriers.Text = "Set commissions for carrier(s)";
            this.lblCarriers.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAccessFee
            // 
            this.lblAccessFee.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccessFee.Location = new System.Drawing.Point(40, 112);
            this.lblAccessFee.Name = "lblAccessFee";
            this.lblAccessFee.Size = new System.Drawing.Size(152, 24);
            this.lblAccessFee.TabIndex = 22;
            this.lblAccessFee.Text = "With monthly fee between";
            this.lblAccessFee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDates
            // 
            this.lblDates.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDates.Location = new System.Drawing.Point(40, 80);
            this.lblDates.Name = "lblDates";
            this.lblDates.Size = new System.Drawing.Size(152, 24);
            this.lblDates.TabIndex = 21;
            this.lblDates.Text = "Between dates";
            this.lblDates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCommissionAmount
            // 
            this.lblCommissionAmount.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommissionAmount.Location = new System.Drawing.Point(8, 144);
            this.lblCommissionAmount.Name = "lblCommissionAmount";
            this.lblCommissionAmount.Size = new System.Drawing.Size(192, 24);
            this.lblCommissionAmount.TabIndex = 23;
            this.lblCommissionAmount.Text = "Commission amount should be set to";
            this.lblCommissionAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStartDate
            // 
            this.txtStartDate.Location = new System.Drawing.Point(200, 80);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(88, 21);
            this.txtStartDate.TabIndex = 1;
            // 
            // txtEndDate
            // 
            this.txtEndDate.Location = new System.Drawing.Point(344, 80);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(88, 21);
            this.txtEndDate.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(144, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 16);
            this.label2.TabIndex = 57;
            this.label2.Text = "In Store";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxUserStores
            // 
            this.cbxUserStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUserStores.Location = new System.Drawing.Point(200, 48);
            this.cbxUserStores.Name = "cbxUserStores";
            this.cbxUserStores.Size = new System.Drawing.Size(232, 21);
            this.cbxUserStores.TabIndex = 56;
            // 
            // cbxCarriers
            // 
            this.cbxCarriers.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxCarriers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCarriers.Items.AddRange(new object[] {
            "Store",
            "Vendor",
            "Customer"});
            this.cbxCarriers.Location = new System.Drawing.Point(200, 16);
            this.cbxCarriers.Name = "cbxCarriers";
            this.cbxCarriers.SelectedKey = 0;
            this.cbxCarriers.Size = new System.Drawing.Size(232, 21);
            this.cbxCarriers.TabIndex = 58;
            // 
            // CommissionExpress
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(442, 223);
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                           this.cbxCarriers,
                                                                           this.label2,
                                                                           this.cbxUserStores,
                                                                           this.txtEndDate,
                                                                           this.txtStartDate,
                                                                           this.lblCommissionAmount,
                                                                           this.lblAccessFee,
                                                                           this.lblDates,
                                                                           this.lblCarriers,
                                                                           this.groupBox1,
                                                                           this.txtCommissionAmount,
                                                                           this.btnCancel,
                                                                           this.btnRun,
                                                                           this.lblAccessFeeAnd,
                                                                           this.txtAccessFeeTo,
                                                                           this.txdAccessFeeFrom,
                                                                           this.lblDatesAnd});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CommissionExpress";
            this.Text = "Commission Express";
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).EndInit();
            this.ResumeLayout(false);

        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without sending anything.
            Close();
        }

        private void btnRun_Click(object sender, System.EventArgs e)
        {
            // The amount is the only required field; every filter may be left empty and is then
            // left out of the request.
            if (txtCommissionAmount.Currency == null)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.Manage_Commission_Please_Enter_Commission_Amount));
                return;
            }
            if (MessageBox.Show(this, ResManager.GetString(ResourceMessage.Manage_Commission_Confirm_Apply_Commission), "Run Commission Express", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            RequestMessage request = new RequestMessage("CustomersSpecs.CommissionExpress");

            if(cbxCarriers.SelectedKey.Equals(0) == false)
                request.addParameter("carrierID", cbxCarriers.SelectedKey);

            // An ID of 0 adds no storeID, so the run is not limited to one store.
            if(Convert.ToInt64(((DataRowView) cbxUserStores.SelectedItem)["ID"]) != 0)
                request.addParameter("storeID", Convert.ToInt64(((DataRowView) cbxUserStores.SelectedItem)["ID"]));

            if (txtStartDate.Value != null)
                request.addParameter("startdate", Convert.ToDateTime(txtStartDate.Value).ToShortDateString());

            if (txtEndDate.Value != null)
                request.addParameter("enddate", Convert.ToDateTime(txtEndDate.Value).AddDays(1).ToShortDateString());

            if (txdAccessFeeFrom.Currency != null)
                request.addParameter("accessfeefrom", txdAccessFeeFrom.Currency.ToString());
                
            if (txtAccessFeeTo.Currency != null)
                request.addParameter("accessfeeto", txtAccessFeeTo.Currency.ToString());
        
            // Currency cannot be null here because of the check at the top of the method.
            request.addParameter("amount", txtCommissionAmount.Currency.ToString());

            // onResponse is passed as the callback and receives the server's reply string.
            SendRequest(new onResponseFunctionPointer(onResponse), request.ToString());
        }

        private void onResponse(string response)
        {
            // The search is refreshed and success is reported only when TryResponse accepts the
            // reply; otherwise nothing more happens here.
            if (TryResponse(response) == true)
            {
                commissionsManager.BeginSearch();
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.Manage_Commission_Commission_Applied));
            }
        }
    }
}
