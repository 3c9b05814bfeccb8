/*
 * Carries a user ID, full name, company name and store ID as public fields; the constructor sets
 * all four together.
 */
namespace ValnoLia.Client.Widgets.Core
{
  public class CurrentUserData
  {
    public int UserId = -1;
    public string FullUserName = "";
    public string CompanyName = "";
    public int StoreID = -1;
    public CurrentUserData(int userId, string userName, string companyName, int storeId)
    {
      UserId = userId;
      FullUserName = userName;
      CompanyName = companyName;
      StoreID = storeId;
    }
  }
}
