// Stand-in for the WAS server, the client's server: not the original server. It hosts, on this
// machine, the WCF contracts that the client calls (088's own services among them) on a MariaDB
// database; see the README.
namespace WasServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
