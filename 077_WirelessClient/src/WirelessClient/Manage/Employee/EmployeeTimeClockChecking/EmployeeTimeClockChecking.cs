using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using wscommon;

namespace WirelessClient.Manage.Employee.EmployeeTimeClockChecking
{
  /// <summary>
  /// The managers' review of the employees' clock-in / clock-out records of a date range (the
  /// built-in time clock, used when the TIMECLOCK_APP web application is not active).
  /// </summary>
  public class EmployeeTimeClockChecking : ProcedureListForm
  {
    private DateTimePicker dtpFrom;
    private DateTimePicker dtpTo;

    public EmployeeTimeClockChecking()
    {
    }

    public EmployeeTimeClockChecking(ApplicationClient applicationClient)
      : base(applicationClient, "Time Clock Review", "spEmployeeWorkTime_GetList", "EmployeeWorkTime")
    {
      dtpFrom = new DateTimePicker();
      dtpFrom.Format = DateTimePickerFormat.Short;
      dtpFrom.Value = DateTime.Today.AddDays(-7);
      dtpTo = new DateTimePicker();
      dtpTo.Format = DateTimePickerFormat.Short;
      dtpTo.Value = DateTime.Today;
      toolPanel.Controls.Add(dtpFrom);
      toolPanel.Controls.Add(dtpTo);
      toolPanel.Controls.SetChildIndex(btnRefresh, 2);
    }

    /// <summary>
    /// The display pattern of the clock times: the current culture's short date with a 12-hour
    /// "hh:mm:ss tt" time when its long time pattern has an AM/PM designator, else "HH:mm:ss".
    /// </summary>
    public static string DateTimePattern
    {
      get
      {
        string amPm = Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern.Contains("tt") ? "tt" : "";
        return Thread.CurrentThread.CurrentUICulture.DateTimeFormat.ShortDatePattern + (amPm.Length > 0 ? " hh:mm:ss " : " HH:mm:ss ") + amPm;
      }
    }

    /// <summary>The range runs from the start of the first day to the end of the last one.</summary>
    protected override void AddParameters(RequestMessage request)
    {
      request.addParameter("FromDate", dtpFrom.Value.Date);
      request.addParameter("ToDate", dtpTo.Value.Date.AddDays(1));
    }

    protected override void OnListLoaded(DataTable table)
    {
      foreach (DataGridViewColumn column in grid.Columns)
      {
        if (column.ValueType == typeof(DateTime))
          column.DefaultCellStyle.Format = DateTimePattern;
      }
    }
  }
}
