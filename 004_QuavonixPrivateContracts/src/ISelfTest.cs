/*
 * WCF contract whose single operation runs a named test case and returns a boolean result.
 */
using System.ServiceModel;

namespace Quavonix.Private.Contracts
{
    [ServiceContract]
    public interface ISelfTest
    {
        [OperationContract]
        bool SelfTest(string testCase);
    }
}
