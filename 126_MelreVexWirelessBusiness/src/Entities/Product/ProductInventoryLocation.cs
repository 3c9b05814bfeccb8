using System;

namespace MelreVex.Wireless.Business.Entities.Product
{

	/// <summary>
	/// How a location restocks a product: its minimum, reorder point, restock level and schedule.
	/// </summary>
	[Serializable]
	public class ProductInventoryLocation : BusinessBase.Entity
	{

		public ProductInventoryLocation()
		{
		}

		/// <summary>A new entry for the given location.</summary>
		public ProductInventoryLocation(int locationID)
		{
			LocationID = locationID;
		}

		/// <summary>A new entry for the given location that takes over the given reorder point and restock level.</summary>
		public ProductInventoryLocation(int locationID, int reorderPoint, int restockLevel)
			: this(locationID)
		{
			ReorderPoint = reorderPoint;
			RestockLevel = restockLevel;
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		/// <summary>
		/// The product the entry belongs to.
		/// </summary>
		public BusinessBase.ForeignKey ProductID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<BusinessBase.ForeignKey>(GetValue("ProductID")); }
			set { SetValue("ProductID", value); }
		}

		public int LocationID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("LocationID")); }
			set { SetValue("LocationID", value); }
		}

		public object Supplier
		{
			get { return GetValue("Supplier"); }
			set { SetValue("Supplier", value); }
		}

		public int MinQuantity
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("MinQuantity")); }
			set { SetValue("MinQuantity", value); }
		}

		public int ReorderPoint
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ReorderPoint")); }
			set { SetValue("ReorderPoint", value); }
		}

		public int RestockLevel
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("RestockLevel")); }
			set { SetValue("RestockLevel", value); }
		}

		public int ReorderPointPeriod
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ReorderPointPeriod")); }
			set { SetValue("ReorderPointPeriod", value); }
		}

		public int RestockLevelPeriod
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("RestockLevelPeriod")); }
			set { SetValue("RestockLevelPeriod", value); }
		}

		public int SalesTrendPeriod
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("SalesTrendPeriod")); }
			set { SetValue("SalesTrendPeriod", value); }
		}

		public int SalesTrendReorderPoint
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("SalesTrendReorderPoint")); }
			set { SetValue("SalesTrendReorderPoint", value); }
		}

		public int SalesTrendRestockLevel
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("SalesTrendRestockLevel")); }
			set { SetValue("SalesTrendRestockLevel", value); }
		}

		public int SOSCalcType
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("SOSCalcType")); }
			set { SetValue("SOSCalcType", value); }
		}

		public int ScheduleOrderingType
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ScheduleOrderingType")); }
			set { SetValue("ScheduleOrderingType", value); }
		}

		/// <summary>One bit per day of the week, bit 0 = Sunday.</summary>
		public int WeeklySchedule
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("WeeklySchedule")); }
			set { SetValue("WeeklySchedule", value); }
		}

		/// <summary>One bit per day of the month, bit 0 = day 1.</summary>
		public int MontlySchedule
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("MontlySchedule")); }
			set { SetValue("MontlySchedule", value); }
		}

	}
}
