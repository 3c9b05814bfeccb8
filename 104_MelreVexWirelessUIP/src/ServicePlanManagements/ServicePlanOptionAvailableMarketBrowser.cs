/*
 * A user control that wraps an ObjectTreeExplorer to show a plan option's available markets as a
 * tree, with IsAvailable registered as the checked property of market nodes. Assigning
 * SelectedPlanOption passes the option's AvailableMarkets to the explorer, and GetAvailableMarket
 * reads that object back. CheckProductCatalogRestrictions disables the tree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;

using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	/// <summary>
	/// Summary description for ServicePlanOptionAvailableMarketBrowser.
	/// </summary>
	public class ServicePlanOptionAvailableMarketBrowser : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;					
		private ObjectTreeExplorer objectTreeExplorer1;		
		private ServicePlanOption _selectedPlanOption = null;
		
		public ServicePlanOptionAvailableMarketBrowser()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Limits the explorer to the market and market-collection types, given as full
			// type-name strings.
			objectTreeExplorer1.AllowedTypes.AddRange(new string[]
				{
					typeof(PlanOptionAvailableMarket).ToString(),
					typeof(PlanOptionAvailableMarketCollection).ToString()
				});
			objectTreeExplorer1.SetCheckedNode(typeof(PlanOptionAvailableMarket), "IsAvailable");			
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.objectTreeExplorer1 = new MelreVex.Wireless.UIP.ObjectTreeExplorer();
            this.SuspendLayout();
            // 
            // objectTreeExplorer1
            // 
            this.objectTreeExplorer1.AutoExpandRoots = true;
            this.objectTreeExplorer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectTreeExplorer1.Location = new System.Drawing.Point(0, 0);
            this.objectTreeExplorer1.Name = "objectTreeExplorer1";
            this.objectTreeExplorer1.SelectedObject = null;
            this.objectTreeExplorer1.Size = new System.Drawing.Size(376, 352);
            this.objectTreeExplorer1.TabIndex = 0;
            this.objectTreeExplorer1.Load += new System.EventHandler(this.objectTreeExplorer1_Load);
            // 
            // ServicePlanOptionAvailableMarketBrowser
            // 
            this.Controls.Add(this.objectTreeExplorer1);
            this.Name = "ServicePlanOptionAvailableMarketBrowser";
            this.Size = new System.Drawing.Size(376, 352);
            this.ResumeLayout(false);

		}
		#endregion

		public PlanOptionAvailableMarketCollection GetAvailableMarket()
		{			
			// Returns null when the explorer holds nothing or holds an object of another type.
			return this.objectTreeExplorer1.SelectedObject as PlanOptionAvailableMarketCollection;
		}


		/// <summary>
		/// Gets or sets the selected plan option.
		/// </summary>
		/// <value>The selected plan option.</value>
		public ServicePlanOption SelectedPlanOption
		{
			get
			{
				return this._selectedPlanOption;
			}
			set
			{
				// There is no equality check here, so every assignment sends the markets to the
				// explorer again.
				this._selectedPlanOption = value;
				this.OnSelectedPlanOptionChanged();
			}
		}
		
		private void OnSelectedPlanOptionChanged()
		{
			// A null option leaves the tree showing the previous markets.
			if (this.SelectedPlanOption == null) return;
			this.objectTreeExplorer1.SelectedObject = this.SelectedPlanOption.AvailableMarkets;
		}

		private void objectTreeExplorer1_Load(object sender, System.EventArgs e)
		{
			
		}

		public void CheckProductCatalogRestrictions()
		{
			// Disables the whole tree so the availability checks cannot be changed. Nothing in
			// this class enables it again.
			objectTreeExplorer1.Enabled = false;
		}
	}
}
