using System;
using System.Collections;
using MelreVex.Wireless.UIP;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	/// <summary>
	/// Defines store as object. 
	/// </summary>
    [Action(Store.ProcessComponent, "Cut", "Cut", "cut", 1)]
    [Action(Store.ProcessComponent, "Paste", "Paste", "paste", 2)]
    public class Store: ISystemObjectInfoIdentity
	{
        /// <summary>
        /// The Action attributes on this class name this type string as their process component.
        /// </summary>
        public const string ProcessComponent = "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.MarketStoreProcesses,Enterprise";

        private int _id;
		private string _name;

		/// <summary>
		/// A Store constructor
		/// <param name="id">store id</param>
		/// <param name="name">store name</param>
		/// </summary>
        public Store(int id, string name)
		{
            _id = id;
   			_name = name;
		}

		/// <summary>
		/// Return store identifier
		/// </summary>
        public int Identity
		{
			get { return _id; }
		}

		/// <summary>
		/// Return store name
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// Return srting presentation of this class
		/// </summary>
		/// <returns>store object as string</returns>
		public override string ToString()
		{
			return Name;
		}

        public int GetIdentity()
        {
            return Identity;
        }
	}


	/// <summary>
	/// This is collection of Store objects
	/// </summary>
	[ObjectBitmaps("dictionary", "dictionary_expanded")]
	[System.ComponentModel.Browsable(false)]
	public class StoreCollection : CollectionBase
	{
        CarrierMarket _ownerCarrierMarket;

        /// <summary>
        /// The owning market is stored but only read through a private property.
        /// </summary>
        public StoreCollection(CarrierMarket ownerCarrierMarket)
        {
            this._ownerCarrierMarket = ownerCarrierMarket;
        }

        CarrierMarket OwnerCarrierMarket { get { return _ownerCarrierMarket; } }

		/// <summary>
		/// This method return store for specified index
		/// </summary>
        public Store this[int index] { get { return (Store)List[index]; } }

        /// <summary>
        /// Items are added one by one with no duplicate or null check.
        /// </summary>
        internal void AddRange(Store[] addedStores)
        {
            foreach (Store ss in addedStores)
                List.Add(ss);
        }

		/// <summary>
		/// Return string presentation for StoreCollection
		/// </summary>
		/// <returns>collection as string</returns>
		public override string ToString()
		{
			// This text is fixed, unlike the resource string used by the plan option collection.
			return "Assigned stores";
		}
    }
}
