using System;
using System.Windows.Forms;

namespace WirelessClient.NewProduct.InventoryLevelPages
{
    /// <summary>
    /// The scheduled ordering page of the inventory level: no schedule, weekly on chosen days of
    /// the week, or monthly on chosen days of the month.
    /// ScheduleOrderingType: -1 nothing chosen, 0 none, 1 weekly, 2 monthly.
    /// WeeklySchedule: one bit per day of the week, bit 0 = Sunday (DayOfWeek order).
    /// MontlySchedule: one bit per day of the month, bit 0 = day 1.
    /// </summary>
    public partial class InventoryLevelSheduleOrdering : UserControl
    {
        private const string InactiveServiceMessage = "This service is currently inactive in your system. Please call Northwind support line to activate the service.";

        private bool _updating;

        public InventoryLevelSheduleOrdering()
        {
            InitializeComponent();
            UpdateEnabledState();
        }

        /// <summary>Raised when the user changes the type or the days of the schedule.</summary>
        public event EventHandler ScheduleChanged;
        public event EventHandler ScheduleOrderingTypeChanged;
        public event EventHandler WeeklyScheduleChanged;
        public event EventHandler MontlyScheduleChanged;

        public int ScheduleOrderingType
        {
            get
            {
                if (rbNone.Checked) return 0;
                if (rbWeekly.Checked) return 1;
                if (rbMonthly.Checked) return 2;
                return -1;
            }
            set
            {
                _updating = true;
                rbNone.Checked = value == 0;
                rbWeekly.Checked = value == 1;
                rbMonthly.Checked = value == 2;
                _updating = false;
                UpdateEnabledState();
            }
        }

        public int WeeklySchedule
        {
            get
            {
                int schedule = 0;
                for (int day = 0; day < clbWeekDays.Items.Count; day++)
                {
                    if (clbWeekDays.GetItemChecked(day)) schedule |= 1 << day;
                }
                return schedule;
            }
            set
            {
                _updating = true;
                for (int day = 0; day < clbWeekDays.Items.Count; day++)
                {
                    clbWeekDays.SetItemChecked(day, (value & (1 << day)) != 0);
                }
                _updating = false;
            }
        }

        public int MontlySchedule
        {
            get
            {
                int schedule = 0;
                for (int day = 0; day < clbMonthDays.Items.Count; day++)
                {
                    if (clbMonthDays.GetItemChecked(day)) schedule |= 1 << day;
                }
                return schedule;
            }
            set
            {
                _updating = true;
                for (int day = 0; day < clbMonthDays.Items.Count; day++)
                {
                    clbMonthDays.SetItemChecked(day, (value & (1 << day)) != 0);
                }
                _updating = false;
            }
        }

        private bool _readOnly;

        internal bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                rbNone.Enabled = rbWeekly.Enabled = rbMonthly.Enabled = !value;
                UpdateEnabledState();
            }
        }

        /// <summary>
        /// Explains on every control of the page that scheduled ordering is not active.
        /// </summary>
        public void EnableToolTip()
        {
            foreach (Control control in new Control[] { this, rbNone, rbWeekly, rbMonthly, clbWeekDays, clbMonthDays })
            {
                toolTip.SetToolTip(control, InactiveServiceMessage);
            }
        }

        /// <summary>The day lists can be edited only for their own schedule type.</summary>
        private void UpdateEnabledState()
        {
            clbWeekDays.Enabled = !_readOnly && rbWeekly.Checked;
            clbMonthDays.Enabled = !_readOnly && rbMonthly.Checked;
        }

        private void rbType_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabledState();
            // Each switch fires twice (one button off, one on); only the one turned on reports.
            if (_updating || !((RadioButton)sender).Checked) return;
            if (ScheduleOrderingTypeChanged != null) ScheduleOrderingTypeChanged(this, EventArgs.Empty);
            OnScheduleChanged();
        }

        private void clbWeekDays_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_updating) return;
            // ItemCheck comes before the item's state changes, so the change is reported after it.
            BeginInvokeIfCreated(() =>
            {
                if (WeeklyScheduleChanged != null) WeeklyScheduleChanged(this, EventArgs.Empty);
                OnScheduleChanged();
            });
        }

        private void clbMonthDays_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_updating) return;
            BeginInvokeIfCreated(() =>
            {
                if (MontlyScheduleChanged != null) MontlyScheduleChanged(this, EventArgs.Empty);
                OnScheduleChanged();
            });
        }

        private void BeginInvokeIfCreated(MethodInvoker action)
        {
            if (IsHandleCreated) BeginInvoke(action);
            else action();
        }

        private void OnScheduleChanged()
        {
            if (ScheduleChanged != null) ScheduleChanged(this, EventArgs.Empty);
        }
    }
}
