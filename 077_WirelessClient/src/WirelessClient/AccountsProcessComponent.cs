/*
 * Opens the client's management screens, mostly by passing a form type to
 * TaskManager.Instance.CreateForm. Carriers go through CarrierProcesses.Show instead, and the
 * dealer-codes list is constructed and shown directly. The time-clock methods first check a
 * permission code and show an error message box unless it is Granted. Several methods look for an
 * existing form instance and focus or restore it instead of opening a second one. Which
 * time-clock, store or location form opens depends on the external services that
 * ApplicationClient.Instance.workingWithExternalServices reports as installed and activated.
 */
using System.Windows.Forms;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP.ServicePlanManagements.Processes;
using wscommon;

namespace WirelessClient
{
  public class AccountsProcessComponent
  {
    #region Public Constructors

    public AccountsProcessComponent()
    {
    }

    #endregion Public Constructors

    #region Public Methods

    /// <summary>
    /// Stores the result in a typed local, so the cast throws InvalidCastException if CreateForm
    /// returns any other form type.
    /// </summary>
    public void ShowAccountManager()
    {
      WirelessClient.Manage.Accounts.AccountsManager _accountManager = (WirelessClient.Manage.Accounts.AccountsManager)TaskManager.Instance.CreateForm(typeof(WirelessClient.Manage.Accounts.AccountsManager));
    }

    public void ShowVendors()
    {
      // Vendors, manufacturers and master dealers share one address-book screen, created by
      // CreateVendorsForm, and differ only in the BusinessType passed here.
      CreateVendorsForm().SetBusinessType(BusinessType.Vendor, true);
    }

    public void ShowManufacturers()
    {
      CreateVendorsForm().SetBusinessType(BusinessType.Manufacturer, true);
    }

    public void ShowCarriers()
    {
      CarrierProcesses.Show(ApplicationClient.Instance);
    }

    public void ShowMasterDealers()
    {
      CreateVendorsForm().SetBusinessType(BusinessType.MasterDealer, true);
    }

    public void ShowProductCatergoryManager()
    {
      WirelessClient.Manage.Products.ProductCategoryManager _productCategoryManager =
        (WirelessClient.Manage.Products.ProductCategoryManager)TaskManager.Instance.CreateForm(typeof(WirelessClient.Manage.Products.ProductCategoryManager));
    }

    public void ShowTaxCodesManagers()
    {
      WirelessClient.Manage.Products.TaxCodeManager _taxCodeManager = (WirelessClient.Manage.Products.TaxCodeManager)TaskManager.Instance.CreateForm(typeof(WirelessClient.Manage.Products.TaxCodeManager));
    }
    public void ShowTaxByLocationManager()
    {
      WirelessClient.Manage.Products.TaxByLocationManager _taxCodeManager = (WirelessClient.Manage.Products.TaxByLocationManager)TaskManager.Instance.CreateForm(typeof(WirelessClient.Manage.Products.TaxByLocationManager));
    }

    public void ShowSalesPersonCommissionRuleManager()
    {
      TaskManager.Instance.CreateForm(typeof(WirelessClient.Manage.Commissions.SalesPersonCommission.SaleCommissionRuleManager));
    }

