namespace ValnoLia.Client.EmployeeScheduling
{
    /// <summary>
    /// Whether the scheduling module is in use, from the workspace parameter
    /// "EmployeeScheduling.Activation".
    /// </summary>
    public enum ModuleActivation
    {
        Active,
        Inactive,
        Disabled
    }

    /// <summary>
    /// Kind of a schedule entry, as stored in the EventType column. 2, 3 and 4 are the time-off
    /// types (Personal, Sick, Vacation), the codes TimeOffHelper's combos and value lists use.
    /// </summary>
    public enum EventType
    {
        CorporateEvent = 0,
        WorkTimeEvent = 1,
        PersonalTimeEvent = 2,
        SickTimeEvent = 3,
        VacationTimeEvent = 4,
        HolidayEvent = 5
    }

    /// <summary>
    /// State of a time-off request: 0, 1 and 2 as the status combos and value lists number them.
    /// NoRequest marks an event that is no request (work time, corporate events).
    /// </summary>
    public enum RequestStatus
    {
        Pending = 0,
        Approved = 1,
        Declined = 2,
        Deleted = 3,
        NoRequest = 4
    }

    /// <summary>
    /// Value of the isActive column.
    /// </summary>
    public enum ActiveStatus
    {
        Inactive = 0,
        Active = 1
    }

    /// <summary>
    /// Value of the isAllDayEvent column.
    /// </summary>
    public enum AllDayEventStatus
    {
        NotAllDay = 0,
        AllDay = 1
    }

    /// <summary>
    /// Value of the Hidden column.
    /// </summary>
    public enum VisibilityStatus
    {
        Visible = 0,
        Hidden = 1
    }

    /// <summary>
    /// Kind of a conflict. The values are hundreds so that a type plus a ConflictSubType gives one
    /// value-list key apart from the EventType codes the same list holds.
    /// </summary>
    public enum ConflictType
    {
        EventConflict = 100,
        LocationConflict = 200,
        OvertimeConflict = 300
    }

    /// <summary>
    /// Detail of a conflict; None records no conflict.
    /// </summary>
    public enum ConflictSubType
    {
        None = 0,
        MultiplyLocations = 1,
        WorkTimeWithTimeOff = 2,
        TimeOffWithTimeOff = 3,
        NonAvailableLocation = 4,
        OvertimeNormalHours = 5,
        OvertimeOvertimeHours = 6
    }
}
