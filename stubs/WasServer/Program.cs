// Stand-in for the WAS server, the client's server: not the original server. It hosts, on this
// machine, the WCF contracts that the client calls (088's own services among them) on a MariaDB
// database; see the README.
//   mono WasServer.exe [--url http://127.0.0.1:8780] [--db "Server=127.0.0.1;Port=3310;..."]
// The settings are WasServer.exe.config's appSettings (WasServer.Url, DBConnectionString, the
// identity stand-in's Sso.*); --url and --db override the first two. It runs until stopped
// (Ctrl+C, or a signal).
using System;
using System.Linq;
using System.Threading;
using WasServer.Hosting;
using WasServer.Sql;

namespace WasServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var url = Argument(args, "--url") ?? System.Configuration.ConfigurationManager.AppSettings["WasServer.Url"] ?? "http://127.0.0.1:8780";
            var db = Argument(args, "--db") ?? System.Configuration.ConfigurationManager.AppSettings["DBConnectionString"];

            UseDatabase(db);
            // The web front relays the client's calls to this host's own addresses: as many at once
            // as the client makes.
            System.Net.ServicePointManager.DefaultConnectionLimit = 64;
            // Mono's WCF keeps a pool thread waiting in each service's receive loop: with the pool's
            // usual minimum (the cores) a request waited, the first sign-in ~45 s, for it to grow.
            ThreadPool.SetMinThreads(128, 128);
            // What 088's services take from the SimpleInjector container.
            var container = Quavonix.Wireless.SimpleInjector.SimpleInjectorContainer.Instance;
            container.Register<Quavonix.Infrastructure.Logging.Interface.ILog, MelreVex.Was.Core.Logging.NLogLog>(SimpleInjector.Lifestyle.Singleton);
            container.Register<MelreVex.Wireless.Service.Facade.Interfaces.IExternalServiceManager, Services.ExternalServiceManager>(SimpleInjector.Lifestyle.Singleton);
            var services = WasHosts.Services(typeof(Program).Assembly);
            var hosts = WasHosts.Open(url, services);
            var web = new WebFront(url, services);
            web.Start();
            Areas.Customers.FtpFiles.Start(System.Configuration.ConfigurationManager.AppSettings["Customer.FtpPort"]);
            // The identity server's stand-in, at the address 088's IdentityService calls.
            Identity.IdentityServer.Start(System.Configuration.ConfigurationManager.AppSettings["Sso.Internal"]);
            Console.WriteLine("WAS server stand-in at {0}: {1} services, {2} contracts.", url, hosts.Count,
                hosts.Sum(h => h.Description.Endpoints.Count));

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            web.Stop();
            foreach (var host in hosts)
                try { host.Close(); } catch (Exception) { host.Abort(); }
            return 0;
        }

        /// <summary>
        /// The database of this host (Sql.Database) and of 088's data layer: DalHelper.ConnectionFactory
        /// makes connections that run T-SQL on MariaDB (TSqlConnection).
        /// </summary>
        public static void UseDatabase(string connectionString)
        {
            Database.ConnectionString = connectionString;
            MelreVex.Was.Core.Dal.DalHelper.ConnectionFactory = () => new TSqlConnection(connectionString);
        }

        static string Argument(string[] args, string name)
        {
            var i = Array.IndexOf(args, name);
            return i >= 0 && i + 1 < args.Length ? args[i + 1] : null;
        }
    }
}
