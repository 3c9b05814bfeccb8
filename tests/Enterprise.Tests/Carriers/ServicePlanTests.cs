using System;
using System.Reflection;
using Enterprise.Tests.Start;
using Xunit;

namespace Enterprise.Tests.Carriers
{
    // J81: service plans, plan groups, plan options and their option codes.
    public class ServicePlanTests
    {
        [Fact]
        public void ShowServicePlanManagerReachesItsServiceCall()
        {
            Server.LoggedOn.Off();
            // The manager loads its plans from the server as it opens; with no server channel
            // before a sign-in that call is what fails (no missing type or resource on the way).
            var error = Assert.Throws<TargetInvocationException>(() => Screens.Fire("ShowServicePlanManager").Dispose());
            Exception inner = error;
            while (inner.InnerException != null)
            {
                inner = inner.InnerException;
            }
            Assert.Equal("Argument EndpointAddress has unsupported URI scheme: file", inner.Message);
        }
    }
}
