using System.Runtime.Serialization;

namespace Service.Facade.Interfaces.ManagerOverride
{
    /// <summary>
    /// The manager's decision on an approval request.
    /// </summary>
    [DataContract]
    public enum ResponseDecision
    {
        [EnumMember]
        Declined = 0,

        [EnumMember]
        Approved = 1,
    }
}
