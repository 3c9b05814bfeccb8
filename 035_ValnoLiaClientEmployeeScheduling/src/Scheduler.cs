using System;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;
using static ValnoLia.EmployeeScheduling.Contract.EventReportSchema;

namespace ValnoLia.Client.EmployeeScheduling
{
    /// <summary>
    /// The schedule: the stores to show (checked in the stores grid), their employees (checked in
    /// the tree) and the calendar with their events, with the commands the permissions allow.
    /// SchedulerForm hosts it in manager mode; PrintForm uses one off screen to build its report.
    /// </summary>
    public class Scheduler : UserControl
    {
        public UltraCalendarInfo ultraCalendarInfo1;
        private UltraDayView ultraDayView1;
        private UltraGrid gridStores;
        private UltraTree treeEmployees;
        private ImageList imageList1;
        private SplitContainer splitMain;
        private SplitContainer splitLeft;
        private ToolStrip toolStrip1;
        private ToolStripButton tbtnNewWorkTime;
        private ToolStripButton tbtnNewCorporateEvent;
        private ToolStripButton tbtnDelete;
        private ToolStripButton tbtnSave;
        private ToolStripButton tbtnReload;
        private ToolStripButton tbtnViewSettings;
        private ToolStripButton tbtnPrint;

        private ScheduleHelper helper;
        private bool isManagerMode;

        public Scheduler()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the helper over this control's grid, tree and calendar (the helper adds one
        /// hidden calendar owner per store in manager mode, per employee otherwise) and lists the
        /// active stores the user may log in to. Conflicts are shown only with the permission to
        /// view them.
        /// </summary>
        public void Init(bool isManagerMode)
        {
            this.isManagerMode = isManagerMode;
            helper = new ScheduleHelper(isManagerMode, gridStores, treeEmployees, ultraCalendarInfo1,
                DictionaryFasade.CheckPerm(DictionaryFasade.Permission_View_Conflict));

            gridStores.DataSource = helper.Stores;
            helper.FormatStoreGrid(gridStores);
            gridStores.DisplayLayout.Bands[0].Columns["Check"].DefaultCellValue = false;

            SetPermissions();
        }

        public ScheduleHelper GetHelper()
        {
            return helper;
        }

        /// <summary>
        /// False while an open event or settings window keeps its changes, or when the user
        /// cancels the question about unsaved schedule changes; Yes saves them first.
        /// </summary>
        public bool CanCloseForm()
        {
            if (helper == null)
            {
                return true;
            }
            if (!helper.CloseChildForms())
            {
                return false;
            }
            if (helper.IsScheduleChanged())
            {
                DialogResult answer = DictionaryFasade.ShowYesNoCancel(ResourceMessage.SaveChangesYesNoCancel);
                if (answer == DialogResult.Cancel)
                {
                    return false;
                }
                if (answer == DialogResult.Yes)
                {
                    helper.SaveSchedule();
                }
            }
            return true;
        }

        /// <summary>
        /// Loads the schedule of the checked stores for every month of the range, so the events of
        /// those days are in the calendar.
        /// </summary>
        public void SelectDates(DateTime startDate, DateTime endDate)
        {
            helper.LoadSchedule(startDate.Date, endDate.Date);
        }

        /// <summary>
        /// Adds the report rows of every event (each event writes the days of the range it covers
        /// and skips itself when hidden).
        /// </summary>
        public void FillReportData(ScheduleDataDataTable table, DateTime startDate, DateTime endDate)
        {
            foreach (ScheduleEvent ev in helper.Events)
            {
                ev.Export4Report(table, startDate, endDate);
            }
        }

        private void SetPermissions()
        {
            tbtnNewWorkTime.Enabled = isManagerMode && DictionaryFasade.CheckPerm(DictionaryFasade.Permission_Add_WorkTimeEvent);
            tbtnNewCorporateEvent.Enabled = isManagerMode && DictionaryFasade.CheckPerm(DictionaryFasade.Permission_Add_CorporateEvent);
            tbtnDelete.Enabled = isManagerMode;
            tbtnSave.Enabled = isManagerMode;
            tbtnPrint.Enabled = DictionaryFasade.CheckPerm(DictionaryFasade.Permission_Print_Schedule);
        }

