/*
 * One-method contract letting an object report an integer identity.
 */
namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
    public interface ISystemObjectInfoIdentity
    {
        int GetIdentity();
    }
}
