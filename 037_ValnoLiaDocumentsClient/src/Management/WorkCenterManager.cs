/*
 * Caches work centers by ID for one manager instance, loading them through WorkCenterFacade on
 * first use and never reloading after that. The WorkCenters property uses a double-checked lock on
 * the instance. It publishes the dictionary to the volatile field only once it is fully built, so
 * readers never see a half-filled one.
 */
using System.Collections.Generic;
using WirelessClient;

namespace ValnoLia.Documents.Client.Management
{
    public class WorkCenterManager
    {
        private volatile Dictionary<int, WorkCenter> _workCenters;

        public WorkCenterManager()
        {
            this._workCenters = null;
        }

        public WorkCenter[] GetWorkCenters()
        {
            WorkCenter[] workCenters = null;
            lock (this)
            {
                // The values are copied under the lock into a new array, giving callers a snapshot
                // they can change without touching the cache.
                workCenters = new WorkCenter[WorkCenters.Count];
                WorkCenters.Values.CopyTo(workCenters, 0);
            }
            return workCenters;
        }

        public WorkCenter GetWorkCenterByID(int workCenterID)
        {
            // An unknown ID throws KeyNotFoundException.
            return WorkCenters[workCenterID];
        }

        private Dictionary<int, WorkCenter> WorkCenters
        {
            get
            {
                if (null == this._workCenters)
                {
                    lock (this)
                    {
                        if (null == this._workCenters)
                        {
                            List<WorkCenter> workCenters = WorkCenterFacade.GetWorkCenters();
                            Dictionary<int, WorkCenter> loaded = new Dictionary<int, WorkCenter>();
                            // A null list gives an empty cache. A duplicate ID makes Add throw
                            // before the field is assigned, so the field stays null and the next
                            // access retries the load.
                            if (null != workCenters)
                            {
                                foreach (WorkCenter workCenter in workCenters)
                                {
                                    loaded.Add(workCenter.ID, workCenter);
                                }
                            }
                            this._workCenters = loaded;
                        }
                    }
                }
                return this._workCenters;
            }
        }
    }
}
