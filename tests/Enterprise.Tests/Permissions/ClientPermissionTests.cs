using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract.Security.Messages.WASLogon;
using wscommon;
using WirelessClient;
using Xunit;

namespace Enterprise.Tests.Permissions
{
    // J108: what the store logon hands the client (the store's action permissions) decides whether
    // a user may use a function of the licensed package.
    public class ClientPermissionTests
    {
        [Fact]
        public void StorePermissionsDecideAccessToPackageFunctions()
        {
            Server.LoggedOn.Off();
            ApplicationClient.dataset = new WW.Common.Data.WirelessDataSet();
            foreach (var signature in new[] { "M001A001S001", "M001A001S002", "M001A001S003" })
            {
                var row = ApplicationClient.dataset.PackageSignatures.NewPackageSignaturesRow();
                row["Signature"] = signature;
                ApplicationClient.dataset.PackageSignatures.AddPackageSignaturesRow(row);
            }
            var permissions = ClientPermissionManager.Instance;
            permissions.ResetPermissions();
            permissions._UpdatePermissions(7, new[]
            {
                new ActionPermissionData("M001A001S001", true),
                new ActionPermissionData("M001A001S002", false)
            });

            Assert.Equal(Accessible.AccessAllowed, permissions.IsAccessAllowed("clerk", 7, "M001A001S001"));
            Assert.Equal(Accessible.NeedPermission, permissions.IsAccessAllowed("clerk", 7, "M001A001S002"));
            Assert.Equal(Accessible.NeedPermission, permissions.IsAccessAllowed("clerk", 7, "M001A001S003"));
            Assert.Equal(Accessible.NotFound, permissions.IsAccessAllowed("clerk", 7, "M009A009S009"));
            Assert.Equal(Accessible.AccessAllowed, permissions.IsAccessAllowed("superuser", 7, "M001A001S002"));
        }
    }
}
