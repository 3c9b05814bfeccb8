/*
 * Keeps the ordered list of servers a client can connect to, plus a cursor into it for failover.
 * LoadFromConfig must run first: it creates the list with Config.PRIMARY_SERVER at index 0,
 * followed by the servers in the application config file, and resets the cursor. NextServer
 * advances the cursor, wrapping to 0, and reports false once it returns to the server marked by
 * FixedCurrentServer. Every cursor change raises CurrentServerChanged, and the URI helpers combine
 * the current server with Config.PORT and Config.CHANEL_TYPE under the same lock.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Xml;

namespace MelreVex.Wireless.Client
{
	public class ServersInfo
	{
		private System.Collections.ArrayList _serversList;
		private string _currentServer;
		private int _CurrentServerIndex;
		/// <summary>
		/// Index reached by the previous NextServer call; it is -1 until the first call so that
		/// call cannot match it.
		/// </summary>
		private int prevServerIndex = -1;

		/// <summary>
		/// Index saved by FixedCurrentServer; it starts at 0 after loading.
		/// </summary>
		private int _lastSuccessfulServer;

		public ServersInfo()
		{

		}
		
		public string[] GetIPServers()
		{
			return  (string[]) _serversList.ToArray(typeof(string));
		}

		public void LoadFromConfig()
		{
			string config = System.AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;

			try	//		check server list	
			{

				lock(this)
				{
					_serversList = new ArrayList();
					_serversList.Add( MelreVex.Wireless.Client.Config.PRIMARY_SERVER);
					_currentServer = (string)_serversList[0];
					_CurrentServerIndex = 0;
					_lastSuccessfulServer =0;
					prevServerIndex = -1;
					XmlDocument doc = new XmlDocument();
					doc.Load(config); 
					// Each add element's value attribute is trimmed; missing or blank values are
					// skipped, and duplicates are kept as separate entries.
					foreach (XmlNode addSetting in doc.SelectNodes("//configuration/servers/add")) 
					{
						XmlNode node =  addSetting.SelectSingleNode("./@value");
						string s = string.Empty;
                    
						if ( node != null)
						{
							s = node.InnerText;
						}
						if (s.Trim()!= string.Empty)
						{
							_serversList.Add(s.Trim());
						}
					}
					if (_serversList.Count ==0)
					{
						throw new System.ApplicationException("Please set server list in configuration file");
					}
				}
			}
			catch(System.Exception)
			{

			}
			// Raised even when loading failed, because any exception above is caught and the list
			// keeps the primary server plus whatever was added before the failure.
			OnCurrentServerhChanged();
		}

		public string[] GetServers()
		{
			return  (string[]) _serversList.ToArray(typeof(string));
		}

		public string CurrentServer
		{
			get
			{
				lock(this)
				{			
					if (CurrentServerIndex ==0)
					{
						return MelreVex.Wireless.Client.Config.PRIMARY_SERVER;
					}
				
					return (string)_serversList[CurrentServerIndex];
				}
			}
		}

		public int CurrentServerIndex
		{
			get
			{
				return this._CurrentServerIndex;
			}

			set
			{
				// Only indexes at or past the end wrap: with three servers, setting 3 gives 0.
				if (value >= this._serversList.Count)
				{
					this._CurrentServerIndex = 0;
				}
				else
				{
					this._CurrentServerIndex = value;
				}
				OnCurrentServerhChanged();
			}
		}

		private void OnCurrentServerhChanged()
		{
			if (this.CurrentServerChanged != null)
				CurrentServerChanged(this,new EventArgs());
		}

		public string GetUriForCurrentServer(string uriMask)
		{
			lock(this)
			{
				return string.Format("{3}://{1}:{2}/{0}", new  object[]{uriMask, CurrentServer, MelreVex.Wireless.Client.Config.PORT, Config.CHANEL_TYPE}  );	
			}
		}

		public string GetUriForCurrentServer()
		{
			lock(this)
			{
				return string.Format("{0}:{1}", CurrentServer, MelreVex.Wireless.Client.Config.PORT  );	
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool NextServer()
		{
			lock(this)
			{
				// With three servers and a last success of 0, successive calls return true at
				// index 1, true at index 2, then false when the index wraps back to 0.
				CurrentServerIndex++;
				System.Boolean result = true;
				if (_lastSuccessfulServer == CurrentServerIndex)
				{
					result = false; 
				}
				if (prevServerIndex == CurrentServerIndex)
				{
					result = false;
				}
				prevServerIndex = CurrentServerIndex;
				return result;
			}
		}

		public void FixedCurrentServer()
		{
			lock(this)
			{
				_lastSuccessfulServer = CurrentServerIndex;
			}
		}

		public event EventHandler CurrentServerChanged;
	}
}
