using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for biometrics.
    /// </summary>
    [ServiceContract()]
    public interface IBiometricsManager
    {
    }
}
