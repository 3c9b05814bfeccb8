namespace WirelessClient.Manage.Admin.CarrierDealerCodes
{
  /// <summary>
  /// The carriers' dealer codes (the codes frmCarrierDealerCodesAdd adds and updates), listed from
  /// the server.
  /// </summary>
  public class frmCarrierDealerCodesView : ProcedureListForm
  {
    public frmCarrierDealerCodesView()
      : base(ApplicationClient.Instance, "Carrier Dealer Codes", "spCarrierDealerCodes_GetList", "DealerCodes")
    {
    }
  }
}
