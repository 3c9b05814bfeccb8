/*
 * Hosts a carrier tree that fills nodes only when they are expanded, and reports the carrier
 * behind the selection through SelectedCarrierChanged. Load adds a single root
 * CarrierDictionaryNode, and BeforeExpand asks the expanding BaseTreeNode to Populate its
 * children. AfterSelect maps the first selected node to a carrier, or to null when nothing or the
 * root is selected. SelectedCarrierChangedEventArgs carries that carrier to subscribers.
 */
using System;
using System.Windows.Forms;

using MelreVex;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	/// <summary>
	/// Summary description for CarrierTreeBrowser.
	/// </summary>
	public partial class CarrierTreeBrowser : System.Windows.Forms.UserControl
	{
		#region members
		#endregion

		#region ctor dctor
		public CarrierTreeBrowser()
		{
			InitializeComponent();
		}
		#endregion

		#region methods
		#endregion

		#region event handlers
		private void CarrierTreeBrowser_Load(object sender, System.EventArgs e)
		{
			if(this.DesignMode || this.Site != null)
				return;

			this.mainTree.Nodes.Add(new CarrierDictionaryNode());
		}

		/// <summary>
		/// Populate runs on every expand, so children are rebuilt each time and the placeholder
		/// "Dummy" child that made the node expandable is dropped. Nodes that are not BaseTreeNode
		/// are left as they are.
		/// </summary>
		private void mainTree_BeforeExpand(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
		{
			BaseTreeNode node = e.TreeNode as BaseTreeNode;
			if(node != null)
				node.Populate();
		}
		#endregion

		#region Events
		#region event handling

		#region SelectedCarrierChanged event handling logic
		public event SelectedCarrierChangedEventHandler SelectedCarrierChanged;

		/// <summary>
		/// The event is raised only when a handler is attached, and the carrier passed may be null.
		/// </summary>
		private void OnSelectedCarrierChanged(MelreVex.Wireless.Business2.ServicePlanManagements.Carrier carrier)
		{
			if(this.SelectedCarrierChanged != null)
			{
				this.SelectedCarrierChanged(this, new SelectedCarrierChangedEventArgs(carrier));
			}
		}
		#endregion

		#endregion

		#region event handlers
		/// <summary>
		/// Only the first selected node counts. Selecting a service plan group or service plan node
		/// raises nothing, so subscribers keep the last carrier they were given.
		/// </summary>
		private void mainTree_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			if(e.NewSelections.Count == 0)
			{
				this.OnSelectedCarrierChanged(null);
			}
			else if(e.NewSelections[0] is CarrierNode)
			{
				CarrierNode node = (CarrierNode)e.NewSelections[0];
				this.OnSelectedCarrierChanged(node.Data);
			}
			else if(e.NewSelections[0] is CarrierDictionaryNode)
			{
				this.OnSelectedCarrierChanged(null);
			}
		}
		#endregion
		#endregion
	}

	#region SelectedCarrierChangedEventArgs
	/// <summary>
	/// Holds the carrier for one SelectedCarrierChanged call; null means no carrier is selected.
	/// </summary>
	public class SelectedCarrierChangedEventArgs : EventArgs
	{
		#region members
		private Business2.ServicePlanManagements.Carrier _carrier = null;
		#endregion

		#region ctor dctor
		public SelectedCarrierChangedEventArgs(Business2.ServicePlanManagements.Carrier carrier)
		{
			this._carrier = carrier;
		}
		#endregion

		#region properties
		public Business2.ServicePlanManagements.Carrier SelectedCarrier
		{
			get
			{
				return this._carrier;
			}
		}
		#endregion
	}
	#endregion
}
