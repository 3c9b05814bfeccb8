/*
 * Caches carrier records per carrier ID for the life of the process. Callers go through the lazily
 * created Instance and call GetInfo. GetInfo answers from the hashtable, or on a miss builds an
 * item and has Load fill its name, instructions and logo from the "Accounts.EPinCarrierInfo" data
 * call. Only items that load are stored, so a failed lookup is tried again on the next call.
 */
using System;
using System.Data;
using System.IO;
using MelreVex.Wireless.Service.Facade.Interfaces;
using StringDic = System.Collections.Generic.Dictionary<string, string>;
using HashtableDic = System.Collections.Hashtable;

namespace MelreVex.Wireless.Client
{
	/*	CarrierInfo Cached Dictionary	*/
	public class EPinCarrierInfoCache
	{
		static EPinCarrierInfoCache	_instance;
		
		/// <summary>
		/// Keyed by the boxed int carrier ID, with EPinCarrierInfoCacheItem values; entries are
		/// never removed.
		/// </summary>
		HashtableDic	m_htItems;

		private EPinCarrierInfoCache()
		{
			m_htItems = new HashtableDic();	
		}
		
		/*	Singleton instance	*/
		public static EPinCarrierInfoCache Instance
		{
			get 
			{	
				if (EPinCarrierInfoCache._instance == null)
				{
					EPinCarrierInfoCache._instance = new EPinCarrierInfoCache();
				}
		
				return EPinCarrierInfoCache._instance;	
			}
		}

		/*	Get EPIN Carrier Info */
		public EPinCarrierInfoCacheItem	GetInfo(int _carrierID)
		{
			if (m_htItems.ContainsKey(_carrierID))
			{
				return (EPinCarrierInfoCacheItem)m_htItems[_carrierID];
			}
			else
			{	
				// new instance
				EPinCarrierInfoCacheItem newObj = new EPinCarrierInfoCacheItem(_carrierID);
				// A miss that fails to load returns null and adds no entry; for example, carrier
				// ID 0 is rejected by Load before any data call.
				if (Load(ref newObj))
				{	
					m_htItems.Add(_carrierID, newObj);

					return newObj;
				}
				else
				{
					return null;
				}
			}
		}
	
		// Load EPIN Carrier Info
		#region Load EPIN Carrier Info
		/// <summary>
		/// 	CarrierID를 이용하여 EPIN에서 사용하는 EPIN Carrier정보를 조회
		/// </summary>
		/// <param name="_item"></param>
		/// 	EPIN Carrier정보를 조회하는 데에 사용이 될 <b>CarrierID</b> 가 할당 되어있으며 결과도 이곳에 할당된다.
		private bool Load(ref EPinCarrierInfoCacheItem _item)
		{
			if (_item == null || _item.CarrierID == 0 ) 
			{
				return false;
			}

			using(DataSet ds = (DataSet)(DataSetResponse) TransportFacade.CallDac("Accounts.EPinCarrierInfo", _item.CarrierID))
			{
				// Only the first row of the first table is used, and no rows means false.
				if (ds.Tables[0].Rows.Count > 0)
				{
					System.Data.DataRow dr = ds.Tables[0].Rows[0];
			
					_item.CarrierName = dr["CarrierName"].ToString();
					_item.Instructions = dr["Instructions"].ToString();
					// A database null logo has an empty string form and is skipped, which leaves
					// Logo null.
					if(!string.IsNullOrEmpty(dr["Logo"].ToString()))
					{
						byte[] ImageByteArray = new byte[]{};
						ImageByteArray = (byte[])dr["Logo"];
						_item.Logo = ImageByteArray;
						
						// Get Byte to Load Image
						System.IO.MemoryStream memStream =  new System.IO.MemoryStream (ImageByteArray, 0, ImageByteArray.Length, false, true);
						_item.Logo = new byte[memStream.GetBuffer().Length];
                
						int read = 0;
						int offset = 0;
						int lenToCopy = 1024;

						// Copies the buffer into a fresh array in chunks of up to 1024 bytes,
						// shortening the last chunk; a 2500-byte logo is read as 1024, 1024 and
						// 452.
						while (read < memStream.GetBuffer().Length)
						{
							if (read + lenToCopy > memStream.GetBuffer().Length)
							{
								lenToCopy = memStream.GetBuffer().Length - read;
							}

							read += memStream.Read(_item.Logo, offset, lenToCopy);
							offset += lenToCopy;
						}
						memStream.Close();
					}

					return true;
				}
			}
			return false;
		}
		#endregion
	}

	/// <summary>
	/// Holds one carrier's loaded data: the ID is fixed at construction and Load sets the rest.
	/// </summary>
	public class EPinCarrierInfoCacheItem
	{
		int m_carrierID;
		string m_strCarrierName;
		string m_strInstr;
		byte[] m_bLogo;

		public EPinCarrierInfoCacheItem(int _id)
		{
			this.m_carrierID = _id; 
		}

		#region Property
				
		public int CarrierID
		{
			get
			{
				return m_carrierID;
			}
		}	
		
		public string CarrierName
		{
			get
			{
				return m_strCarrierName;
			}
			set
			{
				m_strCarrierName = value;
			}
		}		

		public string Instructions
		{
			get
			{
				return m_strInstr;
			}
			set
			{
				m_strInstr = value;
			}
		}			
	
		public byte[] Logo
		{
			get
			{
				return m_bLogo;
			}
			set
			{
				m_bLogo = value;
			}
		}					
		#endregion
	}
}
