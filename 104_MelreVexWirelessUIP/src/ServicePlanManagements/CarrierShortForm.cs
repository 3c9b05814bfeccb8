/*
 * Shows one carrier's name, reference number and active flag by data-binding three editors to an
 * array that holds only the selected carrier. Setting SelectedCarrier replaces that array, empty
 * when the carrier is null, and rebinds the editors. On Load the name becomes read-only and the
 * active box disabled when CarrierProcesses.CanModify returns false. Both paths do nothing while
 * the control has a Site or is in design mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using MelreVex.Wireless.UIP.ServicePlanManagements.Processes;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	/// <summary>
	/// Summary description for CarrierShortForm.
	/// </summary>
	public partial class CarrierShortForm : System.Windows.Forms.UserControl
	{
		#region members
		#endregion

		#region ctor dctor
		public CarrierShortForm()
		{
			InitializeComponent();
		}
		#endregion

		#region properties
		public Business2.ServicePlanManagements.Carrier SelectedCarrier
		{
			get
			{
				return this._seletedCarrier;
			}
			set
			{
				this._seletedCarrier = value;
				this.OnSelectedCarrierChanged();
			}
		}
		#endregion
        		#region methods
		/// <summary>
		/// Binding is suspended on the current list, the list is swapped, and binding is resumed on
		/// the new list before rebinding. For example, a carrier gives a one-element array so the
		/// editors show its Name, and null gives an empty array with no current row.
		/// </summary>
		private void OnSelectedCarrierChanged()
		{
			//通过DesignMode属性，判断是不是在设计模式下运行，通过Site属性获取。
			//be avoided during the initialization in design-time
			if(this.Site != null || this.DesignMode)
				return;

			try
			{
				this.BindingContext[this._carriers].SuspendBinding();

				if(this.SelectedCarrier != null)
				{
					this._carriers = new Business2.ServicePlanManagements.Carrier[]{this.SelectedCarrier};
				}
				else
				{
					this._carriers = new Business2.ServicePlanManagements.Carrier[0];
				}
			}
			finally
			{
				this.BindingContext[this._carriers].ResumeBinding();
			}

			this.InitBindings();
		}

		/// <summary>
		/// Bindings are cleared first because WinForms throws when a second binding targets a
		/// property that is already bound. The array, not the carrier, is the data source, so the
		/// BindingContext tracks its current position.
		/// </summary>
		private void InitBindings()
		{
			this.txtCarrierName.DataBindings.Clear();
			this.referenceNumberControl1.DataBindings.Clear();
			this.chbCarrierIsActive.DataBindings.Clear();

			this.txtCarrierName.DataBindings.Add("Text", this._carriers, "Name");
			this.referenceNumberControl1.DataBindings.Add("ReferenceNumber", this._carriers, "ReferenceNumber");
			this.chbCarrierIsActive.DataBindings.Add("Checked", this._carriers, "IsActive");
		}
		#endregion

		#region event handlers
		private void CarrierShortForm_Load(object sender, System.EventArgs e)
		{
			if(this.Site != null || this.DesignMode)
				return;

			// Permission is checked once per load, so later permission changes do not reach an
			// already loaded control.
			if(! CarrierProcesses.CanModify())
			{
				this.txtCarrierName.ReadOnly = true;
				this.chbCarrierIsActive.Enabled = false;
			}
		}
		#endregion
	}
}
