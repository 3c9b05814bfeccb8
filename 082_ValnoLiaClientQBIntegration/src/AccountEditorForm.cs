/*
 * A dialog, shown as an MDI child of the main window, edits one chart-of-account row from a
 * response schema or creates a new account. The constructor fills the type list and fields from
 * that schema, and any later edit sets a shared change flag. OK runs the control validators and
 * then saves, sending a one-row modify request through the account service and keeping the ID the
 * server returns. The closing logic, in FormClosing and WndProc, reads the change flag and
 * DialogResult to choose between closing, prompting and saving.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using ValnoLia.Contract.QBIntegration;
using ValnoLia.Documents.UI;

using MelreVex.Wireless.Client;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using WirelessClient;

using ValnoLia.Client.QBIntegration.Properties;

namespace ValnoLia.Client.QBIntegration
{
    internal class AccountEditorForm : WirelessBaseForm
    {
        /// <summary>
        /// Schema passed in by the caller. It supplies the account types and, when editing, the row
        /// at index; saveData reads the edited row's ID from it again.
        /// </summary>
        private ChartOfAccountResponseSchema data;
        /// <summary>
        /// Row position in ChartOfAccountResponse being edited; -1 or less means a new account.
        /// </summary>
        private int index;
        /// <summary>
        /// Set by every edit handler. The constructor clears it last because filling the controls
        /// raises those same change events.
        /// </summary>
        private bool hasChanging;
        /// <summary>
        /// ID of the edited row. For a new account it stays 0 until a save stores the ID returned
        /// by the server.
        /// </summary>
        private int id;

        private const int WM_CLOSE = 0x0010;

        private System.ComponentModel.IContainer components;
        private UltraTextEditor txtAccount;
        private UltraTextEditor txtName;
        private ComboBox cmbType;
        private CheckBox chkActive;
        private UltraGroupBox grpInfo;
        private UltraLabel lblCreateUser;
        private UltraLabel lblCreatedDate;
        private UltraLabel lblModifiedDate;
        private UltraLabel ultraLabel2;
        private UltraLabel lblModifiedUser;
        private ErrorProvider errorProvider;

        /// <summary>
        /// accountTypeID of -1 leaves the type free; any other value that matches a listed type
        /// selects it and locks the combo.
        /// </summary>
        internal AccountEditorForm(ChartOfAccountResponseSchema schema, int idx, int accountTypeID)
        {
            this.data = schema;
            this.index = idx;

            InitializeComponent();
            if (!this.DesignMode)
            {
                this.MdiParent = ApplicationClient.ApplicationMainForm;
                Icon = ApplicationClient.ApplicationMainForm.Icon;
            }

            // Populate Account Types
            cmbType.Items.Add(new ComboItem(-1, "<Select Type>"));
            foreach (ChartOfAccountResponseSchema.AccountTypesRow row in schema.AccountTypes)
            {
                cmbType.Items.Add(new ComboItem(row.ID, row.Name));
            }
            cmbType.SelectedIndex = 0;

            // Populate account data
            if (-1 < this.index)        // Edit document
            {
                ChartOfAccountResponseSchema.ChartOfAccountResponseRow data = schema.ChartOfAccountResponse[index];
                txtAccount.Text = data.AccountNumber;
                txtName.Text = data.AccountName;
                id = data.ID;
                // If no listed type matches the row's AccountTypeID, the placeholder stays
                // selected and validation will block saving.
                foreach (ComboItem item in cmbType.Items)
                {
                    if (item.ID == data.AccountTypeID)
                    {
                        cmbType.SelectedItem = item;
                        break;
                    }
                }
                chkActive.Checked = data.isActive;

                lblCreateUser.Text = data.CreatedUser;
                // Timestamps arrive as text in US format and are shown in the current UI culture;
                // modified fields can be null and then show blank.
                lblCreatedDate.Text = DateTime.Parse(data.CreatedTS, new CultureInfo("en-US")).ToString(Thread.CurrentThread.CurrentUICulture);                
                lblModifiedUser.Text = data.IsModifiedUserNull() ? string.Empty : data.ModifiedUser;
                lblModifiedDate.Text = data.IsModifiedTSNull() ? string.Empty : DateTime.Parse(data.ModifiedTS, new CultureInfo("en-US")).ToString(Thread.CurrentThread.CurrentUICulture);
            }
            else                        // New document
            {
                // For a new account the current user and local time are shown only for display;
                // saveData does not send them.
                lblCreateUser.Text = ApplicationClient.Instance.cltCommunicationManager.UserName;
                lblCreatedDate.Text = DateTime.Now.ToString();
            }

            if (-1 != accountTypeID)
            {
                // When the forced ID is not in the list, the combo stays enabled and keeps its
                // earlier selection.
                foreach (ComboItem item in cmbType.Items)
                {
                    if (item.ID == accountTypeID)
                    {
                        cmbType.SelectedItem = item;
                        cmbType.Enabled = false;
                        break;
                    }
                }
            }

            hasChanging = false;
        }

        internal int ID
        {
            get { return id; }
        }

        /// <summary>
        /// A one-shot 250 ms timer moves focus to the account number after the form is shown. The
        /// timer belongs to components, so Dispose releases it.
        /// </summary>
        private void AccountEditorForm_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer(this.components);
            timer.Tick += (object s, EventArgs ea) =>
            {
                timer.Stop();

                txtAccount.Focus();
                this.Activate();
                this.Focus();
            };
            timer.Interval = 250;
            timer.Start();
        }

        #region Button event handlers

        /// <summary>
        /// ValidateChildren runs the Validating handlers below. DialogResult becomes OK only after
        /// a successful save, so FormClosing then closes without a prompt.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.ValidateChildren())
            {
                if (saveData())
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Clearing the change flag lets FormClosing close straight away without asking.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            hasChanging = false;
            this.Close();
        }

        #endregion

        #region Validation event handlers

        private void OnTextChanged(object sender, EventArgs e)
        {
            hasChanging = true;
        }

        private void txtAccount_Validating(object sender, CancelEventArgs e)
        {
            // While cancelling, the error is cleared and validation is skipped, so an empty field
            // cannot hold the form open.
            if (DialogResult.Cancel == this.DialogResult)
            {
                errorProvider.SetError(txtAccount, string.Empty);
                return;
            }
            
            if (string.IsNullOrEmpty(txtAccount.Text))
            {
                e.Cancel = true;
                errorProvider.SetError(txtAccount, Resources.ErrorAccountNumberEmpty);
            }
        }

        private void txtAccount_Validated(object sender, EventArgs e)
        {
            errorProvider.SetError(txtAccount, string.Empty);
        }

        private void txtName_Validating(object sender, CancelEventArgs e)
        {
            if (DialogResult.Cancel == this.DialogResult)
            {
                errorProvider.SetError(txtName, string.Empty);
                return;
            }

            if (string.IsNullOrEmpty(txtName.Text))
            {
                e.Cancel = true;
                errorProvider.SetError(txtName, Resources.ErrorAccountNameEmpty);
            }
        }

        private void txtName_Validated(object sender, EventArgs e)
        {
            errorProvider.SetError(txtName, string.Empty);
        }

        private void cmbType_Validating(object sender, CancelEventArgs e)
        {
            if (DialogResult.Cancel == this.DialogResult)
            {
                errorProvider.SetError(cmbType, string.Empty);
                return;
            }

            // Rejects both the placeholder (0) and no selection (-1).
            if (0 >= cmbType.SelectedIndex)
            {
                e.Cancel = true;
                errorProvider.SetError(cmbType, Resources.ErrorAccountTypeNotSelected);
            }
        }

        private void cmbType_Validated(object sender, EventArgs e)
        {
            errorProvider.SetError(cmbType, string.Empty);
        }

        #endregion

        /// <summary>
        /// The order of checks: with no changes it closes as Cancel, and after a successful OK it
        /// closes. Any other close asks whether to save first.
        /// </summary>
        private void AccountEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!hasChanging)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            if (DialogResult.OK == this.DialogResult)
            {
                return;
            }

            DialogResult answer = MessageBox.Show(ResManager.GetString(ResourceMessage.CloseResourceWithChange),
                ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (DialogResult.Cancel == answer)
            {
                e.Cancel = true;
            }
            else if (DialogResult.Yes == answer)
            {
                // If validation or saving fails, DialogResult is reset to None and the close is
                // cancelled, so the form stays open with its errors shown.
                this.DialogResult = DialogResult.OK;
                if (!this.ValidateChildren() || !this.saveData())
                {
                    this.DialogResult = DialogResult.None;
                    e.Cancel = true;
                }
            }
            else if (DialogResult.No == answer)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Any WM_CLOSE that arrives while the result is not OK clears the change flag and sets
        /// Cancel before base processing raises FormClosing.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (WM_CLOSE == m.Msg && DialogResult.OK != this.DialogResult)
            {
                hasChanging = false;
                this.DialogResult = DialogResult.Cancel;
            }
            base.WndProc(ref m);
        }

        private bool saveData()
        {
            // Only an edit carries an ID. A new row leaves ID unset, which the server takes as an
            // insert.
            int id = -1;
            if (-1 < index)
            {
                id = data.ChartOfAccountResponse[index].ID;
            }                                                   

            ChartOfAccountModifySchema request = new ChartOfAccountModifySchema();
            ChartOfAccountModifySchema.AccountRow row = request.Account.NewAccountRow();
            if (-1 < id)
            {
                row.ID = id;
            }
            // Values are trimmed before sending.
            row.AccountNumber = txtAccount.Text.Trim();
            row.AccountName = txtName.Text.Trim();
            row.AccountTypeID = ((ComboItem)cmbType.SelectedItem).ID;
            row.isActive = chkActive.Checked;
            row.ModifiedUser = ApplicationClient.Instance.cltCommunicationManager.UserName;
            row.ImportRow = -1;
            request.Account.AddAccountRow(row);

            try
            {
                ChartOfAccountResponseSchema response = COAService.Instance.ServiceOperation<ChartOfAccountResponseSchema>(
                    delegate(IChartOfAccountManagerService service)
                    {
                        return service.ModifyAccount(request);            
                    }, null);
                // A returned ID of -1 marks a failure, and that row's AccountNumber holds the
                // message shown to the user. An empty response still counts as success but leaves
                // id unchanged.
                if (0 < response.ChartOfAccountResponse.Count)
                {
                    ChartOfAccountResponseSchema.ChartOfAccountResponseRow returnedRow = response.ChartOfAccountResponse[0];
                    if (-1 == returnedRow.ID)
                    {
                        MessageBox.Show(ApplicationClient.ApplicationMainForm, returnedRow.AccountNumber, 
                           ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    this.id = returnedRow.ID;
                }
            }
            catch (Exception ex)
            {
                // The exception goes to the workspace handler. Returning false keeps the dialog
                // open.
                WorkspaceCore.HandleException(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// components owns the error provider and the focus timer created in Load.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Every editor's change event goes to OnTextChanged. Both buttons skip
        /// validation on click, and AutoValidate lets focus leave a field that failed validation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            UltraGroupBox grpAccount;
            UltraLabel lblType;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraLabel lblName;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraLabel lblAccount;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            UltraLabel lblCreatedBy;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            UltraLabel lblCreatedOn;
            UltraLabel lblModifiedBy;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.txtName = new UltraTextEditor();
            this.txtAccount = new UltraTextEditor();
            this.grpInfo = new UltraGroupBox();
            this.lblModifiedDate = new UltraLabel();
            this.ultraLabel2 = new UltraLabel();
            this.lblModifiedUser = new UltraLabel();
            this.lblCreatedDate = new UltraLabel();
            this.lblCreateUser = new UltraLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            grpAccount = new UltraGroupBox();
            lblType = new UltraLabel();
            lblName = new UltraLabel();
            lblAccount = new UltraLabel();
            lblCreatedBy = new UltraLabel();
            lblCreatedOn = new UltraLabel();
            lblModifiedBy = new UltraLabel();
            UltraButton btnOK = new UltraButton();
            UltraButton btnCancel = new UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpAccount)).BeginInit();
            grpAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInfo)).BeginInit();
            this.grpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAccount
            // 
            grpAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            grpAccount.Controls.Add(this.chkActive);
            grpAccount.Controls.Add(this.cmbType);
            grpAccount.Controls.Add(lblType);
            grpAccount.Controls.Add(this.txtName);
            grpAccount.Controls.Add(lblName);
            grpAccount.Controls.Add(this.txtAccount);
            grpAccount.Controls.Add(lblAccount);
            grpAccount.Location = new System.Drawing.Point(12, 9);
            grpAccount.Name = "grpAccount";
            grpAccount.Size = new System.Drawing.Size(507, 115);
            grpAccount.TabIndex = 0;
            grpAccount.Text = "Account";
            // 
            // chkActive
            // 
            this.chkActive.AutoSize = true;
            this.chkActive.Checked = true;
            this.chkActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActive.Location = new System.Drawing.Point(403, 83);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(56, 17);
            this.chkActive.TabIndex = 6;
            this.chkActive.Text = "Active";
            this.chkActive.UseVisualStyleBackColor = true;
            this.chkActive.CheckedChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Location = new System.Drawing.Point(93, 82);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(279, 21);
            this.cmbType.TabIndex = 5;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.OnTextChanged);
            this.cmbType.Validating += new System.ComponentModel.CancelEventHandler(this.cmbType_Validating);
            this.cmbType.Validated += new System.EventHandler(this.cmbType_Validated);
            // 
            // lblType
            // 
            appearance1.TextHAlignAsString = "Right";
            lblType.Appearance = appearance1;
            lblType.Location = new System.Drawing.Point(4, 86);
            lblType.Name = "lblType";
            lblType.Size = new System.Drawing.Size(83, 14);
            lblType.TabIndex = 4;
            lblType.Text = "Type";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(93, 52);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(279, 21);
            this.txtName.TabIndex = 3;
            this.txtName.TextChanged += new System.EventHandler(this.OnTextChanged);
            this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
            // 
            // lblName
            // 
            appearance2.TextHAlignAsString = "Right";
            lblName.Appearance = appearance2;
            lblName.Location = new System.Drawing.Point(4, 56);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(83, 14);
            lblName.TabIndex = 2;
            lblName.Text = "Name";
            // 
            // txtAccount
            // 
            this.txtAccount.Location = new System.Drawing.Point(93, 22);
            this.txtAccount.MaxLength = 30;
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(167, 21);
            this.txtAccount.TabIndex = 1;
            this.txtAccount.TextChanged += new System.EventHandler(this.OnTextChanged);
            this.txtAccount.Validating += new System.ComponentModel.CancelEventHandler(this.txtAccount_Validating);
            this.txtAccount.Validated += new System.EventHandler(this.txtAccount_Validated);
            // 
            // lblAccount
            // 
            appearance3.TextHAlignAsString = "Right";
            lblAccount.Appearance = appearance3;
            lblAccount.Location = new System.Drawing.Point(4, 26);
            lblAccount.Name = "lblAccount";
            lblAccount.Size = new System.Drawing.Size(83, 14);
            lblAccount.TabIndex = 0;
            lblAccount.Text = "Account #";
            // 
            // lblCreatedBy
            // 
            appearance4.TextHAlignAsString = "Right";
            lblCreatedBy.Appearance = appearance4;
            lblCreatedBy.Location = new System.Drawing.Point(41, 35);
            lblCreatedBy.Name = "lblCreatedBy";
            lblCreatedBy.Size = new System.Drawing.Size(65, 14);
            lblCreatedBy.TabIndex = 0;
            lblCreatedBy.Text = "Created By";
            // 
            // lblCreatedOn
            // 
            lblCreatedOn.Location = new System.Drawing.Point(321, 35);
            lblCreatedOn.Name = "lblCreatedOn";
            lblCreatedOn.Size = new System.Drawing.Size(20, 14);
            lblCreatedOn.TabIndex = 2;
            lblCreatedOn.Text = "On";
            // 
            // lblModifiedBy
            // 
            appearance5.TextHAlignAsString = "Right";
            lblModifiedBy.Appearance = appearance5;
            lblModifiedBy.Location = new System.Drawing.Point(41, 65);
            lblModifiedBy.Name = "lblModifiedBy";
            lblModifiedBy.Size = new System.Drawing.Size(65, 14);
            lblModifiedBy.TabIndex = 4;
            lblModifiedBy.Text = "Modified By";
            // 
            // btnOK
            // 
            btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnOK.CausesValidation = false;
            btnOK.Location = new System.Drawing.Point(360, 245);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnCancel.CausesValidation = false;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(444, 245);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpInfo
            // 
            this.grpInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpInfo.Controls.Add(this.lblModifiedDate);
            this.grpInfo.Controls.Add(this.ultraLabel2);
            this.grpInfo.Controls.Add(this.lblModifiedUser);
            this.grpInfo.Controls.Add(this.lblCreatedDate);
            this.grpInfo.Controls.Add(lblModifiedBy);
            this.grpInfo.Controls.Add(lblCreatedOn);
            this.grpInfo.Controls.Add(this.lblCreateUser);
            this.grpInfo.Controls.Add(lblCreatedBy);
            this.grpInfo.Location = new System.Drawing.Point(12, 131);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(507, 103);
            this.grpInfo.TabIndex = 1;
            this.grpInfo.Text = "Account Modification Information";
            // 
            // lblModifiedDate
            // 
            this.lblModifiedDate.Location = new System.Drawing.Point(347, 65);
            this.lblModifiedDate.Name = "lblModifiedDate";
            this.lblModifiedDate.Size = new System.Drawing.Size(150, 14);
            this.lblModifiedDate.TabIndex = 7;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(321, 65);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(20, 14);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "On";
            // 
            // lblModifiedUser
            // 
            this.lblModifiedUser.Location = new System.Drawing.Point(112, 65);
            this.lblModifiedUser.Name = "lblModifiedUser";
            this.lblModifiedUser.Size = new System.Drawing.Size(100, 14);
            this.lblModifiedUser.TabIndex = 5;
            // 
            // lblCreatedDate
            // 
            this.lblCreatedDate.Location = new System.Drawing.Point(347, 35);
            this.lblCreatedDate.Name = "lblCreatedDate";
            this.lblCreatedDate.Size = new System.Drawing.Size(150, 14);
            this.lblCreatedDate.TabIndex = 3;
            // 
            // lblCreateUser
            // 
            this.lblCreateUser.Location = new System.Drawing.Point(112, 35);
            this.lblCreateUser.Name = "lblCreateUser";
            this.lblCreateUser.Size = new System.Drawing.Size(194, 14);
            this.lblCreateUser.TabIndex = 1;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // AccountEditorForm
            // 
            this.AcceptButton = btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(532, 278);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnOK);
            this.Controls.Add(this.grpInfo);
            this.Controls.Add(grpAccount);
            this.MinimumSize = new System.Drawing.Size(540, 305);
            this.Name = "AccountEditorForm";
            this.ShowInTaskbar = false;
            this.Text = "Account Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AccountEditorForm_FormClosing);
            this.Load += new System.EventHandler(this.AccountEditorForm_Load);
            this.Controls.SetChildIndex(grpAccount, 0);
            this.Controls.SetChildIndex(this.grpInfo, 0);
            this.Controls.SetChildIndex(btnOK, 0);
            this.Controls.SetChildIndex(btnCancel, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grpAccount)).EndInit();
            grpAccount.ResumeLayout(false);
            grpAccount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInfo)).EndInit();
            this.grpInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
