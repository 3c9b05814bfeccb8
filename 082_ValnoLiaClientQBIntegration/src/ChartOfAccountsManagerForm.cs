using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.Client;
using ValnoLia.Contract.QBIntegration;
using WirelessClient;

namespace ValnoLia.Client.QBIntegration
{
    /// <summary>
    /// The chart of accounts: lists the accounts (optionally of one account type), adds and edits
    /// them through AccountEditorForm and, in select mode, returns the chosen account through
    /// Selected when closed with OK.
    /// </summary>
    internal class ChartOfAccountsManagerForm : WirelessBaseForm
    {
        private readonly bool _selectMode;
        private int _accountTypeID;
        private readonly string _accountTypeName;
        private readonly int _accountID;
        private ChartOfAccountResponseSchema _data;
        private ChartOfAccountResponseSchema.ChartOfAccountResponseRow _selected;

        private System.ComponentModel.IContainer components;
        private UltraGrid gridAccounts;
        private Panel panelButtons;
        private UltraButton buttonNew;
        private UltraButton buttonEdit;
        private UltraButton buttonOK;
        private UltraButton buttonCancel;

        /// <summary>
        /// Manages the whole chart of accounts.
        /// </summary>
        public ChartOfAccountsManagerForm()
            : this(false, -1, -1)
        {
        }

        public ChartOfAccountsManagerForm(bool selectMode)
            : this(selectMode, -1, -1)
        {
        }

        public ChartOfAccountsManagerForm(bool selectMode, int accountTypeID)
            : this(selectMode, accountTypeID, -1)
        {
        }

        /// <summary>
        /// Lists the accounts of accountTypeID (all when -1) and starts on accountID (none when
        /// -1).
        /// </summary>
        public ChartOfAccountsManagerForm(bool selectMode, int accountTypeID, int accountID)
        {
            _selectMode = selectMode;
            _accountTypeID = accountTypeID;
            _accountID = accountID;
            InitializeComponent();
        }

        /// <summary>
        /// Lists the accounts of the type named accountTypeName and starts on accountID.
        /// </summary>
        public ChartOfAccountsManagerForm(bool selectMode, string accountTypeName, int accountID)
            : this(selectMode, -1, accountID)
        {
            _accountTypeName = accountTypeName;
        }

        /// <summary>
        /// The account chosen in select mode; null until the form closes with OK.
        /// </summary>
        public ChartOfAccountResponseSchema.ChartOfAccountResponseRow Selected
        {
            get { return _selected; }
        }

        private void ChartOfAccountsManagerForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            LoadData();
        }

        /// <summary>
        /// Reads the chart from the service, resolves a type given by name and shows the
        /// accounts of the type, with the starting account active.
        /// </summary>
        private void LoadData()
        {
            try
            {
                _data = COAService.Instance.ServiceOperation(o => o.GetChartOfAccounts());
            }
            catch (Exception ex)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
                _data = new ChartOfAccountResponseSchema();
            }

            if (!string.IsNullOrEmpty(_accountTypeName))
            {
                foreach (ChartOfAccountResponseSchema.AccountTypesRow type in _data.AccountTypes)
                {
                    if (string.Equals(type.Name, _accountTypeName, StringComparison.OrdinalIgnoreCase))
                    {
                        _accountTypeID = type.ID;
                        break;
                    }
                }
            }

            DataView view = new DataView(_data.ChartOfAccountResponse);
            if (-1 != _accountTypeID)
            {
                view.RowFilter = string.Format("AccountTypeID = {0}", _accountTypeID);
            }
            gridAccounts.DataSource = view;

            foreach (UltraGridRow row in gridAccounts.Rows)
            {
                if (-1 != _accountID && CurrentRow(row) != null && CurrentRow(row).ID == _accountID)
                {
                    gridAccounts.ActiveRow = row;
                    break;
                }
            }
        }

        private static ChartOfAccountResponseSchema.ChartOfAccountResponseRow CurrentRow(UltraGridRow row)
        {
            DataRowView view = row == null ? null : row.ListObject as DataRowView;
            return view == null ? null : view.Row as ChartOfAccountResponseSchema.ChartOfAccountResponseRow;
        }

        /// <summary>
        /// Opens the account editor on the account at index (-1 adds one) and reads the chart again
        /// when it saved.
        /// </summary>
        private void EditAccount(int index)
        {
            AccountEditorForm editor = new AccountEditorForm(_data, index, _accountTypeID);
            editor.MdiParent = null;
            if (editor.ShowDialog(this) == DialogResult.OK)
            {
                LoadData();
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            EditAccount(-1);
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            ChartOfAccountResponseSchema.ChartOfAccountResponseRow row = CurrentRow(gridAccounts.ActiveRow);
            if (row != null)
            {
                EditAccount(_data.ChartOfAccountResponse.Rows.IndexOf(row));
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (_selectMode)
            {
                _selected = CurrentRow(gridAccounts.ActiveRow);
                if (_selected == null)
                    return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        // The manager opens modeless, where a button's DialogResult alone does not close the form.
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void gridAccounts_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (_selectMode)
                buttonOK_Click(sender, e);
            else
                buttonEdit_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridAccounts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonNew = new Infragistics.Win.Misc.UltraButton();
            this.buttonEdit = new Infragistics.Win.Misc.UltraButton();
            this.buttonOK = new Infragistics.Win.Misc.UltraButton();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridAccounts)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridAccounts
            // 
            this.gridAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAccounts.Name = "gridAccounts";
            this.gridAccounts.TabIndex = 0;
            this.gridAccounts.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridAccounts_DoubleClickRow);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonNew);
            this.panelButtons.Controls.Add(this.buttonEdit);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(560, 36);
            this.panelButtons.TabIndex = 1;
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(12, 6);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(75, 23);
            this.buttonNew.TabIndex = 0;
            this.buttonNew.Text = "&New";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(93, 6);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(75, 23);
            this.buttonEdit.TabIndex = 1;
            this.buttonEdit.Text = "&Edit";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(392, 6);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "&OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(473, 6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ChartOfAccountsManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.gridAccounts);
            this.Controls.Add(this.panelButtons);
            this.Name = "ChartOfAccountsManagerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chart of Accounts";
            this.Load += new System.EventHandler(this.ChartOfAccountsManagerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridAccounts)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
