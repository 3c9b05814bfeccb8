namespace WirelessClient.Manage.Admin.UserManagement
{
  /// <summary>The users signed in at the moment, as the server lists them.</summary>
  public class ViewOnLineUsers : ProcedureListForm
  {
    public ViewOnLineUsers()
    {
    }

    public ViewOnLineUsers(ApplicationClient applicationClient)
      : base(applicationClient, "Users Online", "spUsersOnline_GetList", "OnlineUsers")
    {
    }
  }
}
