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
      // The task manager shows the screen to those who may run the CRM (the marketing signature).
      Signature = "M0050";
    }
  }
}