        private ScheduleEvent GetSelectedEvent()
        {
            Appointment ap = ultraDayView1.GetAppointmentFromPoint(ultraDayView1.PointToClient(Control.MousePosition));
            return ap == null ? null : ScheduleHelper.GetScheduleEvent(ap);
        }

        private void OpenEvent(ScheduleEvent ev)
        {
            if (ev.EventType == EventType.WorkTimeEvent || ev.EventType == EventType.CorporateEvent)
            {
                helper.ShowForm(new WorkTimeEventForm(helper, ev));
            }
        }

        private void NewEvent(EventType evType)
        {
            OpenEvent(helper.GreateNewScheduleEvent(evType));
        }

        private void gridStores_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Check")
            {
                helper.CheckStore(e.Cell.Row, (bool)e.Cell.Value);
            }
        }

        /// <summary>
        /// An employee node (its Tag the employee id) sits under a group node of a store node
        /// (its Tag the store id).
        /// </summary>
        private void treeEmployees_AfterCheck(object sender, NodeEventArgs e)
        {
            UltraTreeNode node = e.TreeNode;
            if (node.Parent == null || node.Parent.Parent == null || !(node.Tag is int))
            {
                return;
            }
            int storeId = (int)node.Parent.Parent.Tag;
            helper.CheckEmployee(storeId, (int)node.Tag, node.CheckedState == CheckState.Checked);
        }

