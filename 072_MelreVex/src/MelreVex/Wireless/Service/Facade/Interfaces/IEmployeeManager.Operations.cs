using System.ServiceModel;
using MelreVex.Wireless.Business;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Time clock and commission profile operations of employees.
    /// </summary>
    public partial interface IEmployeeManager
    {
        /// <summary>
        /// The employee's last time clock record at the store (IsEmpty when none);
        /// isTimeClockService reads it from the timeclock service.
        /// </summary>
        [OperationContract()]
        EmployeeWorkTime GetLastUserStatus(int storeID, int userID, bool isTimeClockService);

        /// <summary>Clocks the employee in or out (the next status) and gives the new record.</summary>
        [OperationContract()]
        EmployeeWorkTime ChangeStatus(int storeID, int userID, string notes, bool isTimeClockService);

        /// <summary>
        /// Clocks the employee in (isLogin 1) or out (0) by the source of the action and gives the
        /// new record.
        /// </summary>
        [OperationContract()]
        EmployeeWorkTime ChangeStatus2(int storeID, int userID, string notes, int source, byte isLogin, bool isTimeClockService);

        /// <summary>The licence agreement the user last got for the carrier and whether it was accepted.</summary>
        [OperationContract()]
        UserEulaStatusResponse GetUserEulaStatus(int userID, string carrierQUAVONIXId);

        /// <summary>False when the sales commission profile is in use.</summary>
        [OperationContract()]
        bool AllowDeleteSalesCommissionProfile(int profileID);
    }
}
