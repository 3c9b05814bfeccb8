using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Localization;
using static ValnoLia.EmployeeScheduling.Contract.SEventSchema;

namespace ValnoLia.Client.EmployeeScheduling
{
    /// <summary>
    /// The list of time-off requests: the Time Off Manager (manager mode, every employee's
    /// requests, with approve and decline) or My Time Off Requests (the current user's own).
    /// The filter picks the store, employee, status and type; the commands follow the mode's
    /// permissions (TimeOffHelper).
    /// </summary>
    public class TimeOffList : LocalizationFormBase
    {
        private const string ANY = "Any";

        private System.ComponentModel.IContainer components = null;
        private UltraGrid gridRequests;
        private Panel pnlFilter;
        private Label lblStore;
        private ComboBox cbStore;
        private Label lblEmployee;
        private ComboBox cbEmployee;
        private Label lblStatus;
        private ComboBox cbStatus;
        private Label lblType;
        private ComboBox cbType;
        private Button btnSearch;
        private ToolStrip toolStrip1;
        private ToolStripButton tbtnApprove;
        private ToolStripButton tbtnDecline;
        private ToolStripButton tbtnDelete;

        private readonly bool isManagerMode;
        private readonly TimeOffHelper helper;

        public TimeOffList(bool isManagerMode)
        {
            InitializeComponent();
            this.isManagerMode = isManagerMode;
            this.helper = new TimeOffHelper(isManagerMode);
            this.Text = isManagerMode ? "Time Off Manager" : "My Time Off Requests";
        }

        private void TimeOffList_Load(object sender, EventArgs e)
        {
            if (this.ParentForm != null)
            {
                this.Icon = this.ParentForm.Icon;
            }
            helper.SetStoresComboBox(cbStore, -1, ANY);
            cbStore.SelectedIndex = 0;
            if (isManagerMode)
            {
                helper.SetAllEmployeeComboBox(cbEmployee, -1, ANY);
                cbEmployee.SelectedIndex = 0;
            }
            else
            {
                lblEmployee.Visible = false;
                cbEmployee.Visible = false;
            }
            helper.SetRequestStatusComboBox(cbStatus, 0, ANY);
            helper.SetRequestTypeComboBox(cbType, 0, ANY);

            tbtnApprove.Visible = isManagerMode;
            tbtnDecline.Visible = isManagerMode;
            tbtnApprove.Enabled = DictionaryFasade.CheckPerm(DictionaryFasade.Permission_ChangeTimeOffRequestsStatus);
            tbtnDecline.Enabled = tbtnApprove.Enabled;
            tbtnDelete.Enabled = DictionaryFasade.CheckPerm(helper.DeletePermission);

            gridRequests.DataSource = helper.TimeoffRequests;
            helper.FormatTimeOffGrid(gridRequests, isManagerMode);
            LoadRequests();
        }

        /// <summary>
        /// -1 for the "Any" first item; otherwise the id (store, employee) bound to the item.
        /// </summary>
        private static int SelectedId(ComboBox cb)
        {
            if (cb.SelectedIndex <= 0 || cb.SelectedValue == null || cb.SelectedValue == DBNull.Value)
            {
                return -1;
            }
            return (int)cb.SelectedValue;
        }

        /// <summary>
        /// Asks the server for the active requests matching the filter. My Time Off Requests
        /// always asks for the current user's.
        /// </summary>
        private void LoadRequests()
        {
            int employeeId = isManagerMode ? SelectedId(cbEmployee) : DictionaryFasade.CurrentUserId;
            // The status combo lists Pending, Approved, Declined after "Any", as their codes 0 to 2.
            int status = cbStatus.SelectedIndex - 1;
            int type = cbType.SelectedIndex <= 0 ? -1 : TimeOffHelper.reqType[cbType.SelectedIndex - 1];

            ScheduleEventDataTable requests = ESServerManager.GetRequests(SelectedId(cbStore), employeeId,
                null, null, null, null, null, null, (int)ActiveStatus.Active, status, type);

            helper.TimeoffRequests.Clear();
            if (requests != null)
            {
                helper.TimeoffRequests.Merge(requests);
            }
        }

        private ScheduleEventRow SelectedRequest()
        {
            UltraGridRow row = gridRequests.ActiveRow;
            if (row == null || row.ListObject == null)
            {
                return null;
            }
            return ((DataRowView)row.ListObject).Row as ScheduleEventRow;
        }

