/*
 * Provides static helpers that return a newly constructed business group document or discount
 * group document on each call.
 */
namespace ValnoLia.Contract.BusinessGroups {
  public class BusinessGroupFactory {
    public static BusinessGroupDocument CreateBusinessGroupDocument() {
      return(new BusinessGroupDocument());
    }
    
    public static DiscountGroupDocument CreateDiscountGroupDocument() {
      return(new DiscountGroupDocument());
    }
  } // class BusinessGroupFactory
} // namespace ValnoLia.Contract.BusinessGroups
