/*
 * Declares a WCF service contract whose operations pass ADO.NET DataSet and DataTable objects: one
 * lookup by integer type, two edits that also take the caller's user name, and a Guid check.
 */
using System.Data;
using System.ServiceModel;
namespace ValnoLia.BinRuleManager.Contract
{
    /// <summary>
    /// Define Interface BinRuleManagerService
    /// </summary>
    [ServiceContract()]
    public interface IBinRuleManagerService
    {
        [OperationContract()]
        DataSet GetList(int DocumentTypeID);

        [OperationContract()]
        string Modify(DataTable dt, string UserName);

        [OperationContract()]
        string ModifyCodes(DataTable dt, string UserName);

        [OperationContract()]
        bool Used(System.Guid ReasonCodeID);
    }
}
