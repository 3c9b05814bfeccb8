/*
 * Declares one read-only flag that tells whether activation is enabled.
 */
namespace ValnoLia.Contract.Extensions.Wireless.UIP.Activation
{
    public interface IActivationModuleExtension
    {
        bool IsActivationEnabled { get; }
    }
}
