/*
 * Wraps one schedule event row and shows it as one or more appointments in an Infragistics
 * calendar, choosing owners and subjects by event type and by the helper's manager mode. In
 * manager mode appointments are keyed by store id; otherwise they are keyed by employee id. The
 * constructor creates the appointments and tags each one with this object. Refresh pushes row
 * values out to the appointments, and AdjustFrom writes a drag or resize back into the row.
 * Filtering, conflict tracking, tooltips and report export all read the same row and appointment
 * list.
 */
using ValnoLia.EmployeeScheduling.Contract;
using System;
using System.Collections.Generic;
using System.Drawing;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace ValnoLia.Client.EmployeeScheduling
{
    using Contract = ValnoLia.EmployeeScheduling.Contract;

    public class ScheduleEvent
    {
        /// <summary>
        /// Text written into the report's StartTime column for all-day corporate events and for
        /// each exported day of a time-off request.
        /// </summary>
        public const String ALL_DAY_EVENT = "All Day";

        /// <summary>
        /// Source of the calendar, the manager-mode flag, employee and store lookups, images and
        /// colour settings; creation, refresh and export all depend on it.
        /// </summary>
        private ScheduleHelper helper;
        private EventAppearance appearance;
        /// <summary>
        /// Appointments created for this event, in creation order. Refresh and export treat index 0
        /// as the main one, and for manager-mode requests index 0 is the home-store copy.
        /// </summary>
        private List<Appointment> Appointments = new List<Appointment>();

        /// <summary>
        /// Store id as text in manager mode and employee id in the other mode; for manager-mode
        /// requests it is the employee's home store. ApplyFilter compares appointment keys to it to
        /// tell the home copy from available-store copies.
        /// </summary>
        private string ownerKey;
        /// <summary>
        /// Copied from row.Id in the constructor; the Id setter changes only this field and the
        /// helper's index, not the row.
        /// </summary>
        private int id;

        /// <summary>
        /// Backing data row; most properties read and write it directly, so their changes land in
        /// the row's table.
        /// </summary>
        private SEventSchema.ScheduleEventRow row;
        private UltraCalendarInfo calInfo;

        private bool isDeleted;
        /// <summary>
        /// Cleared at the end of the constructor and set by AdjustFrom and Copy.
        /// </summary>
        private bool modified;

        /// <summary>
        /// Event-level flag; single appointments can be hidden further by ApplyFilter and
        /// SetVisible4Store.
        /// </summary>
        private bool visible = true;

        private ConflictSubType conflictSubType;
        /// <summary>
        /// Filled by AddConflict and emptied by ClearConflicts; its row count is what IsConflicted
        /// reports.
        /// </summary>
        private Contract.Schedule.ConflictDataTable conflicts = new Contract.Schedule.ConflictDataTable();

        public EventAppearance Appearance
        {
            get { return this.appearance; }
            set { this.appearance = value; }
        }

        public string OwnerKey
        {
            get { return ownerKey; }
            set { this.ownerKey = value; }
        }

        public int Id
        {
            get { return this.id; }
            // Removal runs before the id changes and re-adding runs after, so the helper sees the
            // old id when removing and the new id when adding.
            set
            {
                this.helper.EventsRemoveHash(this);
                this.id = value;
                this.helper.EventsAddToHash(this);
            }
        }

        public SEventSchema.ScheduleEventRow Row
        {
            get { return row; }
            set { this.row = value; }
        }

        public EventType EventType
        {
            // Stored in the row as an int and cast without a range check.
            get { return (EventType)this.row.EventType; }
            set { this.row.EventType = (int)value; }
        }

        public UltraCalendarInfo CalInfo
        {
            get { return this.calInfo; }
            set { this.calInfo = value; }
        }

        public bool IsCommited
        {
            // Any stored value other than 1 reads as not committed.
            get { return this.row.isPublic == 1; }
            set { this.row.isPublic = value ? 1 : 0; }
        }

        public bool IsAllDayEvent
        {
            get { return row.isAllDayEvent == 1; }
            set { row.isAllDayEvent = value ? 1 : 0; }
        }

        public bool IsDeleted
        {
            get { return this.isDeleted; }
            set { this.isDeleted = value; }
        }

        public bool Modified
        {
            get { return modified; }
            set { this.modified = value; }
        }

        public bool CanEdit
        {
            // Time-off types are never editable; corporate and work-time events are editable only
            // when DictionaryFasade.CheckPerm accepts their code; any other type is editable.
            // AddAppointment locks appointments when this is false.
            get
            {
                if ((EventType == EventType.PersonalTimeEvent) ||
                    (EventType == EventType.SickTimeEvent) ||
                    (EventType == EventType.VacationTimeEvent))
                {
                    return false;
                }

                if ((EventType == EventType.CorporateEvent) && !DictionaryFasade.CheckPerm("M020A018S001F006"))
                {
                    return false;
                }

                if ((EventType == EventType.WorkTimeEvent) && !DictionaryFasade.CheckPerm("M020A018S001F007"))
                {
                    return false;
                }

                return true;
            }
        }

        public bool Visible
        {
            get { return this.visible; }
            // Overwrites every appointment's Visible, undoing any per-appointment hiding;
            // ApplyFilter relies on this before it refines request copies.
            set
            {
                this.visible = value;
                foreach (Appointment ap in Appointments)
                {
                    ap.Visible = value;
                }
            }
        }

        public ConflictSubType ConflictSubType
        {
            get { return conflictSubType; }
            set { conflictSubType = value; }
        }

        public bool IsRequest
        {
            // Same three types that CanEdit always rejects; requests are built by CreateRequest
            // and marked committed there.
            get
            {
                return (EventType == EventType.PersonalTimeEvent) ||
                    (EventType == EventType.SickTimeEvent) ||
                    (EventType == EventType.VacationTimeEvent);
            }
        }

        public int StartDateYear
        {
            get { return this.row.StartDate.Year; }
        }

        public int StartDateWeek
        {
            // Uses the FirstDay rule with Sunday as first day, so January 1 is always week 1. If
            // January 1 is a Saturday, the next day starts week 2.
            get { return System.Windows.Forms.Application.CurrentCulture.Calendar.GetWeekOfYear(row.StartDate, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Sunday); }
        }

        public int DurationMinutes
        {
            get
            {
                // Convert.ToInt32 rounds to the nearest minute; a 9:00 to 17:30 event gives 510.
                return Convert.ToInt32((row.EndDate - row.StartDate).TotalMinutes);
            }
        }

        public Contract.Schedule.ConflictDataTable Conflicts
        {
            get { return conflicts; }
        }

        public bool IsConflicted
        {
            get { return this.conflicts.Rows.Count != 0; }
        }

        public ScheduleEvent(ScheduleHelper helper, SEventSchema.ScheduleEventRow row, EventAppearance appearance)
        {
            // The helper's calendar must already exist, since every appointment is added to it.
            this.helper = helper;
            this.calInfo = helper.calInfo;
            this.row = row;
            this.id = row.Id;
            this.appearance = appearance;

            // The event types are distinct, so at most one creation branch runs; other types get
            // no appointments. A creation method's false result is ignored and leaves the list
            // empty.
            if (this.EventType == EventType.CorporateEvent)
            {
                this.CreateCorporateEvent();
            }

            if (this.IsRequest)
            {
                this.CreateRequest();
            }

            if (this.EventType == EventType.WorkTimeEvent)
            {
                this.CreateWorkTime();
            }

            // Reset after creation even though CreateRequest may have written isPublic into the
            // row.
            this.modified = false;
        }

        /// <summary>
        /// Pushes the current row values onto the existing appointments. In manager mode nothing
        /// is updated when creation added no appointments, for example a request whose employee
        /// was not found.
        /// </summary>
        public void Refresh()
        {
            if (this.helper.IsManagerMode)
            {
                if (Appointments.Count == 0)
                {
                    return;
                }

                // The owner key is recomputed from row.StoreId, so a store change made by
                // AdjustFrom moves the appointment to that store's column.
                if (this.EventType == EventType.CorporateEvent)
                {
                    this.ownerKey = row.StoreId.ToString();
                    Appointments[0].OwnerKey = this.ownerKey;
                    Appointments[0].Subject = row.ManagerNote;
                }

                if (this.EventType == EventType.WorkTimeEvent)
                {
                    Contract.Schedule.Sys_usersRow empl = helper.FindEmployee(row.EmployeeId);
                    if (empl == null)
                    {
                        // An unknown employee returns before the times below are copied, so the
                        // appointment keeps its old times.
                        return;
                    }

                    this.ownerKey = row.StoreId.ToString();
                    Appointments[0].OwnerKey = this.ownerKey;
                    Appointments[0].Subject = empl.fullname;
                }

                // Restyles every store copy so commit and conflict styling match; only the first
                // appointment gets new times below.
                if (this.IsRequest)
                {
                    foreach (Appointment ap in Appointments)
                    {
                        this.ApplyAppearance(ap);
                    }
                }

                // Shared by all types in this mode: only the first appointment receives the row's
                // dates and all-day flag.
                Appointments[0].StartDateTime = row.StartDate;
                Appointments[0].EndDateTime = row.EndDate;
                Appointments[0].AllDayEvent = row.isAllDayEvent == 1;
                this.ApplyAppearance(Appointments[0]);

            }
            else
            {
                // Work shifts are keyed by employee and titled with the store name; a missing
                // store returns without any update. Requests are not updated in this mode.
                if (this.EventType == EventType.WorkTimeEvent)
                {
                    Contract.Schedule.StoreRow store = helper.FindStore(row.StoreId);
                    if (store == null)
                    {
                        return;
                    }

                    this.ownerKey = row.EmployeeId.ToString();
                    Appointment ap = Appointments[0];
                    ap.OwnerKey = this.ownerKey;
                    ap.Subject = store.DisplayName;
                    ap.StartDateTime = row.StartDate;
                    ap.EndDateTime = row.EndDate;
                    ap.AllDayEvent = row.isAllDayEvent == 1;
                    this.ApplyAppearance(ap);
                }

                if (this.EventType == EventType.CorporateEvent)
                {
                    Contract.Schedule.StoreRow store = helper.FindStore(row.StoreId);
                    if (store == null)
                    {
                        return;
                    }

                    this.ownerKey = row.EmployeeId.ToString();
                    // Each appointment is found by the id of an employee in the store's current
                    // employee list, and its subject becomes the manager note, whereas creation
                    // used the store name.
                    foreach (Contract.Schedule.Sys_usersRow empl in DictionaryFasade.GetStoreAndAvailableEmployees(row.StoreId, helper.AllEmployees))
                    {
                        Appointment ap = this.GetAppointmentByOwnerKey(empl.Id.ToString());
                        ap.Subject = row.ManagerNote;
                        ap.StartDateTime = row.StartDate;
                        ap.EndDateTime = row.EndDate;
                        ap.AllDayEvent = row.isAllDayEvent == 1;
                        this.ApplyAppearance(ap);
                    }
                }

            }
        }

        /// <summary>
        /// Manager mode adds one appointment under the store, titled with the manager note.
        /// Otherwise it adds one per employee returned by GetStoreAndAvailableEmployees, titled
        /// with the store name, and returns false with no appointments when the store is missing.
        /// </summary>
        private bool CreateCorporateEvent()
        {
            if (helper.IsManagerMode)
            {
                this.ownerKey = row.StoreId.ToString();
                this.AddAppointment(row.ManagerNote, row.StartDate, row.EndDate, this.ownerKey);
            }
            else
            {
                Contract.Schedule.StoreRow store = helper.FindStore(row.StoreId);
                if (store == null)
                {
                    return false;
                }

                foreach (Contract.Schedule.Sys_usersRow empl in DictionaryFasade.GetStoreAndAvailableEmployees(row.StoreId, helper.AllEmployees))
                {
                    this.AddAppointment(store.DisplayName, row.StartDate, row.EndDate, empl.Id.ToString());
                }
            }


            return true;
        }

        /// <summary>
        /// Manager mode keys the shift by store and titles it with the employee's name, or leaves
        /// the title empty when the employee is unknown. Otherwise it keys by employee, titles by
        /// store name, and returns false when the store is missing.
        /// </summary>
        private bool CreateWorkTime()
        {
            if (helper.IsManagerMode)
            {
                this.ownerKey = row.StoreId.ToString();

                Contract.Schedule.Sys_usersRow empl = helper.FindEmployee(row.EmployeeId);
                if (empl == null)
                {
                    this.AddAppointment("", row.StartDate, row.EndDate, this.ownerKey);
                }
                else
                {
                    this.AddAppointment(empl.fullname, row.StartDate, row.EndDate, this.ownerKey);
                }
            }
            else
            {
                this.ownerKey = row.EmployeeId.ToString();

                Contract.Schedule.StoreRow store = helper.FindStore(row.StoreId);
                if (store == null)
                {
                    return false;
                }
                this.AddAppointment(store.DisplayName, row.StartDate, row.EndDate, this.ownerKey);
            }
            return true;
        }

        /// <summary>
        /// Manager mode adds the home-store appointment first and then one per other listed store.
        /// For home store 3 and AvailableStores "3,5,,7", the split yields "3", "5", "", "7", which
        /// gives appointments for 3, 5 and 7. The other mode adds one appointment under the
        /// employee id. Both modes return false, with nothing added, when the employee is unknown.
        /// </summary>
        private bool CreateRequest()
        {
            if (helper.IsManagerMode)
            {
                Contract.Schedule.Sys_usersRow empl = helper.FindEmployee(row.EmployeeId);
                if (empl == null)
                {
                    return false;
                }
                this.ownerKey = empl.home_Store_ID.ToString();
                AddAppointment(empl.fullname, row.StartDate, row.EndDate, this.ownerKey);
                // AvailableStores is split on commas as is; empty keys are skipped and entries
                // with spaces will not equal the home key.
                foreach (string otherStore in empl.AvailableStores.Split(','))
                {
                    if (otherStore.Length != 0 && this.ownerKey != otherStore)
                    {
                        AddAppointment(empl.fullname, row.StartDate, row.EndDate, otherStore);
                    }
                }
            }
            else
            {
                Contract.Schedule.Sys_usersRow empl = helper.FindEmployee(row.EmployeeId);
                if (empl == null)
                {
                    return false;
                }
                this.ownerKey = row.EmployeeId.ToString();
                AddAppointment(empl.fullname, row.StartDate, row.EndDate, this.ownerKey);

            }

            row.isPublic = 1; // request always commited
            return true;
        }

        private Appointment AddAppointment(string subject, DateTime startDate, DateTime endDate, string ownerKey)
        {
            // Tag points back to this event, so calendar handlers can recover the ScheduleEvent
            // from an appointment.
            Appointment ap = calInfo.Appointments.Add(startDate, endDate, subject);
            ap.OwnerKey = ownerKey;
            ap.Tag = this;
            ApplyAppearance(ap);
            ap.AllDayEvent = this.IsAllDayEvent;

            // Locked appointments cannot be dragged or resized, which keeps time-off requests and
            // unpermitted types out of AdjustFrom.
            if (!this.CanEdit)
            {
                ap.Locked = true;
            }

            Appointments.Add(ap);
            return ap;
        }

        /// <summary>
        /// Copies base colours and the optional background image from the EventAppearance. The bar
        /// colour is then replaced by the committed or uncommitted setting, and a conflict image is
        /// set or cleared. An ImageIndex or ConflictedImageIndex of -1 means no image of that kind.
        /// </summary>
        private void ApplyAppearance(Appointment ap)
        {
            ap.Appearance.AlphaLevel = this.appearance.AlphaLevel;
            ap.Appearance.BackColor = this.appearance.BackColor;
            ap.Appearance.ForeColor = this.appearance.ForeColor;
            ap.BarColor = appearance.BarColor;
            ap.Appearance.ImageBackgroundAlpha = Alpha.UseAlphaLevel;
            ap.Appearance.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;

            if (appearance.ImageIndex != -1)
            {
                ap.Appearance.ImageBackground = helper.ImageList.Images[appearance.ImageIndex];
            }

            if (IsCommited)
            {
                ap.BarColor = helper.appConfig.CommitedBarColor;
                ap.Appearance.BorderColor = helper.appConfig.CommitedBorderColor;
            }
            else
            {
                ap.BarColor = helper.appConfig.UncommitedBarColor;
                ap.Appearance.BorderColor = helper.appConfig.UncommitedBorderColor;
            }

            if (IsConflicted && helper.appConfig.ConflictedImageIndex != -1)
            {
                ap.Appearance.Image = helper.ImageList.Images[helper.appConfig.ConflictedImageIndex];
                ap.Appearance.ImageHAlign = HAlign.Left;
                ap.Appearance.ImageVAlign = VAlign.Top;
            }
            else
            {
                ap.Appearance.Image = null;
            }
        }

        /// <summary>
        /// The conditions are combined with AND, starting from true. For example, an uncommitted
        /// work shift with filter.WorkTime true and UncommitedEvents false ends up hidden. An
        /// employee or store that cannot be found never hides the event.
        /// </summary>
        public void ApplyFilter(ViewEventsSettingsFilter filter)
        {
            bool visible = true;
            if (this.EventType == EventType.CorporateEvent)
            {
                visible = visible && filter.CorporateEvent;
            }
            if (this.EventType == EventType.WorkTimeEvent)
            {
                visible = visible && filter.WorkTime;
            }
            if (row.isPublic == 0)
            {
                visible = visible && filter.UncommitedEvents;
            }

            Contract.Schedule.Sys_usersRow empl = helper.FindEmployee(row.EmployeeId);
            if (empl != null)
            {
                if (!empl.Active)
                {
                    visible = visible && filter.InactiveEmployees;
                }
            }

            Contract.Schedule.StoreRow store = helper.FindStore(row.StoreId);
            if (store != null)
            {
                if (!store.Active)
                {
                    visible = visible && filter.InactiveStores;
                }
            }

            if (!IsConflicted && filter.ConflictEventsOnly)
            {
                visible = false;
            }

            // Setting Visible first resets every appointment; request copies are then refined by
            // home or available store and status. Statuses other than Approved or Pending keep the
            // event-level value.
            this.Visible = visible;
            if (this.IsRequest)
            {
                foreach (Appointment ap in Appointments)
                {
                    if (ap.OwnerKey == this.ownerKey)
                    {
                        if (row.RequestStatus == (int)RequestStatus.Approved)
                        {
                            ap.Visible = visible && filter.HomeApprovedTimeOff;
                        }
                        else if (row.RequestStatus == (int)RequestStatus.Pending)
                        {
                            ap.Visible = visible && filter.HomeRequestedTimeOff;
                        }
                    }
                    else
                    {
                        if (row.RequestStatus == (int)RequestStatus.Approved)
                        {
                            ap.Visible = visible && filter.AvailApprovedTimeOff;
                        }
                        else if (row.RequestStatus == (int)RequestStatus.Pending)
                        {
                            ap.Visible = visible && filter.AvailRequestedTimeOff;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Can only hide, never show, because it combines the value with current visibility;
        /// calling it after ApplyFilter keeps both effects.
        /// </summary>
        public void SetVisible4Store(int storeId, bool value)
        {
            string ownerKey = storeId.ToString();
            foreach (Appointment ap in Appointments)
            {
                if (ap.OwnerKey == ownerKey)
                {
                    ap.Visible = value && ap.Visible;
                }
            }

        }

        /// <summary>
        /// Returns the first appointment in creation order with this key, or null.
        /// </summary>
        public Appointment GetAppointmentByOwnerKey(string ownerKey)
        {
            foreach (Appointment ap in Appointments)
            {
                if (ap.OwnerKey == ownerKey)
                {
                    return ap;
                }
            }
            return null;
        }

        public ScheduleEvent Copy()
        {
            // The cloned row goes into the same table, and the new event creates its own calendar
            // appointments through the constructor.
            ScheduleEvent res = new ScheduleEvent(helper, DictionaryFasade.Clone(this.row, (Contract.SEventSchema.ScheduleEventDataTable)this.row.Table), this.appearance);
            res.Modified = true;
            // The Visible setter also applies the flag to the copy's new appointments.
            res.Visible = this.visible;
            return res;
        }

        /// <summary>
        /// Applies a drag or resize back to the row. The owner key must parse as an int; in manager
        /// mode it is taken as the new store id, otherwise the row's store is kept. Work shifts
        /// also need the employee allowed at that store.
        /// Spans ending on a different day are rejected. On rejection, Refresh snaps the
        /// appointment back to the row values.
        /// </summary>
        public bool AdjustFrom(Appointment ap)
        {
            int newStoreId = -1;
            // A key that is not a number rejects the change; in the other mode the parsed value
            // only confirms the key is numeric.
            if (int.TryParse(ap.OwnerKey, out newStoreId))
            {
                if (!this.helper.IsManagerMode)
                {
                    newStoreId = row.StoreId;
                }
                // Only work shifts need the employee allowed at the target store, such as store 12
                // when a shift is dropped into that store's column in manager mode.
                if ((this.EventType != EventType.WorkTimeEvent) ||
                    this.helper.CheckEmployee4Store(newStoreId, this.row.EmployeeId))
                {
                    // Compares the calendar date, so the span must start and end on the same day.
                    if (ap.StartDateTime.Date == ap.EndDateTime.Date)
                    {
                        row.StoreId = newStoreId;
                        row.StartDate = ap.StartDateTime;
                        row.EndDate = ap.EndDateTime;

                        modified = true;
                        Refresh();
                        return true;
                    }
                }
            }
            Refresh();
            return false;
        }

        /// <summary>
        /// Removes the appointments from the calendar but keeps them in the list and leaves the row
        /// unchanged; only the flag marks the deletion.
        /// </summary>
        public void Delete()
        {
            this.isDeleted = true;
            foreach (Appointment ap in Appointments)
            {
                this.helper.calInfo.Appointments.Remove(ap);
            }
        }

        /// <summary>
        /// A None subtype is ignored. The Id is set null so the tooltip prints no reference number;
        /// the other columns are left unset. Refresh then restyles the appointment so the conflict
        /// image appears.
        /// </summary>
        public void AddConflict(ConflictType conflictType, ConflictSubType conflictSubType)
        {
            if (conflictSubType == ConflictSubType.None)
            {
                return;
            }

            Contract.Schedule.ConflictRow conflict = conflicts.NewConflictRow();
            conflict.ConflictSubType = (int)conflictSubType;
            conflict.ConflictType = (int)conflictType;
            conflict.SetIdNull();

            this.conflicts.Rows.Add(conflict);

            Refresh();
        }

        /// <summary>
        /// Records the conflicting event's number, store and type for the tooltip; a store id of -1
        /// makes the tooltip omit the store name.
        /// </summary>
        public void AddConflict(ConflictType conflictType, ConflictSubType conflictSubType, int refNum, int storeId, int conflictEventType)
        {
            if (conflictSubType == ConflictSubType.None)
            {
                return;
            }

            Contract.Schedule.ConflictRow conflict = conflicts.NewConflictRow();
            conflict.ConflictSubType = (int)conflictSubType;
            conflict.ConflictType = (int)conflictType;
            conflict.Id = refNum;
            conflict.EventStoreId = storeId;
            conflict.ConflictEventType = conflictEventType;
            this.conflicts.Rows.Add(conflict);

            Refresh();
        }

        /// <summary>
        /// Builds the event type and "#id" header, then the dates. All-day requests show a date
        /// range, other all-day events show the start date only, and timed events show start and
        /// end times. One line follows for each recorded conflict.
        /// </summary>
        public string GetToolTipText(Appointment ap)
        {
            string tt = string.Empty;

            tt += helper.GetEventTypeText(EventType);
            tt += " #" + this.id.ToString() + "   " + Environment.NewLine;

            if (this.IsAllDayEvent)
            {
                if (IsRequest)
                {
                    tt += row.StartDate.ToShortDateString() + " - " + row.EndDate.ToShortDateString() + "     ";
                }
                else
                {
                    tt += row.StartDate.ToShortDateString();
                }
            }
            else
            {
                tt += row.StartDate.ToShortTimeString() + " - " + row.EndDate.ToShortTimeString() + "     ";
            }

            if (this.IsConflicted)
            {
                tt += Environment.NewLine + "In Conflict With:    ";

                foreach (Contract.Schedule.ConflictRow conflict in this.conflicts)
                {
                    tt += Environment.NewLine + helper.GetConflictText((ConflictType)conflict.ConflictType, (ConflictSubType)conflict.ConflictSubType, (EventType)conflict.ConflictEventType);
                    if (!conflict.IsIdNull())
                    {
                        tt += " #" + conflict.Id.ToString();
                    }
                    if (conflict.EventStoreId != -1)
                    {
                        tt += " Store:" + helper.GetStoreName(conflict.EventStoreId);
                    }
                    tt += "      ";
                }
            }

            return tt;
        }

        /// <summary>
        /// Does not call Refresh, so the conflict image stays until the appointments are next
        /// restyled.
        /// </summary>
        public void ClearConflicts()
        {
            conflicts.Rows.Clear();
        }

        /// <summary>
        /// startDate and endDate only limit which days of a time-off request are exported; other
        /// types export one row regardless.
        /// </summary>
        public void Export4Report(Contract.EventReportSchema.ScheduleDataDataTable table, DateTime startDate, DateTime endDate)
        {
            if (this.helper.IsManagerMode)
            {
                this.Export4ReportInManagerMode(table, startDate, endDate);
                return;
            }
            this.Export4ReportInNonManagerMode(table, startDate, endDate);
        }

        /// <summary>
        /// Corporate and work-time rows are skipped when the first appointment's owner column is
        /// hidden or the store is missing. A request exports one row per visible store copy and per
        /// day in range.
        /// </summary>
        private void Export4ReportInManagerMode(Contract.EventReportSchema.ScheduleDataDataTable table, DateTime startDate, DateTime endDate)
        {
            if (!this.Visible)
            {
                return;
            }

            // Prefilled with the row's start date and times; branches overwrite these columns
            // where needed.
            ValnoLia.EmployeeScheduling.Contract.EventReportSchema.ScheduleDataRow nr = table.NewScheduleDataRow();

            nr.Date = row.StartDate.ToShortDateString();
            nr.StartTime = row.StartDate.ToShortTimeString();
            nr.EndTime = row.EndDate.ToShortTimeString();
            nr.EventId = this.id.ToString();

            if (EventType == EventType.CorporateEvent)
            {
                if (!Appointments[0].Owner.Visible)
                {
                    return;
                }
                nr.Employee = string.Empty;
                Contract.Schedule.StoreRow store = helper.FindStore(row.StoreId);
                if (store == null)
                {
                    return;
                }
                nr.Store = store.DisplayName;
                nr.EventText = this.helper.GetEventTypeText(EventType) + " ," + row.ManagerNote;
                if (this.IsAllDayEvent)
                {
                    nr.StartTime = ALL_DAY_EVENT;
                    nr.EndTime = string.Empty;
                }
                table.Rows.Add(nr);
            }
            else if (EventType == EventType.WorkTimeEvent)
            {
                if (!Appointments[0].Owner.Visible)
                {
                    return;
                }
                Contract.Schedule.Sys_usersRow empl = helper.FindEmployee(row.EmployeeId);

                nr.Employee = empl != null ? empl.fullname : string.Empty;

                Contract.Schedule.StoreRow store = helper.FindStore(row.StoreId);
                if (store == null)
                {
                    return;
                }
                nr.Store = store.DisplayName;
                nr.EventText = this.helper.GetEventTypeText(EventType) + " ," + nr.Employee;
                table.Rows.Add(nr);
            }
            else if (this.IsRequest)
            {
                Contract.Schedule.Sys_usersRow empl = helper.FindEmployee(row.EmployeeId);
                nr.Employee = empl != null ? empl.fullname : string.Empty;

                foreach (Appointment ap in Appointments)
                {
                    if (ap.Visible && ap.Owner.Visible)
                    {
                        int storeId = -1;
                        // A key that cannot be parsed sets storeId to 0, not -1; if no store
                        // matches, the store column stays empty.
                        int.TryParse(ap.OwnerKey, out storeId);
                        Contract.Schedule.StoreRow store = helper.FindStore(storeId);

                        nr.Store = store != null ? store.DisplayName : string.Empty;

                        nr.EventText = this.helper.GetRequestStatusText((RequestStatus)row.RequestStatus) + " " + this.helper.GetEventTypeText(EventType) + " ," + nr.Employee;
                        // Steps in whole days from the start, time of day included. A request from
                        // Monday 00:00 to Wednesday 00:00, with a range starting Tuesday 00:00,
                        // exports Tuesday and Wednesday.
                        for (DateTime currDate = row.StartDate; currDate <= row.EndDate; currDate = currDate.AddDays(1))
                        {
                            if ((currDate >= startDate) && (currDate <= endDate))
                            {
                                nr.Date = currDate.Date.ToShortDateString();
                                nr.StartTime = ALL_DAY_EVENT;
                                nr.EndTime = string.Empty;
                                table.Rows.Add(nr);
                                // The added row stays in the table, and a fresh clone carries the
                                // shared columns into the next day or store copy.
                                nr = DictionaryFasade.Clone(nr, table);
                            }
                        }
                    }
                }
                // Drops the last clone, which was never added to the table.
                nr = null;
            }
        }

        /// <summary>
        /// Returns without output when the event is hidden or has no appointments. Work shifts
        /// match the manager-mode export. Requests check only the first appointment and report the
        /// employee's home store. Corporate events export one row per visible employee appointment.
        /// </summary>
        private void Export4ReportInNonManagerMode(Contract.EventReportSchema.ScheduleDataDataTable table, DateTime startDate, DateTime endDate)
        {
            if (!this.Visible || this.Appointments.Count == 0)
            {
                return;
            }

            ValnoLia.EmployeeScheduling.Contract.EventReportSchema.ScheduleDataRow nr = table.NewScheduleDataRow();

            nr.Date = row.StartDate.ToShortDateString();
            nr.StartTime = row.StartDate.ToShortTimeString();
            nr.EndTime = row.EndDate.ToShortTimeString();
            nr.EventId = this.id.ToString();

            if (EventType == EventType.WorkTimeEvent)
            {
                if (!Appointments[0].Owner.Visible)
                {
                    return;
                }
                Contract.Schedule.Sys_usersRow empl = helper.FindEmployee(row.EmployeeId);

                nr.Employee = empl != null ? empl.fullname : string.Empty;

                Contract.Schedule.StoreRow store = helper.FindStore(row.StoreId);
                if (store == null)
                {
                    return;
                }
                nr.Store = store.DisplayName;
                nr.EventText = this.helper.GetEventTypeText(EventType) + " ," + nr.Employee;

                table.Rows.Add(nr);
            }
            else if (this.IsRequest)
            {
                if (!Appointments[0].Owner.Visible || !Appointments[0].Visible)
                {
                    return;
                }

                Contract.Schedule.Sys_usersRow empl = helper.FindEmployee(row.EmployeeId);
                nr.Employee = empl != null ? empl.fullname : string.Empty;

                // A missing employee or home store leaves the store column empty.
                Contract.Schedule.StoreRow store = empl != null ? helper.FindStore(empl.home_Store_ID) : null;

                nr.Store = store != null ? store.DisplayName : string.Empty;

                nr.EventText = this.helper.GetRequestStatusText((RequestStatus)row.RequestStatus) + " " + this.helper.GetEventTypeText(EventType);

                for (DateTime currDate = row.StartDate; currDate <= row.EndDate; currDate = currDate.AddDays(1))
                {
                    if ((currDate >= startDate) && (currDate <= endDate))
                    {
                        nr.Date = currDate.Date.ToShortDateString();
                        nr.StartTime = ALL_DAY_EVENT;
                        nr.EndTime = string.Empty;
                        table.Rows.Add(nr);
                        nr = DictionaryFasade.Clone(nr, table);
                    }

                }
            }
            else if (EventType == EventType.CorporateEvent)
            {
                Contract.Schedule.StoreRow store = helper.FindStore(row.StoreId);
                if (store == null)
                {
                    return;
                }
                nr.Store = store.DisplayName;
                nr.EventText = this.helper.GetEventTypeText(EventType) + " ," + row.ManagerNote;
                if (this.IsAllDayEvent)
                {
                    nr.StartTime = ALL_DAY_EVENT;
                    nr.EndTime = string.Empty;
                }

                foreach (Appointment ap in Appointments)
                {
                    if (ap.Visible && ap.Owner.Visible)
                    {
                        int emplId;
                        // The owner key here is an employee id; a failed parse gives 0, and an
                        // unknown employee leaves the name empty.
                        int.TryParse(ap.OwnerKey, out emplId);
                        Contract.Schedule.Sys_usersRow empl = helper.FindEmployee(emplId);
                        nr.Employee = empl != null ? empl.fullname : string.Empty;

                        table.Rows.Add(nr);
                        nr = DictionaryFasade.Clone(nr, table);
                    }
                }
            }
        }



        /// <summary>
        /// Starts with the base ToString text and appends the id, row fields and owner key, each
        /// labelled and separated by spaces.
        /// </summary>
        public override string ToString()
        {
            return base.ToString() +
                "Id:" + this.id.ToString() + " " +
                "Type:" + EventType.ToString() + " " +
                "StoreId:" + this.row.StoreId.ToString() + " " +
                "EmployeeId:" + this.row.EmployeeId.ToString() + " " +
                "StartDate:" + this.row.StartDate.ToString() + " " +
                "EndDate:" + this.row.EndDate.ToString() + " " +
                "EmplNote:" + this.row.EmployeeNote + " " +
                "ManNote:" + this.row.ManagerNote + " " +
                "AllDay:" + this.IsAllDayEvent.ToString() + " " +
                "Published:" + this.IsCommited.ToString() + " " +
                "OwnerKey:" + this.OwnerKey + " ";
        }


    }
}
