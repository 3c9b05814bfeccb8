/*
 * Fixed list of the two commission received statuses, built in memory rather than loaded, with an
 * indexer typed to the status class.
 */
using MelreVex.Collections;
namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	/// <summary>
	/// List of the commission received statuses.
	/// </summary>
	public class CommissionReceivedStatusDictionary : ObjectBindingList
	{
		public CommissionReceivedStatusDictionary()
		{
            object[] commissionTypes = new CommissionReceivedStatus[]
												  {
                                                      new CommissionReceivedStatus( "Received","Received"),
                                                      new CommissionReceivedStatus("Not Received","Not Received")
                                                  };

            
			this.AddRange(commissionTypes);
		}

		public CommissionReceivedStatus this[int index]
		{
			get { return (CommissionReceivedStatus) base[index]; }
			set { base[index] = value;}
		}


		/// <summary>
		/// Each read builds a new list with new status objects, so changes made to one list or
		/// status never reach the next one.
		/// </summary>
		public static CommissionReceivedStatusDictionary All
		{
			get { return new CommissionReceivedStatusDictionary();}
		}
	}
}
