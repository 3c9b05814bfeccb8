/*
 * Exposes a read-only Config property, with no setter in the contract.
 */
namespace MelreVex.Wireless.Client
{
    public interface IApplicaton
    {
        Config Config
        {
            get;
        }
    }
}
