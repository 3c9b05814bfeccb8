/*
 * Holds a bindable, serializable list of business groups that reports whether any member has
 * unsaved changes.
 */
namespace ValnoLia.Contract.BusinessGroups {
  using System;
  using System.ComponentModel;
  
  [Serializable]
  public class BusinessGroupCollection:BindingList<BusinessGroup> {
    public bool IsChanged {
      get{
        // Stops at the first changed group, and an empty list yields false.
        foreach(BusinessGroup k in this) {
          if(k.IsChanged) {
            return(true);
          } // if
        } // foreach
        return(false);
      }
    }
  } // class BusinessGroupCollection
} // namespace ValnoLia.Contract.BusinessGroups
