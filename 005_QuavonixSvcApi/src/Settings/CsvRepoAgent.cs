/*
 * Stores the service topology as plain text files, one each for contract assemblies, hosts,
 * routers and service maps. A file's path comes from an appSettings entry named after its key, or
 * defaults to the key plus ".txt". A relative path is placed in the Scope folder under the
 * topology folder, so Scope must be set first. Reads parse each non-blank line, and saves write
 * headerless CSV or delete the file when the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Quavonix.Private.Contracts.Topology;
using RALDATIA.Helper;
using FW.Log;
using RALDATIA.Wcf;
using ServiceStack;
using ServiceStack.Text;
using System.Linq;
using System.Reflection;

namespace Quavonix.Svc.Api.Settings
{
    public class CsvRepoAgent : ICsvRepoAgent
    {
        public const string TopologyRootPath = @"C:\QuavonixSettings\Topology";
        public const string DllListKey = "DllList";
        public const string HostListKey = "HostList";
        public const string RouterListKey = "RouterList";
        public const string SvcMapKey = "SvcMap";
        public const string TopologyKey = "Topology";
        public const string ScopeKey = "Scope";

        #region Fields

        private string _topologyPath;
        /// <summary>
        /// Holds the latest write time seen so far; LastChanged only raises it, so deleting a file
        /// never lowers it.
        /// </summary>
        private DateTime _lastChanged;

        #endregion


        #region ICsvRepoAgent Members

        public IList<SvcMap> GetSvcMaps()
        {
            // Parsing runs in ToList, outside the try block in GetLines, so an exception thrown by
            // Parse on a bad line reaches the caller.
            var maps = GetLines(SvcMapKey).Where(entry => !string.IsNullOrWhiteSpace(entry)).Select(SvcMap.Parse);
            return maps.ToList();
        }
        public IList<SvcHost> GetSvcHosts()
        {
            var maps = GetLines(HostListKey).Where(entry => !string.IsNullOrWhiteSpace(entry)).Select(SvcHost.Parse);
            return maps.ToList();
        }
        public IList<SvcHost> GetSvcRouters()
        {
            var iis = GetLines(RouterListKey).Where(entry => !string.IsNullOrWhiteSpace(entry)).Select(SvcHost.Parse);
            return iis.ToList();
        }
        public IList<ContractAssembly> GetContractAssemblies()
        {
            var dlls = GetLines(DllListKey).Where(entry => !string.IsNullOrWhiteSpace(entry)).Select(ContractAssembly.Parse);
            return dlls.ToList();
        }
        public void SaveSvcHosts(IList<SvcHost> hosts)
        {
            if (hosts == null) { throw new ArgumentNullException("hosts"); }
            // This is a static, process-wide ServiceStack setting for SvcHost, so header omission
            // also applies to any other CSV output of that type.
            CsvConfig<SvcHost>.OmitHeaders = true;

            // An empty list deletes the file instead of writing an empty one; a missing file reads
            // back as an empty list.
            if (hosts.Any())
            {
                var tmp = hosts.ToCsv();
                File.WriteAllText(GetPath(HostListKey), tmp);
            }
            else
            {
                File.Delete(GetPath(HostListKey));
            }
        }

        public void SaveSvcRouters(IList<SvcHost> routers)
        {
            if (routers == null) { throw new ArgumentNullException("routers"); }
            CsvConfig<SvcHost>.OmitHeaders = true;

            if (routers.Any())
            {
                var tmp = routers.ToCsv();
                File.WriteAllText(GetPath(RouterListKey), tmp);
            }
            else
            {
                File.Delete(GetPath(RouterListKey));
            }
        }

        public void SaveSvcMaps(IList<SvcMap> maps)
        {
            if (maps == null) { throw new ArgumentNullException("maps"); }
            CsvConfig<SvcMap>.OmitHeaders = true;

            if (maps.Any())
            {
                var tmp = maps.ToCsv();
                File.WriteAllText(GetPath(SvcMapKey), tmp);
            }
            else
            {
                File.Delete(GetPath(SvcMapKey));
            }
        }

        public void SaveContractAssemblies(IList<ContractAssembly> assemblies)
        {
            if (assemblies == null) { throw new ArgumentNullException("assemblies"); }
            CsvConfig<ContractAssembly>.OmitHeaders = true;

            if (assemblies.Any())
            {
                var tmp = assemblies.ToCsv();
                File.WriteAllText(GetPath(DllListKey), tmp);
            }
            else
            {
                File.Delete(GetPath(DllListKey));
            }
        }

        public IList<Type> GetContracts()
        {
            var contracts = new List<Type>();
            foreach (var asm in GetContractAssemblies())
            {
                // An assembly that yields no contract types is logged as a warning and adds
                // nothing to the result.
                var exposed = asm.AssemblyName.GetContractsByDll().ToList();
                if (!exposed.Any())
                {
                    LogManager.GetLogger().Warn(String.Format("Can't resolve any service contract from {0}",asm.AssemblyName));
                }
                contracts.AddRange(exposed);
            }

            return contracts;
        }

        public string ResolveSvc(string contract)
        {
            // Disabled maps and maps without a service name are ignored; SingleOrDefault throws if
            // two remaining maps share the contract name.
            var map = GetSvcMaps().SingleOrDefault(m => m.ContractName == contract && !m.MapDisabled && !String.IsNullOrWhiteSpace(m.ServiceName));
            if (map != null)
            {
                return map.ServiceName;
            }

            var contractName = contract.TakeLastAfter(".");
            // In the fallback, a name such as "IOrderService" loses its leading "I" and becomes
            // "OrderService.svc".
            if (contractName.StartsWith("I"))
            {
                contractName = contractName.Substring(1);
            }
            return String.Format("{0}.svc", contractName);
        }

        public DateTime LastChanged
        {
            get
            {
                // Only the assembly, host and map files are checked, so router file changes do not
                // raise the value; it stays DateTime.MinValue until one of these files exists.
                var dlls = GetPath(DllListKey);
                var hosts = GetPath(HostListKey);
                var maps = GetPath(SvcMapKey);

                if (File.Exists(dlls))
                {
                    var date = File.GetLastWriteTimeUtc(dlls);
                    if (date > _lastChanged) { _lastChanged = date; }
                }
                if (File.Exists(hosts))
                {
                    var date = File.GetLastWriteTimeUtc(hosts);
                    if (date > _lastChanged) { _lastChanged = date; }
                }
                if (File.Exists(maps))
                {
                    var date = File.GetLastWriteTimeUtc(maps);
                    if (date > _lastChanged) { _lastChanged = date; }
                }

                return _lastChanged;
            }
        }

        /// <summary>
        /// Name of the subfolder under the topology folder; it must be non-blank whenever a
        /// relative file path is built.
        /// </summary>
        public string Scope { get; set; }
       
        #endregion

        #region Private/Forbidden

        /// <summary>
        /// Read from appSettings once and then cached. A relative value is rooted under
        /// TopologyRootPath, so "Prod" becomes C:\QuavonixSettings\Topology\Prod. When the setting is
        /// missing, nothing is cached and every access throws.
        /// </summary>
        private string TopologyPath
        {
            get
            {
                if (string.IsNullOrEmpty(_topologyPath))
                {
                    _topologyPath = ConfigurationManager.AppSettings[TopologyKey];
                    if (string.IsNullOrWhiteSpace(_topologyPath))
                    {
                        throw new ConfigurationErrorsException(string.Format("Topology path is not specified. Configuration node: appSettings/{0}", TopologyKey));
                    }

                    if (!Path.IsPathRooted(_topologyPath))
                    {
                        _topologyPath = Path.Combine(TopologyRootPath, _topologyPath);
                    }

                    // Runs once per instance because the path is cached after the first successful
                    // access.
                    DirectoryHelper.CheckDirectory(_topologyPath);
                }

                return _topologyPath;
            }
        }

        private string GetScopePath()
        {
            // Checked each time a path is built, so changing Scope later sends the following reads
            // and writes to another folder.
            if (string.IsNullOrWhiteSpace(Scope))
            {
                throw new InvalidOperationException("Scope is not defined.");
            }

            var scopePath = Path.Combine(TopologyPath, Scope);

            DirectoryHelper.CheckDirectory(scopePath);
            return scopePath;
        }

        private string GetPath(string key)
        {
            // An appSettings entry named after the key overrides the file name, and a rooted value
            // is used as it is, bypassing the scope folder.
            var path = ConfigurationManager.AppSettings[key];


            if (string.IsNullOrEmpty(path))
            {
                // With no setting, Topology "Prod" and Scope "Test", HostList resolves to
                // C:\QuavonixSettings\Topology\Prod\Test\HostList.txt.
                path = key + ".txt";
            }
            if (!Path.IsPathRooted(path))
            {
                path = Path.Combine(GetScopePath(), path);
            }

            return path;
        }

        private IEnumerable<string> GetLines(string key)
        {
            // Any failure, such as a missing Scope or Topology setting, is logged and read as an
            // empty list, so configuration errors do not surface from reads, only from saves.
            try
            {
                var filePath = GetPath(key);

                return File.Exists(filePath)
                    ? IoHelper.ReadLinesFromFile(filePath, true)
                    : new List<string>();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger().Error(ex);
                return new List<string>();
            }
        }

        #endregion
    }
}
