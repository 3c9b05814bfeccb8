using System;

namespace MelreVex.Wireless.Business
{

	/// <summary>
	/// A location of the company tree (organization, division, region, district, store, terminal) with its address, class, time zone and export names.
	/// </summary>
	[Serializable]
	public class LocationItem : BusinessBase.Entity
	{

		public LocationItem()
		{
		}

		public int ID
		{
			get { return EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		/// <summary>
		/// The parent location; 0 at the top.
		/// </summary>
		public int ParentID
		{
			get { return EntityValue.As<int>(GetValue("ParentID")); }
			set { SetValue("ParentID", value); }
		}

		/// <summary>
		/// The level of the location (LocationEntity: 1 division ... 4 store).
		/// </summary>
		public int LocationTypeID
		{
			get { return EntityValue.As<int>(GetValue("LocationTypeID")); }
			set { SetValue("LocationTypeID", value); }
		}

		/// <summary>
		/// What the location serves as (store, warehouse, corporate office ...), as flags.
		/// </summary>
		public LocationClassType LocationClassID
		{
			get { return EntityValue.As<LocationClassType>(GetValue("LocationClassID")); }
			set { SetValue("LocationClassID", value); }
		}

		public bool Active
		{
			get { return EntityValue.As<bool>(GetValue("Active")); }
			set { SetValue("Active", value); }
		}

		public int LastVersionID
		{
			get { return EntityValue.As<int>(GetValue("LastVersionID")); }
			set { SetValue("LastVersionID", value); }
		}

		public string LocationName
		{
			get { return (string)GetValue("LocationName"); }
			set { SetValue("LocationName", value); }
		}

		public string DisplayName
		{
			get { return (string)GetValue("DisplayName"); }
			set { SetValue("DisplayName", value); }
		}

		public string Address1
		{
			get { return (string)GetValue("Address1"); }
			set { SetValue("Address1", value); }
		}

		public string Address2
		{
			get { return (string)GetValue("Address2"); }
			set { SetValue("Address2", value); }
		}

		public string City
		{
			get { return (string)GetValue("City"); }
			set { SetValue("City", value); }
		}

		public string State
		{
			get { return (string)GetValue("State"); }
			set { SetValue("State", value); }
		}

		public string Zip
		{
			get { return (string)GetValue("Zip"); }
			set { SetValue("Zip", value); }
		}

		public string PrimaryPhone
		{
			get { return (string)GetValue("PrimaryPhone"); }
			set { SetValue("PrimaryPhone", value); }
		}

		public string PrimaryFax
		{
			get { return (string)GetValue("PrimaryFax"); }
			set { SetValue("PrimaryFax", value); }
		}

		/// <summary>
		/// Hours from UTC.
		/// </summary>
		public decimal TimeZone
		{
			get { return EntityValue.As<decimal>(GetValue("TimeZone")); }
			set { SetValue("TimeZone", value); }
		}

		/// <summary>
		/// 1 when the location keeps daylight saving time.
		/// </summary>
		public int DayLight
		{
			get { return EntityValue.As<int>(GetValue("DayLight")); }
			set { SetValue("DayLight", value); }
		}

		/// <summary>
		/// The name of the location in exports.
		/// </summary>
		public string ExportMainName
		{
			get { return (string)GetValue("ExportMainName"); }
			set { SetValue("ExportMainName", value); }
		}

		/// <summary>
		/// The name of its in-transit stock in exports.
		/// </summary>
		public string ExportInTransitName
		{
			get { return (string)GetValue("ExportInTransitName"); }
			set { SetValue("ExportInTransitName", value); }
		}

		/// <summary>
		/// The warehouse that supplies the location.
		/// </summary>
		public int WarehouseID
		{
			get { return EntityValue.As<int>(GetValue("WarehouseID")); }
			set { SetValue("WarehouseID", value); }
		}

		public decimal DefectPercentage
		{
			get { return EntityValue.As<decimal>(GetValue("DefectPercentage")); }
			set { SetValue("DefectPercentage", value); }
		}

		public int ProcessingTime
		{
			get { return EntityValue.As<int>(GetValue("ProcessingTime")); }
			set { SetValue("ProcessingTime", value); }
		}

		public int TransitTime
		{
			get { return EntityValue.As<int>(GetValue("TransitTime")); }
			set { SetValue("TransitTime", value); }
		}

		public int SubDealerCommissionProfileID
		{
			get { return EntityValue.As<int>(GetValue("SubDealerCommissionProfileID")); }
			set { SetValue("SubDealerCommissionProfileID", value); }
		}

		/// <summary>
		/// 1 when the location is blocked.
		/// </summary>
		public int IsBlocked
		{
			get { return EntityValue.As<int>(GetValue("IsBlocked")); }
			set { SetValue("IsBlocked", value); }
		}

		/// <summary>
		/// The location in the carrier POS mapping.
		/// </summary>
		public int POSLocationID
		{
			get { return EntityValue.As<int>(GetValue("POSLocationID")); }
			set { SetValue("POSLocationID", value); }
		}

		/// <summary>
		/// The Wi-Fi networks of the store.
		/// </summary>
		public string ListWiFi
		{
			get { return (string)GetValue("ListWiFi"); }
			set { SetValue("ListWiFi", value); }
		}

		/// <summary>
		/// The location when it has changes to save, otherwise null.
		/// </summary>
		public LocationItem GetChanges()
		{
			return this.ItemState == BusinessBase.ItemStateEnum.None ? null : this;
		}

	}
}
