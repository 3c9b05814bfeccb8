/*
 * Holds one serializable discount group record with the same edit-state rules as a business group,
 * using auto-properties.
 */
namespace ValnoLia.Contract.BusinessGroups {
  using System;
  using System.ComponentModel;
  
  [Serializable]
  public class DiscountGroup:IEditable {
    private string _name;
    public int Id {
      get;
      set;
    }
    public string Name {
      get{return(_name);}
      set{
        _name=value;
        IsChanged=true;
      }
    }
    public bool IsLocked {
      get;
      set;
    }
    [Bindable(false)]
    public bool IsChanged {
      get;
      set;
    }
    [Bindable(false)]
    public bool IsNew {
      get{return(Id<0);}
    }
    
    /// <summary>
    /// Starts at id -1 and changed, so a new group reports both IsNew and IsChanged as true.
    /// </summary>
    public DiscountGroup(){
      Id=-1;
      IsChanged=true;
      _name=string.Empty;
    }
  } // class DiscountGroup
} // namespace ValnoLia.Contract.BusinessGroups
