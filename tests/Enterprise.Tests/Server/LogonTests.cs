using System.Linq;
using MelreVex.Wireless.Client;
using WirelessClient;
using Xunit;

namespace Enterprise.Tests.Server
{
    // J3 behind the store licence check: the logged-on main window's menus follow the permissions
    // the user's roles give in the store (EnterDepartment), and the logon reaches the status bar.
    public class LogonTests
    {
        [Fact]
        public void TheMenusFollowTheUsersPermissions()
        {
            LoggedOn.As("manager", "manager-pass");
            Assert.Equal(LoggedOn.HomeStore, ApplicationClient.GetCurrentStoreIdentity());
            Assert.Equal("manager", ApplicationClient.Instance.UserName);
            Assert.True(ActionManager.Instance.FindAction("ShowSalesLogViewer").IsAccessAllowed);
            Assert.False(ActionManager.Instance.FindAction("ShowDealerPortal").IsAccessAllowed);

            LoggedOn.As("clerk", "clerk-pass");
            Assert.False(ActionManager.Instance.FindAction("ShowSalesLogViewer").IsAccessAllowed);
        }

        // An external service the company has installed but not active (reporting)
        // gives its menu action, allowed, disabled at the logon.
        [Fact]
        public void AnInactiveServicesActionIsDisabledAtTheLogon()
        {
            WasHost.Start();
            WasHost.Sql("REPLACE INTO ww_ExternalServices (Code, Installed, Active, Title) VALUES ('REPORTING', 'Y', 'N', 'Reporting')");
            try
            {
                LoggedOn.Off();
                LoggedOn.As("manager", "manager-pass");
                Assert.True(ActionManager.Instance.FindAction("ShowReporting").IsAccessAllowed);
                Assert.False(ActionManager.Instance.FindAction("ShowReporting").Enabled);
            }
            finally
            {
                WasHost.Sql("DELETE FROM ww_ExternalServices WHERE Code = 'REPORTING'");
                LoggedOn.Off();
            }
        }

        // J7: on a terminal not held to its home store, the store chosen by Change Store is the
        // current store (the one sales and documents send) after its OK, Mall and then Main Street.
        [Fact]
        public void TheStoreChosenByChangeStoreHolds()
        {
            LoggedOn.As("manager", "manager-pass");
            Start.Screens.Set("Connection.OnlyHomeStore", false);
            try
            {
                foreach (var store in new[] { 2, LoggedOn.HomeStore })
                {
                    using (Start.Screens.Fire("ShowChangeLoggedInStore", dialog =>
                    {
                        Start.Screens.Field<System.Windows.Forms.ComboBox>(dialog, "cbxUserStores").SelectedValue = store;
                        Start.Screens.Call(dialog, "btnClose_Click", null, System.EventArgs.Empty);
                        return true;
                    }))
                    {
                    }
                    Assert.Equal(store, ApplicationClient.GetCurrentStoreIdentity());
                }
            }
            finally
            {
                Start.Screens.Set("Connection.OnlyHomeStore", true);
            }
        }
    

        // The wscommon message channel as the screens send it (TransportFacade.CallSendToServer): a
        // select with the client's own T-SQL clause and a value as parameter, and a procedure with
        // its return table; an error the procedure raises for the user keeps its number and text.
        [Fact]
        public void TheMessageChannelSelectsAndRunsProceduresOnTheDatabase()
        {
            LoggedOn.As("manager", "manager-pass");
            var select = new wscommon.SelectMessage("[dbo].[stores]") { Select = "ID, Nick", Where = "ISNULL(AddressCity, '') = @City AND ID > @ID", sortingList = "Nick" };
            select.addParameter("City", "Springfield");
            select.addParameter("ID", 1);
            var stores = wscommon.ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(select.ToString())).GetDataSet().Tables[0];
            Assert.Equal(new[] { "Mall" }, stores.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Nick"]));

            var procedure = new wscommon.RequestMessage("sp_execute", "[dbo].[spUserAllowedStores]");
            procedure.addParameter("userName", "manager");
            procedure.addReturnTable("AllowedStores");
            var allowed = wscommon.ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(procedure.ToString())).GetDataSet().Tables["AllowedStores"];
            Assert.Equal(new[] { "Main Street", "Mall" }, allowed.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Nick"]));

            WasHost.Sql("CREATE PROCEDURE spTestRefusal() SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 50010, MESSAGE_TEXT = 'Refused for the test'");
            var refused = wscommon.ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(new wscommon.RequestMessage("sp_execute", "spTestRefusal").ToString()));
            Assert.Equal(50010, refused.Status);
            Assert.Equal("Refused for the test", refused.StatusDetails);
        }
    }
}
