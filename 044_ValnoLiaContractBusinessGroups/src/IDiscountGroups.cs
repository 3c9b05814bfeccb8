/*
 * Defines the WCF service contract for fetching the discount group document and saving one, which
 * returns a document.
 */
namespace ValnoLia.Contract.BusinessGroups {
  using System.ServiceModel;
  
  [ServiceContract]
  public interface IDiscountGroups {
    [OperationContract]
    DiscountGroupDocument Load();
    
    [OperationContract]
    DiscountGroupDocument Save(DiscountGroupDocument document);
  } // interface IDiscountGroups
} // namespace ValnoLia.Contract.BusinessGroups
