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
      // The task manager shows the screen to those who may see the users (the user manager's signature).
      Signature = "M909A001";
    }
  }
}
