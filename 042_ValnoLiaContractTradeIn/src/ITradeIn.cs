/*
 * Defines the WCF service operation that returns the grade codes for a product id.
 */
using System.ServiceModel;

namespace ValnoLia.Contract.TradeIn;

[ServiceContract]
public interface ITradeIn
{
    [OperationContract]
    GradeCodeCollection GetGradeCodes(int productId);
}
