/*
 * WCF service contract with two operations: Load returns a referral list document, and Save
 * accepts one and returns another.
 */
using System.ServiceModel;
using System.Xml.Serialization;

namespace ValnoLia.Contract.Referral
{
    [ServiceContract]
    public interface IReferral
    {
        [OperationContract]
        ReferralListDocument Load();
        [OperationContract]
        ReferralListDocument Save(ReferralListDocument document);
    }
}
