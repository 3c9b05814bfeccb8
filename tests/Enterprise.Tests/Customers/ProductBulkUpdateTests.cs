using System.Reflection;
using Xunit;

namespace Enterprise.Tests.Customers
{
    // J77: the product manager's bulk-update screens (077) load the bulk update tool by its former
    // assembly name and call its methods by name; in this build the name resolves to Enterprise.dll.
    public class ProductBulkUpdateTests
    {
        [Fact]
        public void ProductManagerFindsTheBulkUpdateToolByName()
        {
            // Main registers the former names first.
            MelreVex.Wireless.Client.PartAssemblies.Register();
            var type = Assembly.Load("ValnoLia.Client.ProductBulkUpdateTool").GetType("ValnoLia.Client.ProductBulkUpdateTool.ProductBulkUpdateManager");
            Assert.NotNull(type);
            foreach (var name in new[] { "ProductPricesModify", "ProductPricesClear", "IsFeaturesExists", "UpdateFeatures", "IsSOSLevelExist",
                "UpdateSOS", "IsSIExists", "DeleteSuggestedItem", "UpdateSuggestedItem", "GetSuggestedItemDataSet", "UpdateReturnPolicy" })
            {
                Assert.True(type.GetMethod(name, BindingFlags.Public | BindingFlags.Static) != null, name);
            }
            // A clear mode of -1 sends nothing to the server, so it ends without a connection.
            type.GetMethod("ProductPricesClear").Invoke(null, new object[] { 1, new System.Collections.Generic.List<int> { 5 }, -1 });
        }
    }
}
