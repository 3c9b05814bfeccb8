namespace WirelessClient.Manage.Admin.CashRegisterManagement
{
  /// <summary>The cash registers of the company's stores, as the server lists them.</summary>
  public class CashRegisterListForm : ProcedureListForm
  {
    public CashRegisterListForm()
    {
    }

    public CashRegisterListForm(ApplicationClient applicationClient)
      : base(applicationClient, "Cash Registers", "spCashRegister_GetList", "CashRegisters")
    {
    }
  }

  /// <summary>The name the back-office menu opens the cash register list under.</summary>
  public class CashRegisterList : CashRegisterListForm
  {
    public CashRegisterList()
    {
    }

    public CashRegisterList(ApplicationClient applicationClient)
      : base(applicationClient)
    {
    }
  }
}
