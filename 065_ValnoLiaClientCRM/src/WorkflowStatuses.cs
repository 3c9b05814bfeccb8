namespace ValnoLia.Client.CRM
{
    /// <summary>
    /// The status of a campaign job (Jobs.Status), numbered as the campaign viewer's "Statuses"
    /// list shows them: 0 pending, 3 stopped manually, 4 stopped for a missing or wrong mail
    /// setting, 5 aborted by a network error, 6 ended by a system error. Paused has no entry in
    /// that list and takes the next free number.
    /// </summary>
    enum WorkflowStatuses
    {
        Scheduled = 0,
        Stopped = 3,
        Suspended = 4,
        Timeout = 5,
        Terminated = 6,
        Paused = 8
    }

    /// <summary>
    /// The level of a row of the CRM locations tree (LocationTypeID), as the filter screens
    /// read it.
    /// </summary>
    enum CRMLocationType
    {
        Country = 1,
        Region = 2,
        Area = 3,
        WirelessStore = 4,
        Continent = 5
    }
}
