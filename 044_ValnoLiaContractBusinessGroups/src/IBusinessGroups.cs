/*
 * Defines the WCF service contract for fetching the business group document and saving one, which
 * returns a document.
 */
namespace ValnoLia.Contract.BusinessGroups {
  using System.ServiceModel;
  
  [ServiceContract]
  public interface IBusinessGroups {
    [OperationContract]
    BusinessGroupDocument Load();
    
    [OperationContract]
    BusinessGroupDocument Save(BusinessGroupDocument document);
  } // interface IBusinessGroups
} // namespace ValnoLia.Contract.BusinessGroups
