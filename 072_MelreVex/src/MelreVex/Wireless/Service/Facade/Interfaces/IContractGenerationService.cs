using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for contract generation.
    /// </summary>
    [ServiceContract()]
    public interface IContractGenerationService
    {
    }
}
