using System.Reflection;
using Enterprise.Tests.Start;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // J92: ActionProcessComponents.ShowCommPricingMatrix loads the pricing matrix by its former
    // assembly name and creates CommissionToolProcesses from it; that name is answered with the
    // one assembly the parts build into.
    public class CommissionPricingMatrixTests
    {
        [Fact]
        public void PricingMatrixIsFoundByItsAssemblyName()
        {
            ActionMapTests.LoadActions();
            var type = Assembly.Load("ValnoLia.Client.CommissionTool").GetType("ValnoLia.Client.CommissionTool.CommissionTool.CommissionToolProcesses");
            Assert.Equal(typeof(ValnoLia.Client.CommissionTool.CommissionTool.CommissionToolProcesses), type);
        }
    }
}