        private void ultraDayView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Appointment ap = ultraDayView1.GetAppointmentFromPoint(e.Location);
            if (ap != null)
            {
                OpenEvent(ScheduleHelper.GetScheduleEvent(ap));
            }
        }

        private void tbtnNewWorkTime_Click(object sender, EventArgs e)
        {
            NewEvent(EventType.WorkTimeEvent);
        }

        private void tbtnNewCorporateEvent_Click(object sender, EventArgs e)
        {
            NewEvent(EventType.CorporateEvent);
        }

        private void tbtnDelete_Click(object sender, EventArgs e)
        {
            ScheduleEvent ev = GetSelectedEvent();
            if (ev == null)
            {
                return;
            }
            if ((ev.EventType == EventType.CorporateEvent && !DictionaryFasade.CheckPerm(DictionaryFasade.Permission_Delete_CorporateEvent)) ||
                (ev.EventType == EventType.WorkTimeEvent && !DictionaryFasade.CheckPerm(DictionaryFasade.Permission_Delete_WorkTimeEvent)) ||
                (ev.EventType != EventType.CorporateEvent && ev.EventType != EventType.WorkTimeEvent))
            {
                DictionaryFasade.Warn(ResourceMessage.TransactionDenied);
                return;
            }
            helper.DeleteEvent(ev);
        }

        private void tbtnSave_Click(object sender, EventArgs e)
        {
            helper.SaveSchedule();
            helper.ReLoadSchedule();
            helper.ApplyFilter();
        }

        private void tbtnReload_Click(object sender, EventArgs e)
        {
            helper.LoadDictionaries();
            helper.ReLoadSchedule();
            helper.ApplyFilter();
        }

        private void tbtnViewSettings_Click(object sender, EventArgs e)
        {
            helper.ShowForm(new ViewEventsSettingsForm(helper));
        }

        private void tbtnPrint_Click(object sender, EventArgs e)
        {
            DateTime day = ultraCalendarInfo1.ActiveDay.Date;
            helper.ShowForm(new PrintForm(helper, day, day));
        }

        private void InitializeComponent()
        {
            this.ultraCalendarInfo1 = new UltraCalendarInfo();
            this.ultraDayView1 = new UltraDayView();
            this.gridStores = new UltraGrid();
            this.treeEmployees = new UltraTree();
            this.imageList1 = new ImageList();
            this.splitMain = new SplitContainer();
            this.splitLeft = new SplitContainer();
            this.toolStrip1 = new ToolStrip();
            this.tbtnNewWorkTime = new ToolStripButton();
            this.tbtnNewCorporateEvent = new ToolStripButton();
            this.tbtnDelete = new ToolStripButton();
            this.tbtnSave = new ToolStripButton();
            this.tbtnReload = new ToolStripButton();
            this.tbtnViewSettings = new ToolStripButton();
            this.tbtnPrint = new ToolStripButton();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.splitLeft.Panel1.SuspendLayout();
            this.splitLeft.Panel2.SuspendLayout();
            this.splitLeft.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1: the store node image (0), the request images (3 to 5) and the conflict
            // mark (6) the helper and EventApearanceConfig index; blank placeholders.
            // 
            this.imageList1.ImageSize = new Size(16, 16);
            for (int i = 0; i < 7; i++)
            {
                this.imageList1.Images.Add(new Bitmap(16, 16));
            }
            // 
            // toolStrip1
            // 
            this.tbtnNewWorkTime.Text = "New Work Time";
            this.tbtnNewWorkTime.Click += new EventHandler(this.tbtnNewWorkTime_Click);
            this.tbtnNewCorporateEvent.Text = "New Corporate Event";
            this.tbtnNewCorporateEvent.Click += new EventHandler(this.tbtnNewCorporateEvent_Click);
            this.tbtnDelete.Text = "Delete";
            this.tbtnDelete.Click += new EventHandler(this.tbtnDelete_Click);
            this.tbtnSave.Text = "Save";
            this.tbtnSave.Click += new EventHandler(this.tbtnSave_Click);
            this.tbtnReload.Text = "Reload";
            this.tbtnReload.Click += new EventHandler(this.tbtnReload_Click);
            this.tbtnViewSettings.Text = "View Settings";
            this.tbtnViewSettings.Click += new EventHandler(this.tbtnViewSettings_Click);
            this.tbtnPrint.Text = "Print";
            this.tbtnPrint.Click += new EventHandler(this.tbtnPrint_Click);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.tbtnNewWorkTime, this.tbtnNewCorporateEvent, this.tbtnDelete, this.tbtnSave,
                this.tbtnReload, this.tbtnViewSettings, this.tbtnPrint});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // gridStores
            // 
            this.gridStores.Dock = DockStyle.Fill;
            this.gridStores.Name = "gridStores";
            this.gridStores.AfterCellUpdate += new CellEventHandler(this.gridStores_AfterCellUpdate);
            // 
            // treeEmployees
            // 
            this.treeEmployees.Dock = DockStyle.Fill;
            this.treeEmployees.ImageList = this.imageList1;
            this.treeEmployees.Name = "treeEmployees";
            this.treeEmployees.AfterCheck += new AfterNodeChangedEventHandler(this.treeEmployees_AfterCheck);
            // 
            // splitLeft
            // 
            this.splitLeft.Dock = DockStyle.Fill;
            this.splitLeft.Orientation = Orientation.Horizontal;
            this.splitLeft.Name = "splitLeft";
            this.splitLeft.Panel1.Controls.Add(this.gridStores);
            this.splitLeft.Panel2.Controls.Add(this.treeEmployees);
            // 
            // ultraDayView1
            // 
            this.ultraDayView1.Dock = DockStyle.Fill;
            this.ultraDayView1.Name = "ultraDayView1";
            this.ultraDayView1.CalendarInfo = this.ultraCalendarInfo1;
            this.ultraDayView1.MouseDoubleClick += new MouseEventHandler(this.ultraDayView1_MouseDoubleClick);
            // 
            // splitMain
            // 
            this.splitMain.Dock = DockStyle.Fill;
            this.splitMain.Name = "splitMain";
            this.splitMain.Panel1.Controls.Add(this.splitLeft);
            this.splitMain.Panel2.Controls.Add(this.ultraDayView1);
            this.splitMain.SplitterDistance = 250;
            // 
            // Scheduler
            // 
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Scheduler";
            this.Size = new Size(903, 535);
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.splitLeft.Panel1.ResumeLayout(false);
            this.splitLeft.Panel2.ResumeLayout(false);
            this.splitLeft.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
