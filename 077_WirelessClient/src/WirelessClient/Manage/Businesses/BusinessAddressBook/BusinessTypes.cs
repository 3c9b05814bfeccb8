/*
 * Maps the fixed business-type IDs 1 to 5 to display names read from a cached business-types
 * table, and fetches Shipper and Vendor records through a service query. Each helper builds a
 * ServiceMessage with one query keyed by the entity's type name, sends it through
 * TransportFacade.GetItems, and copies the FLCollection returned under that same key into a typed
 * list. The type table is copied from ApplicationClient.dataset on first use, so that dataset must
 * already be loaded before any name property is read.
 */
using System;
using System.Collections.Generic;
using BusinessBase;
using WW.Common.Data;
using WirelessClient;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Business.Dictionaries;

namespace WirelessClient.Manage.Businesses.BusinessAddressBook
{
    /// <summary>
    /// Summary description for BusinessTypes.
    /// </summary>
    /// 
    public class BusinessTypes
    {
        /// <summary>
        /// Null until the first GetBusinessTypesTable call, then shared by every reader and never
        /// reloaded.
        /// </summary>
        private static WirelessDataSet.BusinessTypesDataTable tblBusinessTypes;

        /// <summary>
        /// The class exposes only static members, so no instances are created.
        /// </summary>
        private BusinessTypes()
        {
        }

        // Only types : Vendor, Master Dealer, Manufacturer, Shipper and Carrier should be represented in APP.
        // Type Customer should not appear (the type customer is not implemented in a current version).

        public static string Vendor_Text => GetTypeNameByID(Vendor_Value);
        public static string Manufacturer_Text => GetTypeNameByID(Manufacturer_Value);
        public static string Carrier_Text => GetTypeNameByID(Carrier_Value);
        public static string MasterDealer_Text => GetTypeNameByID(MasterDealer_Value);
        public static string Shipper_Text => GetTypeNameByID(Shipper_Value);

        /// <summary>
        /// These IDs must exist as row keys in the business-types table; for example, Carrier_Text
        /// looks up row 3 and returns its TypeName.
        /// </summary>
        public const int Vendor_Value = 1;
        public const int Manufacturer_Value = 2;
        public const int Carrier_Value = 3;
        public const int MasterDealer_Value = 4;
        public const int Shipper_Value = 5;

        private static string GetTypeNameByID(int ID)
        {
            // FindByID searches the table's primary key, so the ID has to match an existing row.
            return GetBusinessTypesTable().FindByID(ID).TypeName;
        }

		public static System.Data.DataTable BusinessTypesTable
		{
			get
			{
				return GetBusinessTypesTable();
			}
		}

		public static WirelessDataSet.BusinessTypesDataTable GetBusinessTypesTable()
        {
            if (tblBusinessTypes == null)
            {
                // Copy gives the cache its own rows, so changes to the cached table do not touch
                // the shared dataset.
                tblBusinessTypes = (WirelessDataSet.BusinessTypesDataTable)WirelessClient.ApplicationClient.dataset.BusinessTypes.Copy();
            }
            return tblBusinessTypes;
        }
    }


    /// <summary>
    /// Shipper Business Helper
    /// </summary>
	public class ShipperHelper
	{
		public static List<Shipper> GetAllShipper()
		{
			ServiceMessage rs = new ServiceMessage();

			//获所有Shipper

			rs.AddQuery(nameof(Shipper), new Shipper());
			// The result is read back under the same key that AddQuery used.
			FLCollection shipperList = TransportFacade.GetItems(rs, null).GetValue(nameof(Shipper)) as FLCollection;

			List<Shipper> list = new List<Shipper>();
			foreach (Shipper item in shipperList)
			{
				list.Add(item);
			}
			return list;
		}
		public static List<Shipper> GetActiveShipper()
		{
			ServiceMessage rs = new ServiceMessage();

			Shipper sp = new Shipper();
			// Setting Active to "Y" on the query object is the only difference from GetAllShipper.
			sp.Active = "Y";
			rs.AddQuery(nameof(Shipper), sp);
			FLCollection shipperList = TransportFacade.GetItems(rs, null).GetValue(nameof(Shipper)) as FLCollection;

			List<Shipper> list = new List<Shipper>();
			foreach (Shipper item in shipperList)
			{
				list.Add(item);
			}
			return list;
		}
	}

	/// <summary>
	/// Vendor Business Helper
	/// </summary>
	public class VendorHelper
	{
		public static List<Vendor> GetAllVendor()
		{
			ServiceMessage rs = new ServiceMessage();

			//获所有Vendor

			rs.AddQuery(nameof(Vendor), new Vendor());
			// The same request pattern as GetAllShipper, keyed by the Vendor type name instead.
			FLCollection vendorList = TransportFacade.GetItems(rs, null).GetValue(nameof(Vendor)) as FLCollection;

			List<Vendor> list = new List<Vendor>();
			foreach (Vendor item in vendorList)
			{
				list.Add(item);
			}
			return list;
		}
		public static List<Vendor> GetActiveVendor()
		{
			ServiceMessage rs = new ServiceMessage();

			Vendor sp = new Vendor();
			// As in GetActiveShipper, the query object carries Active set to "Y".
			sp.Active = "Y";
			rs.AddQuery(nameof(Vendor), sp);
			FLCollection vendorList = TransportFacade.GetItems(rs, null).GetValue(nameof(Vendor)) as FLCollection;

			List<Vendor> list = new List<Vendor>();
			foreach (Vendor item in vendorList)
			{
				list.Add(item);
			}
			return list;
		}
	}
}
