using System;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	/// <summary>
	/// Thid class is collection of ServicePlanOption.
	/// When this collection is filled it show which service plan option can be used by specified service plan
	/// </summary>
    public class ServicePlanServicePlanOptionCollection : MelreVex.Collections.ObjectBindingList, ICloneable
	{
        /// <summary>
        /// Return or set specyfied service plan option
        /// </summary>
        public ServicePlanOpion2ServicePlan this[int index] { get { return (ServicePlanOpion2ServicePlan)base[index]; } set { base[index] = value; } }

        /// <summary>
        /// Initialize instance by specidied service plan
        /// </summary>
        /// <param name="sp">service plan</param>
        public ServicePlanServicePlanOptionCollection(ServicePlan sp)
            : base(new MelreVex.Collections.ListBase())
        {
            // The owner must be set before list binding, because Suncronieze reads it to refill
            // the list.
            ownerServicePlan = sp;
            // The collection is bound to the shared plan option cache, so changes there cause it
            // to synchronize again.
            MelreVex.Collections.ListBase.AssignListBase(MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.CashServicePlanOption, OwnerListBase);
        }

        protected override void Suncronieze(MelreVex.Collections.ListBase list)
        {
            // Each synchronization rebuilds the list from scratch; with no owning plan it stays
            // empty.
            Clear();
            if (ownerServicePlan == null) return;
            ServicePlanOpion2ServicePlan[] opts = ServicePlanManager.Instance.GetServicePlanOptions(ownerServicePlan);

            foreach (ServicePlanOpion2ServicePlan opt in opts)
                Add(opt);
        }

		
        private ServicePlan ownerServicePlan;

        /// <summary>
        /// Return string presentation for ServicePlanOptionCollection
        /// </summary>
        public override string ToString()
        {
            return MelreVex.Wireless.Client.Properties.Resource.ResourceManager.GetString("ServicePlanOptionsCol_ServicePlanOptions");
        }

		/// <summary>
		/// Return this collection as array
		/// </summary>
		public ServicePlanOpion2ServicePlan[] ToArray()
		{
			return (ServicePlanOpion2ServicePlan[])base.ToArray(typeof(ServicePlanOpion2ServicePlan));
		}

		internal ServicePlanServicePlanOptionCollection Copy(ServicePlan sp)
		{
			return this.Clone(sp);
		}

		/// <summary>
		/// Items are copied against the new plan sp, so the clone belongs to that plan rather than
		/// to this collection's owner.
		/// </summary>
		private ServicePlanServicePlanOptionCollection Clone(ServicePlan sp)
		{
			ServicePlanServicePlanOptionCollection col = new ServicePlanServicePlanOptionCollection(sp);
			foreach (ServicePlanOpion2ServicePlan opt in this)
				col.Add(opt.Copy(sp));
			return col;
		}

		/// <summary>
		/// Unlike Copy, this clone keeps the same owning plan and copies each item without changing
		/// its owner.
		/// </summary>
		object ICloneable.Clone()
		{
			ServicePlanServicePlanOptionCollection newCollection = new ServicePlanServicePlanOptionCollection(ownerServicePlan);
			foreach( ServicePlanOpion2ServicePlan opt in this)
				newCollection.Add(opt.Copy());
			return newCollection;
		}
        
    }

}
