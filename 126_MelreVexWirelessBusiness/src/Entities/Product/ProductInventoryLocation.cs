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

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public int ProductID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ProductID")); }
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

		public string WeeklySchedule
		{
			get { return (string)GetValue("WeeklySchedule"); }
			set { SetValue("WeeklySchedule", value); }
		}

		public string MontlySchedule
		{
			get { return (string)GetValue("MontlySchedule"); }
			set { SetValue("MontlySchedule", value); }
		}

	}
}