        /// <summary>
        /// Sets the status of the selected request, stamped with the current user and day, and
        /// sends it to the server.
        /// </summary>
        private void ChangeStatus(RequestStatus status)
        {
            ScheduleEventRow request = SelectedRequest();
            if (request == null)
            {
                return;
            }
            request.RequestStatus = (int)status;
            request.StatusUpdateDate = DateTime.Now.Date;
            request.StatusUpdateUserId = DictionaryFasade.CurrentUserId;
            request.LastUpdateDate = DateTime.Now.Date;
            request.LastUpdateUserId = DictionaryFasade.CurrentUserId;
            ESServerManager.UpdateRequest(request);
            request.AcceptChanges();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadRequests();
        }

        private void tbtnApprove_Click(object sender, EventArgs e)
        {
            ChangeStatus(RequestStatus.Approved);
        }

        private void tbtnDecline_Click(object sender, EventArgs e)
        {
            ChangeStatus(RequestStatus.Declined);
        }

        private void tbtnDelete_Click(object sender, EventArgs e)
        {
            ScheduleEventRow request = SelectedRequest();
            if (request == null || !DictionaryFasade.ShowWarning(ResourceMessage.ConfirmDeleteRecord))
            {
                return;
            }
            ESServerManager.DeleteRequest(request.Id);
            helper.TimeoffRequests.RemoveScheduleEventRow(request);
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
            this.gridRequests = new UltraGrid();
            this.pnlFilter = new Panel();
            this.lblStore = new Label();
            this.cbStore = new ComboBox();
            this.lblEmployee = new Label();
            this.cbEmployee = new ComboBox();
            this.lblStatus = new Label();
            this.cbStatus = new ComboBox();
            this.lblType = new Label();
            this.cbType = new ComboBox();
            this.btnSearch = new Button();
            this.toolStrip1 = new ToolStrip();
            this.tbtnApprove = new ToolStripButton();
            this.tbtnDecline = new ToolStripButton();
            this.tbtnDelete = new ToolStripButton();
            this.pnlFilter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.tbtnApprove.Text = "Approve";
            this.tbtnApprove.Click += new EventHandler(this.tbtnApprove_Click);
            this.tbtnDecline.Text = "Decline";
            this.tbtnDecline.Click += new EventHandler(this.tbtnDecline_Click);
            this.tbtnDelete.Text = "Delete";
            this.tbtnDelete.Click += new EventHandler(this.tbtnDelete_Click);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tbtnApprove, this.tbtnDecline, this.tbtnDelete });
            this.toolStrip1.Name = "toolStrip1";
            // 
            // pnlFilter
            // 
            this.lblStore.Text = "Store";
            this.lblStore.Location = new Point(8, 10);
            this.lblStore.AutoSize = true;
            this.cbStore.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStore.Location = new Point(60, 6);
            this.cbStore.Size = new Size(150, 21);
            this.lblEmployee.Text = "Employee";
            this.lblEmployee.Location = new Point(220, 10);
            this.lblEmployee.AutoSize = true;
            this.cbEmployee.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbEmployee.Location = new Point(280, 6);
            this.cbEmployee.Size = new Size(150, 21);
            this.lblStatus.Text = "Status";
            this.lblStatus.Location = new Point(440, 10);
            this.lblStatus.AutoSize = true;
            this.cbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStatus.Location = new Point(485, 6);
            this.cbStatus.Size = new Size(100, 21);
            this.lblType.Text = "Type";
            this.lblType.Location = new Point(595, 10);
            this.lblType.AutoSize = true;
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.Location = new Point(630, 6);
            this.cbType.Size = new Size(100, 21);
            this.btnSearch.Text = "Search";
            this.btnSearch.Location = new Point(740, 5);
            this.btnSearch.Size = new Size(75, 23);
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.pnlFilter.Controls.AddRange(new Control[] {
                this.lblStore, this.cbStore, this.lblEmployee, this.cbEmployee,
                this.lblStatus, this.cbStatus, this.lblType, this.cbType, this.btnSearch});
            this.pnlFilter.Dock = DockStyle.Top;
            this.pnlFilter.Height = 34;
            this.pnlFilter.Name = "pnlFilter";
            // 
            // gridRequests
            // 
            this.gridRequests.Dock = DockStyle.Fill;
            this.gridRequests.Name = "gridRequests";
            // 
            // TimeOffList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(903, 535);
            this.Controls.Add(this.gridRequests);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.toolStrip1);
            this.Name = "TimeOffList";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.TimeOffList_Load);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
