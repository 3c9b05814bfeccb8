/*
 * Supplies service endpoint names and the server list for the client. The constructor builds a
 * ServersInfo and loads it at once, so Servers is ready to use. Seven properties read their value
 * from appSettings on first access and cache it. The rest return fixed names, which
 * ServersInfo.GetUriForCurrentServer can take as the path after host and port.
 */
using System.Configuration;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Runtime.Remoting;

namespace MelreVex.Wireless.Client
{
	public class UriServices
	{
		/// <summary>
		/// These are lazily filled caches of appSettings values; null means the value has not been
		/// read yet or is not configured.
		/// </summary>
		private string _SocketServerUri;
		private string _BusiniessEntityServiceUri;
		private string _EvbeLixServiceUri;
		private string _BillPaymentServiceUri;
	    private string _DacUri;
	    private string _ProductManagerUri;

		private string _sequrityManagerUri;


		/// <summary>
		/// Owned by this instance and loaded in the constructor; callers reach it through Servers.
		/// </summary>
		private ServersInfo _servers;

		public UriServices()
		{
			this._servers = new ServersInfo();
			// Loading happens in the constructor, so a constructed instance already has its server
			// list loaded.
			_servers.LoadFromConfig();
			this._SocketServerUri =null;
			this._BusiniessEntityServiceUri =null; 
		}

		public ServersInfo Servers
		{
			get{ return this._servers;}
		}

		public string SocketServerUri
		{
			get
			{
				// A missing appSettings key yields null, so the cache stays empty and the key is
				// read again on each access until it exists.
				if (this._SocketServerUri ==null )
				{
					this._SocketServerUri = ConfigurationManager.AppSettings["SocketServerUri"];
				}
				return _SocketServerUri;
			}
		}

		public string BusiniessEntityServiceUri
		{
			get
			{
				if (this._BusiniessEntityServiceUri ==null )
				{
					this._BusiniessEntityServiceUri = ConfigurationManager.AppSettings["BusiniessEntityServiceUri"];
				}
				return _BusiniessEntityServiceUri;
			}
		}

		public string SequrityManagerUri
		{
			get
			{
				if (this._sequrityManagerUri ==null )
				{
					this._sequrityManagerUri = ConfigurationManager.AppSettings["SequrityManagerUri"];
				}
				return _sequrityManagerUri;
			}
		}


		public string EvbeLixServiceUri
		{
			get
			{
				if (this._EvbeLixServiceUri ==null )
				{
					this._EvbeLixServiceUri = ConfigurationManager.AppSettings["EvbeLixServiceUri"];
				}
				return _EvbeLixServiceUri;
			}
		}

		public string BillPaymentServiceUri
		{
			get
			{
				if (this._BillPaymentServiceUri ==null )
				{
					this._BillPaymentServiceUri = ConfigurationManager.AppSettings["BillPaymentServiceUri"];
				}
				return _BillPaymentServiceUri;
			}
		}


		public string ProductManagerUri
		{
			get
			{
				if (this._ProductManagerUri ==null )
				{
					this._ProductManagerUri = ConfigurationManager.AppSettings["ProductManagerUri"];
				}
				return _ProductManagerUri;
			}
		}

        public string DacUri
        {
            get
            {
                if (_DacUri == null)
                {
                    _DacUri = ConfigurationManager.AppSettings["DacUri"];
                }
                return _DacUri;
            }
        }



		/// <summary>
		/// The fixed names from here on never consult configuration, so changing one means changing
		/// code.
		/// </summary>
		public string PurchaseOrderManagerUri
		{
			get{return "PurchaseOrderManager";}
		}

		public string BiometricsManagerUri
		{
			get{return "BiometricsManager";}
		}


		public string EmployeeManagerUri
		{
			get{return "EmployeeManager";}
		}

		public string StoreManagerUri
		{
			get{return "StoreManager";}
		}

		public string ServicePlanManagerUri
		{
			get{return "ServicePlanManager";}
		}

		public string RunningLineManagerUri
		{
			get{return "RunningLineManager";}
		}

		public string ServerBusinessMessageManagerUri
		{
			get{return "ServerBusinessMessageManager";}
		}

		public string StoreTransferUri
		{
			get{return "StoreTransfer";}
		}

		public string RemarksUri
		{
			get
			{
				return "Remarks";
			}
		}

		public string LogonService
		{
			get
			{
				// Unlike the other fixed names, this one carries the .rem suffix, and callers get
				// it exactly as written.
				return "LogonService.rem";
			}
		}
	}
}
