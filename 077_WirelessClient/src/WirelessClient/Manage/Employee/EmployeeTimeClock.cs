/*
 * Runs an automatic clock-out check at idle time and performs automatic clock-in or clock-out
 * through the employee service. SetIdle, or a clock-in that succeeds, attaches Application_Idle to
 * Application.Idle. Each idle pass reads the configured auto clock-out time and, if it falls in a
 * short window around now, asks the service for the user's last status. On LoginSuccess the
 * handler detaches itself and, if forced clock-in is configured, calls AutoClockIn. AutoClockIn
 * then attaches or detaches the handler based on the status it gets back.
 */
using System;
using System.Windows.Forms;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;

namespace WirelessClient.Manage.Employee
{
public class EmployeeTimeClock
{
public static void Application_Idle(object sender, EventArgs e)
{
	// Detaching here does not end this pass; the check below still runs once more.
	if (!WirelessSystemDomain.CurrentWirelessDomain.SessionManager.IsAuthenticated)
	{
		Application.Idle -= Application_Idle;
	}
	// Any parse, configuration or service failure is swallowed, so the handler stays attached and
	// retries on the next idle event.
	try
	{
		// A time-only string parses onto today's date. For example, "6:00 PM" read at 5:59:57 PM
		// gives 3 seconds.
		double secondsToClockOut = DateTime.ParseExact(Config.GetConfigurationParameter("Administration.AutoClockOutTime").ToString(), "h:mm tt", CultureManager.UICulture).Subtract(DateTime.Now).TotalSeconds;
		// The window runs from 5 seconds ahead to 10 seconds past. Idle fires repeatedly, so the
		// handler detaches once it has acted.
		if (secondsToClockOut < 5.0 && secondsToClockOut > -10.0)
		{
			EmployeeStatus employeeStatusCurrent = TransportFacade.GetEmployeeManager().ServiceOperation((MelreVex.Wireless.Service.Facade.Interfaces.IEmployeeManager o) => o.GetLastUserStatus(ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID, ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("TIMECLOCK_APP"))).GetEmployeeStatusCurrent();
			if (EmployeeStatus.LoginSuccess == employeeStatusCurrent)
			{
				Application.Idle -= Application_Idle;
				if ((bool)Config.GetConfigurationParameter("Administration.IsForceClockIn"))
				{
					AutoClockIn(ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, 0);
				}
			}
		}
	}
	catch
	{
	}
}

/// <summary>
/// Sends isLogin to the service unchanged, unless the user is already clocked in with a login after
/// midnight today; then 0 is sent instead.
/// </summary>
public static void AutoClockIn(int storeID, byte isLogin)
{
	int userID = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID;
	bool isWebServiceSetup = ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("TIMECLOCK_APP");
	MelreVex.Wireless.Business.EmployeeWorkTime employeeWorkTime = TransportFacade.GetEmployeeManager().ServiceOperation((MelreVex.Wireless.Service.Facade.Interfaces.IEmployeeManager o) => o.GetLastUserStatus(storeID, userID, isWebServiceSetup));
	byte IsLogin = isLogin;
	if (employeeWorkTime.GetEmployeeStatusCurrent() == EmployeeStatus.ClockedIn && employeeWorkTime.LoginDateTime.ToLocalTime() > DateTime.Today.ToLocalTime())
	{
		IsLogin = 0;
	}
	employeeWorkTime = null;
	string msgcontent = string.Empty;
	try
	{
		employeeWorkTime = TransportFacade.GetEmployeeManager().ServiceOperation((MelreVex.Wireless.Service.Facade.Interfaces.IEmployeeManager o) => o.ChangeStatus2(storeID, userID, null, 1, IsLogin, ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("TIMECLOCK_APP")));
	}
	catch (Exception ex)
	{
		msgcontent = ex.Message;
	}
	// An empty message means the status change call did not throw.
	if (string.Empty == msgcontent)
	{
		if (!employeeWorkTime.IsRemove)
		{
			// An open shift's logoff comes back as DBNull or as DateTime's minimum value.
			string arg = employeeWorkTime.GetEmployeeStatusCurrent() == EmployeeStatus.ClockedIn ? "in" : "out";
			MessageBox.Show(ResManager.GetString(ResourceMessage.TimeClockChanged, ApplicationClient.Instance.UserName, arg), ResManager.DefaultMessageCaption);
		}
		// The handler stays attached only while the user is clocked in, so the auto clock-out
		// check runs only during an open shift.
		if (employeeWorkTime.GetEmployeeStatusCurrent() == EmployeeStatus.ClockedIn)
		{
			Application.Idle += Application_Idle;
		}
		else
		{
			Application.Idle -= Application_Idle;
		}
	}
	else
	{
		// Messages that split on '@' into exactly two parts are not shown. Every other error text
		// is shown to the user.
		string[] array = msgcontent.Split('@');
		if (2 != array.Length)
		{
			MessageBox.Show(ResManager.GetString(ResourceMessage.SimpleMessageText, msgcontent), ResManager.DefaultMessageCaption);
		}
	}
}

public static void SetIdle()
{
	Application.Idle += Application_Idle;
}
}
}
