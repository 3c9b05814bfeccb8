/*
 * Keeps a typed list of ServiceOptionPlan entries and sums commissions by how the current
 * selection differs from the defaults. One total covers selected options that are not defaults;
 * the other covers default options that were deselected.
 */
using System.Collections;

namespace WirelessClient.BusinessLayer.BObjects
{
    public class ServiceOptionPlanCollection : CollectionBase  
    {
        public ServiceOptionPlanCollection():base()
        {
        }

        public ServiceOptionPlan this[int index]
        {
            get
            {
                return List[index] as ServiceOptionPlan;
            }
            set
            {
                List[index] = value;
            }
        }

        public int Add(ServiceOptionPlan serviceOptionPlan)
        {
            return List.Add(serviceOptionPlan);
        }

        public void RemoveAt(int index)
        {
            List.RemoveAt(index);
        }

        public void Clear()
        {
            List.Clear();
        }

        /// <summary>
        /// Example: default plan A (commission 5) deselected, Simple plan B (3) selected and Simple
        /// plan C (2) unselected give 3 here and 5 below.
        /// </summary>
        public decimal TotalNotDefaultSelectedCommission
        {
            get
            {
                decimal commission = 0;

                foreach (ServiceOptionPlan serviceOptionPlan in this)
                {
                    if (serviceOptionPlan.ModeObject == ServiceOptionPlan.Mode.Simple && serviceOptionPlan.IsSelected)
                    {
                        commission += serviceOptionPlan.Commission;
                    }
                }
                return commission;
            }
        }

        /// <summary>
        /// Counts only Default-mode plans whose IsSelected has been cleared after loading.
        /// </summary>
        public decimal TotalDefaultUnSelectedCommission
        {
            get
            {
                decimal commission = 0;

                foreach (ServiceOptionPlan serviceOptionPlan in this)
                {
                    if (serviceOptionPlan.ModeObject == ServiceOptionPlan.Mode.Default && !serviceOptionPlan.IsSelected)
                    {
                        commission += serviceOptionPlan.Commission;
                    }
                }
                return commission;
            }
        }
      
    }
}
