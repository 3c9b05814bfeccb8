namespace WirelessClient
{
  /// <summary>The e-mail marketing campaigns, as the server lists them.</summary>
  public class EmailCompain : ProcedureListForm
  {
    public EmailCompain()
    {
    }

    public EmailCompain(ApplicationClient applicationClient)
      : base(applicationClient, "E-mail Campaigns", "spEmailCampaign_GetList", "EmailCampaigns")
    {
    }
  }
}
