// Stand-in for the Infragistics WinForms controls (not the original library): the schedule model
// (UltraCalendarInfo with its appointments and owners) and the day / week / month view controls,
// which draw the days they show and the appointments of their calendar that fall on them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>The calendar data: appointments, owners and the active day.</summary>
    public partial class UltraCalendarInfo : Component
    {
        private DateTime activeDay = DateTime.Today;

        public UltraCalendarInfo()
        {
            Appointments = new AppointmentsCollection(this);
            Owners = new OwnersCollection();
        }

        public AppointmentsCollection Appointments { get; }

        public OwnersCollection Owners { get; }

        /// <summary>The day the views show first.</summary>
        public Day ActiveDay
        {
            get => new Day(activeDay);
        }

        /// <summary>How many days the user may select at once.</summary>
        public int MaxSelectedDays { get; set; }
    }

    /// <summary>One calendar day.</summary>
    public partial class Day
    {
        internal Day(DateTime date)
        {
            Date = date.Date;
        }

        public DateTime Date { get; }
    }

    /// <summary>A person or place the appointments belong to.</summary>
    public partial class Owner
    {
        internal Owner(string key, string name)
        {
            Key = key;
            Name = name;
        }

        public string Key { get; }

        public string Name { get; set; }

        /// <summary>Whether the owner's appointments are shown.</summary>
        public bool Visible { get; set; } = true;
    }

    public partial class OwnersCollection : IEnumerable
    {
        private readonly List<Owner> owners = new List<Owner>();

        /// <summary>The owner that appointments without an owner key belong to.</summary>
        internal Owner Unassigned { get; } = new Owner(string.Empty, string.Empty);

        public Owner this[string key] => owners.Find(o => string.Equals(o.Key, key, StringComparison.OrdinalIgnoreCase));

        public Owner Add(string key, string name)
        {
            var owner = new Owner(key, name);
            owners.Add(owner);
            return owner;
        }

        public IEnumerator GetEnumerator()
        {
            return owners.ToArray().GetEnumerator();
        }
    }

    /// <summary>A span of time with a subject, for an owner.</summary>
    public partial class Appointment
    {
        private readonly AppearanceHolder appearance = new AppearanceHolder(null);

        internal Appointment(UltraCalendarInfo calendarInfo, DateTime start, DateTime end, string subject)
        {
            CalendarInfo = calendarInfo;
            StartDateTime = start;
            EndDateTime = end;
            Subject = subject;
        }

        internal UltraCalendarInfo CalendarInfo { get; set; }

        public string Subject { get; set; }

        public DateTime StartDateTime { get; set; }

        public DateTime EndDateTime { get; set; }

        public bool AllDayEvent { get; set; }

        public string OwnerKey { get; set; }

        /// <summary>The owner named by OwnerKey (the unassigned owner when there is none).</summary>
        public Owner Owner
        {
            get
            {
                OwnersCollection owners = CalendarInfo?.Owners;
                if (owners == null)
                    return null;
                return (string.IsNullOrEmpty(OwnerKey) ? null : owners[OwnerKey]) ?? owners.Unassigned;
            }
        }

        public bool Visible { get; set; } = true;

        /// <summary>When true the user cannot move or resize the appointment.</summary>
        public bool Locked { get; set; }

        /// <summary>The colour of the bar at the appointment's side.</summary>
        public Color BarColor { get; set; }

        public object Tag { get; set; }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        /// <summary>True when any part of the appointment falls on the date.</summary>
        internal bool Covers(DateTime date)
        {
            DateTime day = date.Date;
            return StartDateTime < day.AddDays(1) && (EndDateTime > day || StartDateTime.Date == day);
        }
    }

    public partial class AppointmentsCollection : IEnumerable
    {
        private readonly UltraCalendarInfo owner;
        private readonly List<Appointment> appointments = new List<Appointment>();

        internal AppointmentsCollection(UltraCalendarInfo owner)
        {
            this.owner = owner;
        }

        public Appointment Add(DateTime startDateTime, DateTime endDateTime, string subject)
        {
            var appointment = new Appointment(owner, startDateTime, endDateTime, subject);
            appointments.Add(appointment);
            return appointment;
        }

        public void Remove(Appointment appointment)
        {
            if (appointments.Remove(appointment))
                appointment.CalendarInfo = null;
        }

        public void Clear()
        {
            foreach (Appointment appointment in appointments)
                appointment.CalendarInfo = null;
            appointments.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return appointments.ToArray().GetEnumerator();
        }

        internal IEnumerable<Appointment> Items => appointments;
    }

    /// <summary>Whether a day view puts the owners side by side within each date or the dates within each owner.</summary>
    public enum DayViewGroupingStyle { NoGrouping, DateWithinOwner, OwnerWithinDate }

    /// <summary>
    /// Base of the view controls: draws one column per day shown, each with its date and the visible
    /// appointments of the calendar that fall on it, and finds the appointment under a point.
    /// </summary>
    public abstract partial class ScheduleViewBase : Control, ISupportInitialize
    {
        private const int HeaderHeight = 20;
        private const int RowHeight = 18;
        private readonly List<KeyValuePair<Rectangle, Appointment>> drawn = new List<KeyValuePair<Rectangle, Appointment>>();

        protected ScheduleViewBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
        }

        /// <summary>The calendar whose appointments are drawn.</summary>
        public UltraCalendarInfo CalendarInfo { get; set; }

        /// <summary>How many days the view shows from the calendar's active day.</summary>
        internal abstract int DayCount { get; }

        /// <summary>The appointment drawn at the point, or null.</summary>
        public Appointment GetAppointmentFromPoint(Point point)
        {
            foreach (KeyValuePair<Rectangle, Appointment> entry in drawn)
            {
                if (entry.Key.Contains(point))
                    return entry.Value;
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            drawn.Clear();
            DateTime first = CalendarInfo?.ActiveDay.Date ?? DateTime.Today;
            int days = Math.Max(1, DayCount);
            int width = Math.Max(1, ClientSize.Width / days);
            for (int i = 0; i < days; i++)
            {
                DateTime date = first.AddDays(i);
                var header = new Rectangle(i * width, 0, width, HeaderHeight);
                e.Graphics.FillRectangle(SystemBrushes.Control, header);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, header);
                TextRenderer.DrawText(e.Graphics, date.ToShortDateString(), Font, header, SystemColors.ControlText);
                if (CalendarInfo == null)
                    continue;
                int y = HeaderHeight + 2;
                foreach (Appointment appointment in CalendarInfo.Appointments.Items)
                {
                    Owner owner = appointment.Owner;
                    if (!appointment.Visible || (owner != null && !owner.Visible) || !appointment.Covers(date))
                        continue;
                    var rect = new Rectangle(i * width + 2, y, width - 4, RowHeight);
                    Color back = appointment.Appearance.BackColor.IsEmpty ? SystemColors.Info : appointment.Appearance.BackColor;
                    Color fore = appointment.Appearance.ForeColor.IsEmpty ? SystemColors.InfoText : appointment.Appearance.ForeColor;
                    using (var brush = new SolidBrush(back))
                        e.Graphics.FillRectangle(brush, rect);
                    if (!appointment.BarColor.IsEmpty)
                        using (var bar = new SolidBrush(appointment.BarColor))
                            e.Graphics.FillRectangle(bar, rect.X, rect.Y, 4, rect.Height);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, rect);
                    TextRenderer.DrawText(e.Graphics, appointment.Subject ?? string.Empty, Font, Rectangle.Inflate(rect, -4, 0), fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    drawn.Add(new KeyValuePair<Rectangle, Appointment>(rect, appointment));
                    y += RowHeight + 2;
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Shows the active day.</summary>
    public partial class UltraDayView : ScheduleViewBase
    {
        public DayViewGroupingStyle GroupingStyle { get; set; }

        internal override int DayCount => 1;
    }

    /// <summary>Shows the week from the active day.</summary>
    public partial class UltraWeekView : ScheduleViewBase
    {
        internal override int DayCount => 7;
    }

    /// <summary>Shows the weeks of the month from the active day.</summary>
    public partial class UltraMonthViewSingle : ScheduleViewBase
    {
        internal override int DayCount => 7;
    }

    /// <summary>Shows several months from the active day.</summary>
    public partial class UltraMonthViewMulti : ScheduleViewBase
    {
        internal override int DayCount => 7;
    }
}
