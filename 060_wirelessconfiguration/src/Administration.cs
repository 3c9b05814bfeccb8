/*
 * Area-scoped administration settings covering log-off, clock-in and clock-out, widgets, user
 * hierarchy and a receiving cost warning.
 */
using cfg.core;
using System;

namespace wireless.configuration
{
    /// <summary>
    /// <----Administration------>
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.Area)]
    public class Administration
    {
        public bool IsAnotherUserAllowed = false;
        public bool IsLogOffSystem = true;
        /// <summary>
        /// This field carries its own Machine scope attribute, while the class is marked Area.
        /// </summary>
        [ConfigurationParameter(Scope = ScopeType.Machine)]
        public bool PinPadKeepConnection = true;
        /// <summary>
        /// Written as 4*60*60, which gives 14400; read in seconds like WidgetRefreshTimeOut, that
        /// is four hours.
        /// </summary>
        public int LogOffInterval = 4 * 60 * 60;
        public bool IsCommissionManagementFromFile = false;
        public bool IsWelcomeScreenRequired = true;
        public bool IsWidgetWorkspaceRequired = true;
        public bool IsForceClockIn = false;
        public bool IsForceClockOutOnRegisterClosing = false;
        public bool OLRDisabled = false;
        public string AutoClockOutTime = "11:59 PM";
        /// <summary>
        /// Starts at int.MaxValue, 2147483647, the largest value an int can hold.
        /// </summary>
        public int Threshold = int.MaxValue;
        /// <summary>
        /// 10*60 gives 600 seconds, which is ten minutes.
        /// </summary>
        public int WidgetRefreshTimeOut = 10 * 60; //sec
        public bool AdminRoleHierarchy = false;
        public bool UserByAvalaibility = false;
        public int StartDayOfWeek = 0;
        public decimal WarnReceivingUnitCost = 10000;
        public bool ShowLinkedExternalUser = false;
        /// <summary>
        /// DateTime.MinValue is the starting value before a real date is stored.
        /// </summary>
        public DateTime EulaUpdateDate = DateTime.MinValue;
    }
}
