/*
 * Declares a contract for building an output assembly from service descriptions.
 */
using System.ServiceModel.Description;

namespace MelreVex.Was.Core.Runtime.Remoting.Services
{
    public interface IGeneratorServiceProxy
    {
        void Build(string outputAssemblyName, ServiceDescription[] serviceDescriptions);
    }
}
