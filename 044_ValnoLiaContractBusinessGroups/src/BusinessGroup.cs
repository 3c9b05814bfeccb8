/*
 * Holds one serializable business group record with its edit state. A group counts as new while
 * its id is negative, and it starts out marked as changed. Only setting Name marks it changed
 * again. Setting Id or IsLocked leaves the flag as it is.
 */
namespace ValnoLia.Contract.BusinessGroups {
  using System;
  using System.ComponentModel;
  using System.Diagnostics;
  
  [Serializable]
  [DebuggerDisplay("{Id} - {Name}, locked: {IsLocked}, changed: {IsChanged}")]
  public class BusinessGroup:IEditable {
    /// <summary>
    /// -1 makes IsNew true until a stored id is assigned.
    /// </summary>
    private int _id=-1;
    private string _name=string.Empty;
    private bool _islocked;
    /// <summary>
    /// Callers must reset this to false themselves, for example after a save.
    /// </summary>
    private bool _ischanged=true;
    public int Id {
      get{return(_id);}
      set{_id=value;}
    }
    public string Name {
      get{return(_name);}
      set{
        _name=value;
        _ischanged=true;
      }
    }
    public bool IsLocked {
      get{return(_islocked);}
      set{_islocked=value;}  
    }
    [Bindable(false)]
    public bool IsChanged {
      get{return(_ischanged);}
      set{_ischanged=value;}
    }
    [Bindable(false)]
    public bool IsNew {
      get{return(_id<0);}
    }
  } // class BusinessGroup
} // namespace ValnoLia.Contract.BusinessGroups
