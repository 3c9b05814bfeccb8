/*
 * Reflection helpers that find WCF service contracts, either on a given type or among the types of
 * an assembly file. They also derive names from a contract by convention: the .svc file it is
 * served from and the names of its operations.
 */
using RALDATIA.Helper;
using RALDATIA.PlugIn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;

namespace RALDATIA.Wcf
{
    public static class WcfTypeExtensions
    {
        public static bool IsServiceContract(this Type type)
        {
            return type.HasAttribute<ServiceContractAttribute>();
        }

        /// <summary>
        /// Соглашение по именам.
        /// IFileService -> FileService.svc
        /// </summary>        
        public static String SolveSvcNameByContract(this Type type)
        {
            var result = type.Name.TakeLastAfter(".");
            if (result.StartsWith("I"))//соглашение для интерфейсов
            {
                result = result.Substring(1);
            }

            return result + ".svc";
        }

        public static List<String> GetActions(this Type type)
        {
            // GetMembers returns only public members, and only an OperationContractAttribute
            // declared on the member itself counts; overloaded operations give repeated names.
            return type.GetMembers()
                .Select(member => new { member, attributes = member.GetCustomAttributes(typeof(OperationContractAttribute), false).Cast<OperationContractAttribute>() })
                .Where(o => o.attributes.Any())
                .Select(o => o.member.Name)
                .ToList();
        }

        /// <summary>
        /// Извлекает контракты(интерфейсы с атрибутом ServiceContract) из сборки
        /// </summary>        
        public static IEnumerable<Type> GetContractsByDll(this String dll)
        {
            var dllPath = Path.IsPathRooted(dll) ? dll : dll.InExecFolder();
            var types = TypeExplorer.LoadAssemblyTypes(dllPath);

            // The contract filter is deferred and runs each time the result is enumerated.
            return types.Where(type => IsServiceContract(type));
        }
    }
}
