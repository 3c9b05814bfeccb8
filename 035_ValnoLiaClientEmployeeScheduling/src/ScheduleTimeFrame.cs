namespace ValnoLia.Client.EmployeeScheduling
{
    /// <summary>
    /// One store's month of schedule, the unit the schedule is loaded from the server in.
    /// </summary>
    public class ScheduleTimeFrame
    {
        private int year;
        private int month;
        private int storeId;

        public ScheduleTimeFrame()
        {
        }

        public ScheduleTimeFrame(int year, int month, int storeId)
        {
            this.year = year;
            this.month = month;
            this.storeId = storeId;
        }

        public int Year
        {
            get { return year; }
            set { year = value; }
        }

        public int Month
        {
            get { return month; }
            set { month = value; }
        }

        public int StoreId
        {
            get { return storeId; }
            set { storeId = value; }
        }
    }
}
