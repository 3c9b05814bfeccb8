/*
 * Tree nodes for a four-level hierarchy of carrier dictionary, carrier, service plan group and
 * service plan, each keeping its business object in Tag. Every expandable node starts with a
 * single "Dummy" child so the tree shows an expander. Populate clears the children and lets the
 * subclass add the real ones, wrapped in BeginUpdate and EndUpdate on the owning tree.
 * ServicePlanNode is the leaf and adds no children.
 */
using MelreVex;
using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	#region BaseTreeNode

	/// <summary>
	/// Summary description for BaseTreeNode.
	/// </summary>
	public class BaseTreeNode : Infragistics.Win.UltraWinTree.UltraTreeNode
	{
		#region members
		/// <summary>
		/// Records that BeginUpdate was called, so EndPopulate calls EndUpdate only to match it.
		/// </summary>
		private bool _IsPopulateProccessing;
		#endregion

		#region ctor dctor
		public BaseTreeNode(string text) 
		{
			this.Text = text;
		}

		public BaseTreeNode(string text, object data) 
		{
			this.Text = text;
			this.Tag = data;
		}
		#endregion

		/// <summary>
		/// Subclasses cast this value in their typed Data properties.
		/// </summary>
		protected object InternalData
		{
			get
			{
				return this.Tag;
			}
		}

		#region public methods
		/// <summary>
		/// The finally block makes EndUpdate run even when PopulateProcess throws, so painting of
		/// the tree is not left suspended.
		/// </summary>
		public void Populate()
		{
			try
			{
				this.BeginPopulate();
				this.PopulateProcess();
			}
			finally
			{
				this.EndPopulate();
			}
		}

		/// <summary>
		/// Removes all children, including the "Dummy" placeholder; overrides call it first so that
		/// re-expanding does not add duplicates.
		/// </summary>
		protected virtual void PopulateProcess()
		{
			this.Nodes.Clear();
		}

		/// <summary>
		/// A node not yet in a tree has a null Control, so no update is suspended and the flag
		/// stays false.
		/// </summary>
		private void BeginPopulate()
		{
			lock(this)
			{
				if(this.Control != null)
				{
					this._IsPopulateProccessing = true;
					this.Control.BeginUpdate();
				}
			}
		}

		private void EndPopulate()
		{
			lock(this)
			{
				if(this.Control != null && this._IsPopulateProccessing)
				{
					this._IsPopulateProccessing = false;
					this.Control.EndUpdate();
				}
			}
		}
		#endregion

	}
	#endregion

	#region CarrierDictionaryNode
	/// <summary>
	/// Summary description for CarrierDictionaryNode.
	/// </summary>
	public class CarrierDictionaryNode : BaseTreeNode
	{
		#region ctor dctor
		/// <summary>
		/// Builds a new CarrierDictionary for itself; the browser's Load uses this constructor for
		/// the root.
		/// </summary>
		public CarrierDictionaryNode() : base("Carriers", new CarrierDictionary())
        {
			Nodes.Add("Dummy", "Dummy");
		}

		public CarrierDictionaryNode(CarrierDictionary dictionary) : base("Carriers", dictionary)
		{
		    Nodes.Add("Dummy", "Dummy");
		}
		#endregion

		#region properties
        public CarrierDictionary Data
		{
			get
			{
				return (CarrierDictionary)this.InternalData;
			}
		}
		#endregion

		#region methods
		/// <summary>
		/// A dictionary holding three carriers yields three CarrierNodes, each with its own "Dummy"
		/// child until it is expanded.
		/// </summary>
		protected override void PopulateProcess()
		{
			base.PopulateProcess();

			for ( int i = 0; i < this.Data.Carriers.Count; i++ )
			{
				this.Nodes.Add(new CarrierNode(this.Data.Carriers[i]));
			}
		}
		#endregion
	}
	#endregion

	#region CarrierNode
	public class CarrierNode : BaseTreeNode
	{
		#region ctor dctor
		public CarrierNode(MelreVex.Wireless.Business2.ServicePlanManagements.Carrier carrier) : base(carrier.Name, carrier)
		{
			Nodes.Add("Dummy", "Dummy");
		}
		#endregion

		#region properties
		public Wireless.Business2.ServicePlanManagements.Carrier Data
		{
			get
			{
				return (Wireless.Business2.ServicePlanManagements.Carrier)this.InternalData;
			}
		}
		#endregion

		#region methods
		/// <summary>
		/// Children come from Data.ServicePlanGroups.Groups, one ServicePlanGroupNode per group.
		/// </summary>
		protected override void PopulateProcess()
		{
			base.PopulateProcess();

			foreach (ServicePlanGroup servicePlanGroup in Data.ServicePlanGroups.Groups)
			{
				this.Nodes.Add(new ServicePlanGroupNode(servicePlanGroup));
			}
		}
		#endregion
	}
	#endregion

	#region ServicePlanGroupTypeNode
	public class ServicePlanGroupNode : BaseTreeNode
	{
		#region ctor dctor
        public ServicePlanGroupNode(ServicePlanGroup servicePlanGroup) : base(servicePlanGroup.Name, servicePlanGroup)
        {
            Nodes.Add("Dummy", "Dummy");
        }
		#endregion

		#region properties
        public ServicePlanGroup Data
		{
			get
			{
                return (ServicePlanGroup)this.InternalData;
			}
		}
		#endregion

		#region methods
		/// <summary>
		/// Adds one ServicePlanNode per plan in Data.GroupServicePlans.ServicePlans.
		/// </summary>
		protected override void PopulateProcess()
		{
			base.PopulateProcess();

			foreach (ServicePlan servicePlan in this.Data.GroupServicePlans.ServicePlans)
			{
				this.Nodes.Add(new ServicePlanNode(servicePlan));
			}
		}
		#endregion
	}
	#endregion

	#region ServicePlanNode
	public class ServicePlanNode : BaseTreeNode
	{
		#region ctor dctor
		/// <summary>
		/// No "Dummy" child is added, so plan nodes show no expander and BeforeExpand does not
		/// reach them.
		/// </summary>
		public ServicePlanNode(MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlan plan) : base(plan.ServicePlanName, plan)
		{
		}
        #endregion
    }
	#endregion
}
