/*
 * Passes a list of task names to load handlers; the constructor stores the caller's list itself,
 * so a handler that adds names is seen by the raiser.
 */
using System;
using System.Collections.Generic;

namespace ValnoLia.Wireless.Client
{
    public class LoadTaskEventArgs : EventArgs
    {
        private readonly List<string> taskNames;

        public LoadTaskEventArgs(List<string> tasks)
        {
            taskNames = tasks;
        }

        public List<string> TaskNames
        {
            get
            {
                return taskNames;
            }
        }
    }
}
