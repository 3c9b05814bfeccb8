/*
 * Holds one template-manager service client shared across the process.
 */
using System.Xml.XPath;
using DaldeNo.Api;
using MelreVex.Wireless.Client;
using ValnoLia.Contract.ImportSlip;

namespace ValnoLia.Client.ImportSlip
{
	public class ImportManager
	{
        private static WirelessSvcClient<ITemplateManager> _templManager = null;

        private static object so_lock = new object();
        
        public static WirelessSvcClient<ITemplateManager> TemplateManager
        {
            get
            {
                // Double-checked locking: the lock is taken only while no client exists, and the
                // client is fetched from the current session only if none was set before.
                if (null == _templManager)
                {
                    lock (so_lock)
                    {
                        if (null == _templManager)
                        {
                            _templManager = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient< ITemplateManager >();
                        }
                    }
                }
                return _templManager;
            }
            set
            {
                lock (so_lock)
                {
                    // The setter fills only an empty slot; once a client exists, whether from the
                    // getter or an earlier set, later assignments are ignored.
                    if (null == _templManager)
                    {
                        _templManager= value;
                    }
                }
            }
        }
	}
}
