/*
 * Binding list of all commission items from ServicePlanManager, rebuilt from the manager when
 * constructed and on each synchronization. Static properties find the items with the fixed IDs 1
 * to 4 by building a new list and scanning it, then keep the found item in a static field under
 * its own lock, so later reads skip the lookup. GetByID scans a new list on every call and keeps
 * nothing.
 */
using MelreVex.Collections;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	/// <summary>
	/// Summary description for CommissionItemDictionary.
	/// </summary>
	public class CommissionItemDictionary : ObjectBindingList 
	{
		public static int PlanOptionID = 5;
		public static int ServicePlanID = 1;
		/// <summary>
		/// Fixed IDs that the static properties below look for.
		/// </summary>
		private const int _equipmentRebateID = 4;

        private static object so_equipmentRebate = new object();
		private static CommissionItem _equipmentRebate;

		private const int _originalID = 1;
        private static object so_originalItem = new object();
        private static CommissionItem _originalItem;

		private const int _upgradeID = 2;
        private static object so_upgradeItem = new object();
        private static CommissionItem _upgradeItem;

		private const int _downgradeID = 3;
        private static object so_downgradeItem = new object();
        private static CommissionItem _downgradeItem;

		public CommissionItemDictionary()
		{
			this.Suncronieze(null);
		}

		protected override void Suncronieze(ListBase list)
		{
			this.Clear();
										
			foreach( CommissionItem item in ServicePlanManager.Instance.GetCommissionItemsAll() )
			{
				this.Add(item);
			}
		}

		public static CommissionItem EquipmentRebate
		{ 
			get
			{ 
                // Each property has its own lock, so different items can be looked up at the same
                // time while each item is loaded once. If no item has the ID, the field stays null
                // and the next read scans again.
                lock (so_equipmentRebate)
                {
                    if (_equipmentRebate == null)
                    {
                        // The loop does not stop at the first match, so if two items share the ID
                        // the last one is kept.
                        foreach (CommissionItem item in new CommissionItemDictionary())
                        {
                            if (item.ID == _equipmentRebateID)
                            {
                                _equipmentRebate = item;
                            }
                        }
                    }
                }
				return _equipmentRebate;
			}
		}

		public static CommissionItem Original
        { 
			get
			{ 
                lock (so_originalItem)
                {
                    if (_originalItem == null)
                    {
                        foreach (CommissionItem item in new CommissionItemDictionary())
                        {
                            if (item.ID == _originalID)
                            {
                                _originalItem = item;
                            }
                        }
                    }
                }
				return _originalItem;
			}
        }

        public static CommissionItem Upgrade
        { 
			get
			{
                lock (so_upgradeItem)
                {
                    if (_upgradeItem == null)
                    {
                        foreach (CommissionItem item in new CommissionItemDictionary())
                        {
                            if (item.ID == _upgradeID)
                            {
                                _upgradeItem = item;
                            }
                        }
                    }
                }
				return _upgradeItem;
			}
        }

		public static CommissionItem Downgrade
		{
			get
			{
                lock (so_downgradeItem)
                {
                    if (_downgradeItem == null)
                    {
                        foreach (CommissionItem item in new CommissionItemDictionary())
                        {
                            if (item.ID == _downgradeID)
                            {
                                _downgradeItem = item;
                            }
                        }
                    }
                }
                return _downgradeItem;
			}
		}

		public static CommissionItem GetByID(int id)
		{
			// Returns the first item with the ID from a freshly built list, or null when none
			// matches.
			foreach( CommissionItem item in new CommissionItemDictionary() )
			{ 
				if (item.ID == id)
				{ 
					return item;
				}
			}
			return null;
		}

		public CommissionItem[] ToArray()
		{ 
			// Copies the items of the underlying list into a typed array.
			return (CommissionItem[]) OwnerListBase.ToArray(typeof(CommissionItem));
		}
	}//end of class CommissionItemDictionary
}
