/*
 * Defines the read-only locked, changed and new flags that both group types implement.
 */
namespace ValnoLia.Contract.BusinessGroups {
  public interface IEditable {
    bool IsLocked {
      get;
    }
    
    bool IsChanged {
      get;
    }
    
    bool IsNew {
      get;
    }
  } // interface IEditable
} // namespace ValnoLia.Contract.BusinessGroups
