/*
 * Edits one work-time schedule event in a dialog and writes the edits back to its ScheduleEvent.
 * The constructor keeps the helper and the event, then Load fills the stores list and copies the
 * event into the controls through AssignFrom. OK checks permission and input, then Save copies the
 * controls back through AssignTo and inserts the row on the server when the event is new. Any
 * other close asks whether to save if isFormChanged reports a difference. formLoadedFlag keeps the
 * combo handlers quiet during programmatic filling, and closeByButton lets button-driven closes
 * skip that prompt.
 */
namespace ValnoLia.Client.EmployeeScheduling
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using static ValnoLia.EmployeeScheduling.Contract.Schedule;
    using ValnoLia.Localization;
    using MelreVex.Wireless.Client;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;

    public class WorkTimeEventForm : LocalizationFormBase, IScheduleChildForm
    {
        /// <summary>
        /// True when the row Id was -1 at construction; it picks insert or modify in Save, lets
        /// ForceClose cancel the event, and skips the permission check.
        /// </summary>
        private bool isNewEvent;
        /// <summary>
        /// Kept false while controls are filled by code, so the store and employee
        /// SelectedIndexChanged handlers ignore those changes.
        /// </summary>
        private bool formLoadedFlag = false;
        private ScheduleHelper helper;
        private ScheduleEvent schEvent;
        /// <summary>
        /// Raised around Close calls from OK and Cancel so FormClosing skips its save prompt.
        /// </summary>
        private bool closeByButton = false;
        private IContainer components;
        private Label lbEmployee;
        private Label lbStore;
        private Label lbDate;
        private UltraDateTimeEditor edDate;
        private Label lbStartTime;
        private Label lbEndTime;
        private DateTimePicker edStartTime;
        private DateTimePicker edEndTime;
        private Label lbEmplWorkStatus;
        private Label lbMaxNormalHours;
        private Label lbMaxOvertimeHours;
        private Label lbAditionalTime;
        private TextBox edNormalHours;
        private TextBox edOvertimeHours;
        private TextBox edAdditionalHours;
        public ComboBox cbEmployees;
        public ComboBox cbStores;
        private RadioButton rbFullTime;
        private RadioButton rbPartTime;
        private Panel panel1;
        private Button btCancel;
        private Button btOK;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private CheckBox chPublic;
        public CheckBox chAllDayEvent;
        private Label label1;
        private TextBox edReferenceNum;
        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGrid grConflicts;

        public WorkTimeEventForm(ScheduleHelper helper, ScheduleEvent ev)
        {
            formLoadedFlag = false;
            schEvent = ev;
            InitializeComponent();

            this.helper = helper;
            isNewEvent = ev.Row.Id == -1;

            formLoadedFlag = true;
        }

        /// <summary>
        /// The stores combo must already be filled, as Load does, because an unset store (-1) takes
        /// the first entry and writes its id back into the row. isFormChanged then compares against
        /// that default, so the default alone does not count as a change.
        /// </summary>
        public void AssignFrom(ScheduleEvent ev)
        {
            if (ev.Row.StoreId == -1)
            {
                cbStores.SelectedIndex = 0;
                ev.Row.StoreId = (int)cbStores.SelectedValue;
            }
            else
            {
                helper.SetStoreComboBoxValue(cbStores, ev.Row.StoreId);
            }

            // Fills the employees with those allowed for the store and preselects the event's
            // employee.
            helper.SetAllowedEmployeeComboBox4Store(cbEmployees, ev.Row.StoreId, ev.Row.EmployeeId);

            // The pickers get the full date-time, but AssignTo reads back only their TimeOfDay.
            edDate.Value = ev.Row.StartDate.Date;
            edStartTime.Value = ev.Row.StartDate;
            edEndTime.Value = ev.Row.EndDate;
            SetEmployeeTimeInfo();

            SetAllDayEvent(ev.IsAllDayEvent);

            edReferenceNum.Text = DictionaryFasade.GetReferenceNumber(ev.EventType, ev.Id);

            chPublic.Checked = ev.Row.isPublic == 1;

            SetConflicts(ev);
        }

        /// <summary>
        /// Each timestamp joins the date from edDate with the time of day from a picker. For
        /// example, date D with a start picker at 09:30 gives D at 09:30, whatever date the picker
        /// holds. The int casts need a selection, so callers run ValidateForm first.
        /// </summary>
        public void AssignTo(ScheduleEvent ev)
        {
            ev.Row.EmployeeId = (int) cbEmployees.SelectedValue;
            ev.Row.StoreId = (int) cbStores.SelectedValue;
            ev.Row.StartDate = edDate.DateTime.Date + edStartTime.Value.TimeOfDay;
            ev.Row.EndDate = edDate.DateTime.Date + edEndTime.Value.TimeOfDay;
            ev.IsCommited = chPublic.Checked;
            ev.IsAllDayEvent = chAllDayEvent.Checked;
            ev.Refresh();
        }

        /// <summary>
        /// The grid is bound and formatted only when the event reports conflicts; otherwise the
        /// "Conflicts" tab is hidden.
        /// </summary>
        private void SetConflicts(ScheduleEvent ev)
        {
            if (!ev.IsConflicted)
            {
                ultraTabControl1.Tabs["Conflicts"].Visible = false;
            }
            else
            {
                ultraTabControl1.Tabs["Conflicts"].Visible = true;
                grConflicts.DataSource = ev.Conflicts;
                helper.FormatConflictGrid(grConflicts);
            }
        }

        /// <summary>
        /// Only times of day are compared, so a start of 17:00 with an end of 09:00 is rejected,
        /// while equal times pass. The first failing check shows its warning and returns false.
        /// </summary>
        private bool ValidateForm()
        {
            if (this.edStartTime.Value.TimeOfDay > this.edEndTime.Value.TimeOfDay)
            {
                DictionaryFasade.Warn(ResourceMessage.RM_ES_ERROR_TIME);
                return false;
            }

            if (this.cbEmployees.SelectedIndex == -1 || this.cbEmployees.SelectedValue == null)
            {
                DictionaryFasade.Warn(ResourceMessage.RM_ES_ERROR_EMPLOYEE);
                return false;
            }

            if (this.cbStores.SelectedIndex == -1)
            {
                DictionaryFasade.Warn(ResourceMessage.RM_ES_ERROR_STORE);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds each value the same way AssignTo would and compares it with the row; the
        /// employee test is skipped when nothing is selected.
        /// </summary>
        private bool isFormChanged()
        {
            return (
                false || 
                (cbEmployees.SelectedValue != null && schEvent.Row.EmployeeId != (int)cbEmployees.SelectedValue) ||
                schEvent.Row.StoreId != (int)cbStores.SelectedValue ||
                (schEvent.Row.StartDate != edDate.DateTime.Date + edStartTime.Value.TimeOfDay) ||
                (schEvent.Row.EndDate != edDate.DateTime.Date + edEndTime.Value.TimeOfDay) ||
                (schEvent.IsCommited != this.chPublic.Checked) ||
                (schEvent.IsAllDayEvent != this.chAllDayEvent.Checked)
                );
        }

        /// <summary>
        /// A failed or empty lookup returns early and leaves the previous values on screen.
        /// EmploymentStatus 1 checks Full Time, and any other value checks Part Time.
        /// </summary>
        private void SetEmployeeTimeInfo()
        {
            if (cbEmployees.SelectedValue == null)
            {
                return;
            }

            Sys_usersRow row = null;
            try
            {
                row = helper.FindEmployee((int)this.cbEmployees.SelectedValue);
            }
            catch
            {
            }
            
            if (row == null)
            {
                return;
            }

            this.edNormalHours.Text = row.NormalHours.ToString();
            this.edOvertimeHours.Text = row.OvertimeHours.ToString();
            this.edAdditionalHours.Text = row.AdditionalHours.ToString();
            
            this.rbFullTime.Checked = row.EmploymentStatus == 1;
            this.rbPartTime.Checked = !this.rbFullTime.Checked;
        }

        /// <summary>
        /// Setting the box raises CheckedChanged, which calls back here with the same value and
        /// then stops at this guard.
        /// </summary>
        private void SetAllDayEvent(bool value)
        {
            this.lbStartTime.Visible = !value;
            this.lbEndTime.Visible = !value;
            this.edStartTime.Visible = !value;
            this.edEndTime.Visible = !value;

            if (value != this.chAllDayEvent.Checked)
            {
                this.chAllDayEvent.Checked = value;
            }
        }

        /// <summary>
        /// AssignTo runs first so the row carries the edited values before the insert. The new
        /// server id goes to both the row and the event; an existing event is only flagged Modified
        /// here.
        /// </summary>
        private void Save()
        {
            this.AssignTo(this.schEvent);

            if (this.isNewEvent)
            {
                int newId = ESServerManager.InsertScheduleEvent(this.schEvent.Row);
                this.schEvent.Row.Id = newId;
                this.schEvent.Id = newId;
                this.schEvent.Row.Hidden = 0;
                schEvent.Modified = true;
            }
            else
            {
                this.schEvent.Modified = true;
            }
        }

        private void label7_Click(object sender, EventArgs e)
        {
        }

        private void dateTimePicker3_ValueChanged(object sender, EventArgs e)
        {
        }

        private void SetIcon()
        {
            // Needs a parent form; without one, ParentForm is null.
            this.Icon = this.ParentForm.Icon;
        }

        /// <summary>
        /// The stores must be filled before AssignFrom, which selects by index or store id. The
        /// flag is cleared again so those selections do not reload the employees.
        /// </summary>
        private void WorkTimeEventForm_Load(object sender, EventArgs e)
        {
            SetIcon();

            formLoadedFlag = false;

            helper.SetAllowedStoresComboBox(cbStores, -1, "");

            this.AssignFrom(this.schEvent);

            formLoadedFlag = true; 
        }

        private void chAllDayEvent_CheckedChanged(object sender, EventArgs e)
        {
            SetAllDayEvent(chAllDayEvent.Checked);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            //---Authorization
            if (!DictionaryFasade.CheckPerm("M020A018S001F007") && !isNewEvent)
            {
                DictionaryFasade.Warn(ResourceMessage.RM_ES_WARN_NOTPERMISION);
                return;
            }

            if (!ValidateForm()) return;
            try
            {
                // The finally block clears the flag even if Save throws.
                closeByButton = true;
                Save();
                this.Close();
            }
            finally
            {
                closeByButton = false;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            ForceClose();
        }

        private void cbStores_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!formLoadedFlag) return;

            // Changing the store reloads the employees with no preselection (-1).
            helper.SetAllowedEmployeeComboBox4Store(cbEmployees, (int)cbStores.SelectedValue, -1);
        }

        private void WorkTimeEventForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;

            // Button closes have already saved or cancelled.
            if (closeByButton) return;

            //---Authorization
            if (!DictionaryFasade.CheckPerm("M020A018S001F007") && !isNewEvent)
            {
                return;
            }

            // Yes saves when valid and otherwise keeps the form open; No closes and discards;
            // Cancel keeps the form open.
            if (isFormChanged())
            {
                var ret = DictionaryFasade.ShowYesNoCancel(ResourceMessage.RM_ES_ASK_SAVE_EVENT_CHANGES);
                if (ret == DialogResult.Yes)
                {
                    if (ValidateForm())
                    {
                        Save();
                    }
                    else e.Cancel = true;
                }
                if (ret == DialogResult.Cancel)
                    e.Cancel = true;
            }
        }

        private void cbEmployees_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!formLoadedFlag) return;

            SetEmployeeTimeInfo();
        }

        /// <summary>
        /// Returns whether the form actually closed, that is, whether FormClosing let it go.
        /// </summary>
        public bool TryClose()
        {
            this.Activate();
            this.Close();
            return !this.Visible;
        }

        /// <summary>
        /// An unsaved new event is handed to helper.CancelEvent, and the form closes without the
        /// save prompt.
        /// </summary>
        public bool ForceClose()
        {
            if (this.isNewEvent)
            {
                helper.CancelEvent(this.schEvent);
            }

            closeByButton = true;
            this.Close();
            closeByButton = false;

            return true;
        }

        private void WorkTimeEventForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after every close path, whether it saved or not.
            helper.UnRegisterChildForm(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab keys "Event" and "Conflicts" set here are the ones SetConflicts looks up.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cbStores = new System.Windows.Forms.ComboBox();
            this.edReferenceNum = new System.Windows.Forms.TextBox();
            this.lbEmployee = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbEmployees = new System.Windows.Forms.ComboBox();
            this.chPublic = new System.Windows.Forms.CheckBox();
            this.lbStore = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chAllDayEvent = new System.Windows.Forms.CheckBox();
            this.edStartTime = new System.Windows.Forms.DateTimePicker();
            this.lbDate = new System.Windows.Forms.Label();
            this.edDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.edEndTime = new System.Windows.Forms.DateTimePicker();
            this.lbStartTime = new System.Windows.Forms.Label();
            this.lbEndTime = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbFullTime = new System.Windows.Forms.RadioButton();
            this.lbEmplWorkStatus = new System.Windows.Forms.Label();
            this.rbPartTime = new System.Windows.Forms.RadioButton();
            this.lbMaxNormalHours = new System.Windows.Forms.Label();
            this.lbMaxOvertimeHours = new System.Windows.Forms.Label();
            this.edAdditionalHours = new System.Windows.Forms.TextBox();
            this.lbAditionalTime = new System.Windows.Forms.Label();
            this.edOvertimeHours = new System.Windows.Forms.TextBox();
            this.edNormalHours = new System.Windows.Forms.TextBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grConflicts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edDate)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grConflicts)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.cbStores);
            this.ultraTabPageControl1.Controls.Add(this.edReferenceNum);
            this.ultraTabPageControl1.Controls.Add(this.lbEmployee);
            this.ultraTabPageControl1.Controls.Add(this.label1);
            this.ultraTabPageControl1.Controls.Add(this.cbEmployees);
            this.ultraTabPageControl1.Controls.Add(this.chPublic);
            this.ultraTabPageControl1.Controls.Add(this.lbStore);
            this.ultraTabPageControl1.Controls.Add(this.groupBox2);
            this.ultraTabPageControl1.Controls.Add(this.groupBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 21);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(414, 333);
            // 
            // cbStores
            // 
            this.cbStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStores.FormattingEnabled = true;
            this.cbStores.Location = new System.Drawing.Point(149, 3);
            this.cbStores.Name = "cbStores";
            this.cbStores.Size = new System.Drawing.Size(246, 21);
            this.cbStores.TabIndex = 0;
            this.cbStores.SelectedIndexChanged += new System.EventHandler(this.cbStores_SelectedIndexChanged);
            // 
            // edReferenceNum
            // 
            this.edReferenceNum.Location = new System.Drawing.Point(149, 56);
            this.edReferenceNum.Name = "edReferenceNum";
            this.edReferenceNum.ReadOnly = true;
            this.edReferenceNum.Size = new System.Drawing.Size(100, 20);
            this.edReferenceNum.TabIndex = 2;
            this.edReferenceNum.TabStop = false;
            // 
            // lbEmployee
            // 
            this.lbEmployee.Location = new System.Drawing.Point(10, 33);
            this.lbEmployee.Name = "lbEmployee";
            this.lbEmployee.Size = new System.Drawing.Size(133, 13);
            this.lbEmployee.TabIndex = 0;
            this.lbEmployee.Text = "Available Employee";
            this.lbEmployee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Reference #";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbEmployees
            // 
            this.cbEmployees.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEmployees.FormattingEnabled = true;
            this.cbEmployees.Location = new System.Drawing.Point(149, 30);
            this.cbEmployees.Name = "cbEmployees";
            this.cbEmployees.Size = new System.Drawing.Size(246, 21);
            this.cbEmployees.TabIndex = 1;
            this.cbEmployees.SelectedIndexChanged += new System.EventHandler(this.cbEmployees_SelectedIndexChanged);
            // 
            // chPublic
            // 
            this.chPublic.AutoSize = true;
            this.chPublic.Location = new System.Drawing.Point(20, 310);
            this.chPublic.Name = "chPublic";
            this.chPublic.Size = new System.Drawing.Size(72, 17);
            this.chPublic.TabIndex = 24;
            this.chPublic.Text = "Published";
            this.chPublic.UseVisualStyleBackColor = true;
            // 
            // lbStore
            // 
            this.lbStore.BackColor = System.Drawing.SystemColors.Control;
            this.lbStore.Location = new System.Drawing.Point(10, 6);
            this.lbStore.Name = "lbStore";
            this.lbStore.Size = new System.Drawing.Size(133, 13);
            this.lbStore.TabIndex = 2;
            this.lbStore.Text = "Store";
            this.lbStore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chAllDayEvent);
            this.groupBox2.Controls.Add(this.edStartTime);
            this.groupBox2.Controls.Add(this.lbDate);
            this.groupBox2.Controls.Add(this.edDate);
            this.groupBox2.Controls.Add(this.edEndTime);
            this.groupBox2.Controls.Add(this.lbStartTime);
            this.groupBox2.Controls.Add(this.lbEndTime);
            this.groupBox2.Location = new System.Drawing.Point(3, 91);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(408, 82);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Event Time";
            // 
            // chAllDayEvent
            // 
            this.chAllDayEvent.AutoSize = true;
            this.chAllDayEvent.Location = new System.Drawing.Point(50, 48);
            this.chAllDayEvent.Name = "chAllDayEvent";
            this.chAllDayEvent.Size = new System.Drawing.Size(59, 17);
            this.chAllDayEvent.TabIndex = 1;
            this.chAllDayEvent.Text = "All Day";
            this.chAllDayEvent.UseVisualStyleBackColor = true;
            this.chAllDayEvent.Visible = false;
            this.chAllDayEvent.CheckedChanged += new System.EventHandler(this.chAllDayEvent_CheckedChanged);
            // 
            // edStartTime
            // 
            this.edStartTime.CustomFormat = "hh:mm tt";
            this.edStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.edStartTime.Location = new System.Drawing.Point(271, 19);
            this.edStartTime.Name = "edStartTime";
            this.edStartTime.ShowUpDown = true;
            this.edStartTime.Size = new System.Drawing.Size(75, 20);
            this.edStartTime.TabIndex = 2;
            // 
            // lbDate
            // 
            this.lbDate.AutoSize = true;
            this.lbDate.Location = new System.Drawing.Point(14, 23);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(30, 13);
            this.lbDate.TabIndex = 4;
            this.lbDate.Text = "Date";
            // 
            // edDate
            // 
            this.edDate.Location = new System.Drawing.Point(50, 19);
            this.edDate.Name = "edDate";
            this.edDate.Size = new System.Drawing.Size(109, 21);
            this.edDate.TabIndex = 0;
            // 
            // edEndTime
            // 
            this.edEndTime.CustomFormat = "hh:mm tt";
            this.edEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.edEndTime.Location = new System.Drawing.Point(271, 48);
            this.edEndTime.Name = "edEndTime";
            this.edEndTime.ShowUpDown = true;
            this.edEndTime.Size = new System.Drawing.Size(75, 20);
            this.edEndTime.TabIndex = 3;
            this.edEndTime.ValueChanged += new System.EventHandler(this.dateTimePicker3_ValueChanged);
            // 
            // lbStartTime
            // 
            this.lbStartTime.Location = new System.Drawing.Point(165, 23);
            this.lbStartTime.Name = "lbStartTime";
            this.lbStartTime.Size = new System.Drawing.Size(104, 13);
            this.lbStartTime.TabIndex = 6;
            this.lbStartTime.Text = "Start Time";
            this.lbStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbEndTime
            // 
            this.lbEndTime.Location = new System.Drawing.Point(165, 52);
            this.lbEndTime.Name = "lbEndTime";
            this.lbEndTime.Size = new System.Drawing.Size(104, 13);
            this.lbEndTime.TabIndex = 7;
            this.lbEndTime.Text = "End Time";
            this.lbEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbFullTime);
            this.groupBox1.Controls.Add(this.lbEmplWorkStatus);
            this.groupBox1.Controls.Add(this.rbPartTime);
            this.groupBox1.Controls.Add(this.lbMaxNormalHours);
            this.groupBox1.Controls.Add(this.lbMaxOvertimeHours);
            this.groupBox1.Controls.Add(this.edAdditionalHours);
            this.groupBox1.Controls.Add(this.lbAditionalTime);
            this.groupBox1.Controls.Add(this.edOvertimeHours);
            this.groupBox1.Controls.Add(this.edNormalHours);
            this.groupBox1.Location = new System.Drawing.Point(3, 179);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(408, 125);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Employee Time Information";
            // 
            // rbFullTime
            // 
            this.rbFullTime.AutoSize = true;
            this.rbFullTime.Enabled = false;
            this.rbFullTime.Location = new System.Drawing.Point(218, 19);
            this.rbFullTime.Name = "rbFullTime";
            this.rbFullTime.Size = new System.Drawing.Size(67, 17);
            this.rbFullTime.TabIndex = 0;
            this.rbFullTime.TabStop = true;
            this.rbFullTime.Text = "Full Time";
            this.rbFullTime.UseVisualStyleBackColor = true;
            // 
            // lbEmplWorkStatus
            // 
            this.lbEmplWorkStatus.Location = new System.Drawing.Point(14, 20);
            this.lbEmplWorkStatus.Name = "lbEmplWorkStatus";
            this.lbEmplWorkStatus.Size = new System.Drawing.Size(198, 13);
            this.lbEmplWorkStatus.TabIndex = 11;
            this.lbEmplWorkStatus.Text = "Employee Work Status";
            this.lbEmplWorkStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rbPartTime
            // 
            this.rbPartTime.AutoSize = true;
            this.rbPartTime.Enabled = false;
            this.rbPartTime.Location = new System.Drawing.Point(291, 19);
            this.rbPartTime.Name = "rbPartTime";
            this.rbPartTime.Size = new System.Drawing.Size(70, 17);
            this.rbPartTime.TabIndex = 1;
            this.rbPartTime.TabStop = true;
            this.rbPartTime.Text = "Part Time";
            this.rbPartTime.UseVisualStyleBackColor = true;
            // 
            // lbMaxNormalHours
            // 
            this.lbMaxNormalHours.Location = new System.Drawing.Point(7, 45);
            this.lbMaxNormalHours.Name = "lbMaxNormalHours";
            this.lbMaxNormalHours.Size = new System.Drawing.Size(233, 13);
            this.lbMaxNormalHours.TabIndex = 12;
            this.lbMaxNormalHours.Text = "Maximum Normal Work Time (hr/wk)";
            this.lbMaxNormalHours.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbMaxNormalHours.Click += new System.EventHandler(this.label7_Click);
            // 
            // lbMaxOvertimeHours
            // 
            this.lbMaxOvertimeHours.Location = new System.Drawing.Point(7, 72);
            this.lbMaxOvertimeHours.Name = "lbMaxOvertimeHours";
            this.lbMaxOvertimeHours.Size = new System.Drawing.Size(233, 13);
            this.lbMaxOvertimeHours.TabIndex = 13;
            this.lbMaxOvertimeHours.Text = "Maximum Allowed Overtime (hr/wk)";
            this.lbMaxOvertimeHours.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edAdditionalHours
            // 
            this.edAdditionalHours.Enabled = false;
            this.edAdditionalHours.Location = new System.Drawing.Point(246, 96);
            this.edAdditionalHours.Name = "edAdditionalHours";
            this.edAdditionalHours.Size = new System.Drawing.Size(100, 20);
            this.edAdditionalHours.TabIndex = 4;
            // 
            // lbAditionalTime
            // 
            this.lbAditionalTime.Location = new System.Drawing.Point(7, 99);
            this.lbAditionalTime.Name = "lbAditionalTime";
            this.lbAditionalTime.Size = new System.Drawing.Size(233, 13);
            this.lbAditionalTime.TabIndex = 14;
            this.lbAditionalTime.Text = "Additional Time Availability (hr/wk)";
            this.lbAditionalTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edOvertimeHours
            // 
            this.edOvertimeHours.Enabled = false;
            this.edOvertimeHours.Location = new System.Drawing.Point(246, 69);
            this.edOvertimeHours.Name = "edOvertimeHours";
            this.edOvertimeHours.Size = new System.Drawing.Size(100, 20);
            this.edOvertimeHours.TabIndex = 3;
            // 
            // edNormalHours
            // 
            this.edNormalHours.Enabled = false;
            this.edNormalHours.Location = new System.Drawing.Point(246, 42);
            this.edNormalHours.Name = "edNormalHours";
            this.edNormalHours.Size = new System.Drawing.Size(100, 20);
            this.edNormalHours.TabIndex = 2;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.grConflicts);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(414, 326);
            // 
            // grConflicts
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grConflicts.DisplayLayout.Appearance = appearance1;
            this.grConflicts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grConflicts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.grConflicts.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grConflicts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.grConflicts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grConflicts.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.grConflicts.DisplayLayout.MaxColScrollRegions = 1;
            this.grConflicts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grConflicts.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grConflicts.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.grConflicts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grConflicts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.grConflicts.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grConflicts.DisplayLayout.Override.CellAppearance = appearance8;
            this.grConflicts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grConflicts.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.grConflicts.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Left;
            this.grConflicts.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.grConflicts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grConflicts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.grConflicts.DisplayLayout.Override.RowAppearance = appearance11;
            this.grConflicts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grConflicts.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.grConflicts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grConflicts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grConflicts.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grConflicts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grConflicts.Location = new System.Drawing.Point(0, 0);
            this.grConflicts.Name = "grConflicts";
            this.grConflicts.Size = new System.Drawing.Size(414, 326);
            this.grConflicts.TabIndex = 0;
            this.grConflicts.Text = "ultraGrid1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 356);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(418, 36);
            this.panel1.TabIndex = 21;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(339, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(258, 6);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 0;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // ultraTabControl1
            // 
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            this.ultraTabControl1.Appearance = appearance13;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(418, 356);
            this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio;
            this.ultraTabControl1.TabIndex = 0;
            ultraTab1.Key = "Event";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Event";
            ultraTab2.Key = "Conflicts";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Conflicts";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTabControl1.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(414, 333);
            // 
            // WorkTimeEventForm
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(418, 392);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(412, 419);
            this.Name = "WorkTimeEventForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Work Time";
            this.Load += new System.EventHandler(this.WorkTimeEventForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WorkTimeEventForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WorkTimeEventForm_FormClosing);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edDate)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grConflicts)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