    public void ShowEmployeeTimeClock()
    {
      // Any result other than Granted shows the permission error and does nothing else.
      if (ApplicationClient.ItemPermission("M020A009") != Accessible.Granted)
      {
        MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.PermissionError), ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
      }
      else
      {
        string clockIn = "TIMECLOCK_APP";
        // The TIMEANDATTENDANCE service is checked first, so when it and TIMECLOCK_APP are both
        // installed and activated only the EmployeePunchSaaShr branch runs. If neither service
        // qualifies, the method ends without a message.
        if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("TIMEANDATTENDANCE") && ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("TIMEANDATTENDANCE"))
        {
          WirelessClient.Manage.Employee.EmployeePunchSaaShr clock = new Manage.Employee.EmployeePunchSaaShr();
        }
        else if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled(clockIn) && ApplicationClient.Instance.workingWithExternalServices.isServiceActivated(clockIn))
        {
          // An instance with no Parent counts as absent, so a new form is created rather than
          // focusing one that is not hosted.
          if (ClockInOut.ClockInOutWebForm.Instance == null || ClockInOut.ClockInOutWebForm.Instance.Parent == null)
          {
            TaskManager.Instance.CreateForm(typeof(WirelessClient.ClockInOut.ClockInOutWebForm), false, "TimeClock");
          }
          else
          {
            // An open instance with a key other than "TimeClock" is not reused, and a second form
            // is created with that key.
            if (ClockInOut.ClockInOutWebForm.Instance.FormKey == "TimeClock")
            {
              ClockInOut.ClockInOutWebForm.Instance.Focus();
              // Focus alone leaves a minimized form hidden, so it is restored to Normal.
              if (ClockInOut.ClockInOutWebForm.Instance.WindowState == FormWindowState.Minimized)
                ClockInOut.ClockInOutWebForm.Instance.WindowState = FormWindowState.Normal;
            }
            else
            {
              TaskManager.Instance.CreateForm(typeof(WirelessClient.ClockInOut.ClockInOutWebForm), false, "TimeClock");
            }
          }

        }
      }
    }

    /// <summary>
    /// Same checks and service precedence as ShowEmployeeTimeClock, but CreateForm gets true
    /// instead of false. Both branches of the Parent check create a new form, so an existing
    /// instance is never focused here.
    /// </summary>
    public void ShowEmployeeTimeClockNewUser()
    {
      if (ApplicationClient.ItemPermission("M020A009") != Accessible.Granted)
      {
        MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.PermissionError), ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
      }
      else
      {
        string clockIn = "TIMECLOCK_APP";
        if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("TIMEANDATTENDANCE") && ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("TIMEANDATTENDANCE"))
        {
          WirelessClient.Manage.Employee.EmployeePunchSaaShr clock = new Manage.Employee.EmployeePunchSaaShr();
        }
        else if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled(clockIn) && ApplicationClient.Instance.workingWithExternalServices.isServiceActivated(clockIn))
        {
          if (ClockInOut.ClockInOutWebForm.Instance == null || ClockInOut.ClockInOutWebForm.Instance.Parent == null)
          {
            TaskManager.Instance.CreateForm(typeof(WirelessClient.ClockInOut.ClockInOutWebForm), true, "TimeClock");
          }
          else
          {
            TaskManager.Instance.CreateForm(typeof(WirelessClient.ClockInOut.ClockInOutWebForm), true, "TimeClock");
          }

        }
      }
    }

    public void ShowEmployeeTimeClockChecking()
    {
      // Uses a different permission code from the clock-in methods and returns early on denial.
      if (ApplicationClient.ItemPermission("M020A008") != Accessible.Granted)
      {
        MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.PermissionError), ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                      MessageBoxIcon.Error);
        return;
      }
      string clockIn = "TIMECLOCK_APP";
      // Unlike ShowEmployeeTimeClock, this method has a fallback: without an active TIMECLOCK_APP
      // it opens the EmployeeTimeClockChecking form.
      if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled(clockIn) && ApplicationClient.Instance.workingWithExternalServices.isServiceActivated(clockIn))
      {
        if (WirelessClient.ClockInOut.ClockInOutManagerWebForm.Instance == null || WirelessClient.ClockInOut.ClockInOutManagerWebForm.Instance.Parent == null)
        {
          // This overload takes only the key "TimeClockManager", with no boolean argument.
          TaskManager.Instance.CreateForm(typeof(ClockInOut.ClockInOutManagerWebForm), "TimeClockManager");
        }
        else
        {
          ClockInOut.ClockInOutManagerWebForm.Instance.Focus();
          if (ClockInOut.ClockInOutManagerWebForm.Instance.WindowState == FormWindowState.Minimized)
            ClockInOut.ClockInOutManagerWebForm.Instance.WindowState = FormWindowState.Normal;
        }
      }
      else
      {
        TaskManager.Instance.CreateForm(typeof(WirelessClient.Manage.Employee.EmployeeTimeClockChecking.EmployeeTimeClockChecking));
      }
    }

    public void ShowScheduleManager()
    {
      // No permission or service check is made before opening or reusing the schedule form.
      if (ClockInOut.ScheduleManagerWebForm.Instance == null || ClockInOut.ScheduleManagerWebForm.Instance.Parent == null)
      {
        TaskManager.Instance.CreateForm(typeof(WirelessClient.ClockInOut.ScheduleManagerWebForm), "ScheduleManager");
      }
      else
      {
        ClockInOut.ScheduleManagerWebForm.Instance.Focus();
        if (ClockInOut.ScheduleManagerWebForm.Instance.WindowState == FormWindowState.Minimized)
          ClockInOut.ScheduleManagerWebForm.Instance.WindowState = FormWindowState.Normal;
      }
    }

    public void ShowMyStores()
    {
      // Looks through the main form's MDI children for an open StoresManager.
      foreach (Form childWindow in ApplicationClient._MainForm.MdiChildren)
      {
        if (childWindow is WirelessClient.Manage.MyCompany.StoresManager)
        {
          childWindow.BringToFront();
          // Also takes a maximized window back to Normal, not only a minimized one.
          childWindow.WindowState = FormWindowState.Normal;
          // Returning here stops a duplicate StoresManager from being created below.
          return;
        }
      }
      TaskManager.Instance.CreateForm(typeof(WirelessClient.Manage.MyCompany.StoresManager));
    }

    public void ShowLocationManagerWebForm()
    {
      string clockIn = "LOCATIONMANAGER_APP";
      // Uses the combined installed-and-activated check. When the service is not active, the user
      // gets the stores manager instead.
      if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated(clockIn))
      {
        // Only a null Instance leads to a new form; unlike the time-clock forms, Parent is not
        // checked.
        if (WirelessClient.ClockInOut.LocationManagerWebForm.Instance == null)
        {
          TaskManager.Instance.CreateForm(typeof(WirelessClient.ClockInOut.LocationManagerWebForm));
        }
        else
        {
          ClockInOut.LocationManagerWebForm.Instance.Focus();
          if (ClockInOut.LocationManagerWebForm.Instance.WindowState == FormWindowState.Minimized)
            ClockInOut.LocationManagerWebForm.Instance.WindowState = FormWindowState.Normal;
        }
      }
      else
      {
        ShowMyStores();
      }
    }

    /// <summary>
    /// Static, unlike the other Show methods, so it can be called without an instance of this
    /// class.
    /// </summary>
    public static void ShowDealerProcessingChargeBrowser()
    {
      // The comparison is on the upper-cased property value, so any casing of the QUAVONIX id matches.
      // ToUpper is called directly on the returned value.
      if (ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("CarrierIdentifier", "CarrierQUAVONIXId").ToUpper().Equals("CARR.QUAVONIX.ELEVATE"))
      {
        // Keeps a single browser: an existing instance is focused and restored instead of creating
        // another.
        if (WirelessClient.DealerProcessingCharge.DealerProcessingChargeBrowser.Instance == null)
          {
            TaskManager.Instance.CreateForm(typeof(WirelessClient.DealerProcessingCharge.DealerProcessingChargeBrowser));
          }
          else
          {
            DealerProcessingCharge.DealerProcessingChargeBrowser.Instance.Focus();
            if (DealerProcessingCharge.DealerProcessingChargeBrowser.Instance.WindowState == FormWindowState.Minimized)
            DealerProcessingCharge.DealerProcessingChargeBrowser.Instance.WindowState = FormWindowState.Normal;
          }

      }
      else
      {
        // Any other carrier identifier opens nothing and shows a warning with the literal caption
        // "Warning".
        MessageBox.Show(ApplicationClient.ApplicationMainForm,
          ResManager.GetString(ResourceMessage.DealerProcessingChargeOnlyForElevate), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
    }

    #endregion Public Methods

    #region Private Methods

    /// <summary>
    /// Returns the form typed as BusinessAddressBookScreen so callers can call SetBusinessType on
    /// it directly after creation.
    /// </summary>
    private Manage.Businesses.BusinessAddressBook.BusinessAddressBookScreen CreateVendorsForm()
    {
      return (Manage.Businesses.BusinessAddressBook.BusinessAddressBookScreen)
             TaskManager.Instance.CreateForm(typeof(WirelessClient.Manage.Businesses.BusinessAddressBook.BusinessAddressBookScreen));
    }

    public void ShowUserManager()
    {
      // The user, online-user and cash-register screens open with no permission check or reuse
      // logic of their own.
      TaskManager.Instance.CreateForm(typeof(WirelessClient.Manage.Admin.UserManagement.UserManager));
    }

    public void ShowUsersOnline()
    {
      TaskManager.Instance.CreateForm(typeof(WirelessClient.Manage.Admin.UserManagement.ViewOnLineUsers));
    }

    public void ShowCashRegisterListManager()
    {
      TaskManager.Instance.CreateForm(typeof(WirelessClient.Manage.Admin.CashRegisterManagement.CashRegisterList));
    }

    public void ShowDealerCodesList()
    {
      // Bypasses TaskManager: each call constructs and shows a new window, and no existing
      // instance is looked up.
      WirelessClient.Manage.Admin.CarrierDealerCodes.frmCarrierDealerCodesView dealerCodeList = new WirelessClient.Manage.Admin.CarrierDealerCodes.frmCarrierDealerCodesView();
      dealerCodeList.Show();
    }
    #endregion Private Methods
  }
}
