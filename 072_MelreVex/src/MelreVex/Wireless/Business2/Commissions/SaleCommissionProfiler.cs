/*
 * Loads the list of sales commission profiles from the server and exposes each one as a read-only
 * pair of ID and name. GetAll sends a stored-procedure request that asks for one named return
 * table, reads the reply data into a DataSet as a diffgram, and turns each row of that table into
 * one instance. The constructor is private, so GetAll is the only way to get instances.
 */
using System;
using System.Collections;
using System.Xml;
using System.Diagnostics;

namespace MelreVex.Wireless.Business2.Commissions
{
	using MelreVex.Wireless.Client;

	public class SaleCommissionProfiler
	{
		#region Constants
		// Stored Procedure List
		private const string StoredProcedureList = "[sp_SalesCommissionProfiles_List]";

		/// <summary>
		/// Name of the table requested in GetAll and then looked up in the returned DataSet, so
		/// both uses must stay identical.
		/// </summary>
		private const string StorageName = "sl_SalesCommissionProfiles";
		#endregion

		#region Fields
		private int _identity;
		private string _name;
		#endregion

		#region Constructos
		private SaleCommissionProfiler(int identity, string name)
		{
			_identity = identity;
			_name = name;
		}
		#endregion

		#region Properties
		public int Identity
		{
			get
			{
				return _identity;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}
		#endregion

		#region Methods
		public static SaleCommissionProfiler[] GetAll()
		{
			ArrayList list = new ArrayList();

			wscommon.RequestMessage request = new wscommon.RequestMessage("sp_execute", StoredProcedureList);
			// Requests the result under StorageName; the Tables lookup below depends on this name.
			request.addReturnTable(StorageName);

			wscommon.ResponseMessage response = wscommon.ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(request.ToString(), null));
			using(System.Data.DataSet ds = new System.Data.DataSet())
			{
				// The reply data is parsed as an element fragment in DiffGram mode, so the server
				// must send a DataSet diffgram.
				ds.ReadXml(new XmlTextReader(response.Data, XmlNodeType.Element, null), System.Data.XmlReadMode.DiffGram);
				Trace.Assert(ds.Tables.Contains(StorageName), string.Format("result do not contains {0} table", StorageName));

				foreach(System.Data.DataRow row in ds.Tables[StorageName].Rows)
				{
					// Direct casts require ID to hold an int and Name a string; a DBNull in either
					// column throws InvalidCastException.
					list.Add(new SaleCommissionProfiler((int)row["ID"], (string)row["Name"]));
				}
			}

			// With no rows the result is an empty array, not null.
			return (SaleCommissionProfiler[])list.ToArray(typeof(SaleCommissionProfiler));
		}

		public override string ToString()
		{
			return Name;
		}
		#endregion
	}
}
