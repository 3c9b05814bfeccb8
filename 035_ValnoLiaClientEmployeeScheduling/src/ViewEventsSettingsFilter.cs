/*
 * Holds which kinds of schedule events and which employees are shown. The category flags start on
 * and the inactive or conflict-only options start off. Flags for uncommitted events and requested
 * time off are then switched off when the matching permission checks fail. Employees are hidden by
 * listing their ids in UncheckedEmployees.
 */
using System.Collections.Generic;

namespace ValnoLia.Client.EmployeeScheduling
{
    public class ViewEventsSettingsFilter
    {
        public bool CorporateEvent;
        public bool WorkTime;
        public bool UncommitedEvents;
        public bool HomeApprovedTimeOff;
        public bool HomeRequestedTimeOff;
        public bool AvailApprovedTimeOff;
        public bool AvailRequestedTimeOff;
        public bool InactiveEmployees;
        public bool InactiveStores;
        public bool ConflictEventsOnly;

        /// <summary>
        /// Ids of employees excluded from view; it starts empty, so every employee is shown by
        /// default.
        /// </summary>
        public List<int> UncheckedEmployees;

        public ViewEventsSettingsFilter()
        {
            CorporateEvent = true;
            WorkTime = true;
            UncommitedEvents = true;
            HomeApprovedTimeOff = true;
            HomeRequestedTimeOff = true;
            AvailApprovedTimeOff = true;
            AvailRequestedTimeOff = true;
            InactiveEmployees = false;
            InactiveStores = false;
            ConflictEventsOnly = false;
            UncheckedEmployees = new List<int>();
            // Must run after the defaults are assigned, since it can only turn flags off, never
            // on.
            ApplyPermissions();
        }

        private void ApplyPermissions()
        {
            if (!DictionaryFasade.CheckPerm("M020A018S001F002"))
            {
                UncommitedEvents = false;
            }

            // A single failed check disables both requested time-off flags, home and availability
            // alike.
            if (!DictionaryFasade.CheckPerm("M020A018S001F001"))
            {
                HomeRequestedTimeOff = false;
                AvailRequestedTimeOff = false;
            }
        }

        /// <summary>
        /// Duplicates are not prevented: adding the same id twice stores it twice.
        /// </summary>
        public void AddEmployee(int employeeId)
        {
            UncheckedEmployees.Add(employeeId);
        }

        /// <summary>
        /// Removes only the first matching id, so an id added twice needs two deletes. An id that
        /// is absent is ignored.
        /// </summary>
        public void DeleteEmployee(int employeeId)
        {
            UncheckedEmployees.Remove(employeeId);
        }
    }
}
