using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service.Facade.Interfaces;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms
{
	/// <summary>
	/// Asks for a new carrier dealer code: the store it belongs to, the code and its reference
	/// number. The stores offered are the ones given, or the active stores read from the store
	/// manager; OK closes the form only with a store chosen.
	/// </summary>
	public class CreateNewDealerCodeForm : CreateNewForm
	{
		#region Members

		private Label lblStore;
		private ComboBox cmbStore;

		#endregion

		#region Constructors

		/// <summary>
		/// Offers every active store.
		/// </summary>
		public CreateNewDealerCodeForm()
			: this(LoadActiveLocations())
		{
		}

		/// <summary>
		/// Offers the stores given (those that hold no active code yet).
		/// </summary>
		public CreateNewDealerCodeForm(LocationItem[] locations)
		{
			InitializeStoreControls();
			if (locations != null)
			{
				foreach (LocationItem location in locations)
				{
					if (location != null)
					{
						cmbStore.Items.Add(location);
					}
				}
			}
			if (cmbStore.Items.Count == 1)
			{
				cmbStore.SelectedIndex = 0;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// The ID of the store chosen, -1 while none is.
		/// </summary>
		public int StoreID
		{
			get
			{
				LocationItem location = cmbStore.SelectedItem as LocationItem;
				return location != null ? location.ID : -1;
			}
		}

		#endregion

		#region Methods

		private static LocationItem[] LoadActiveLocations()
		{
			LocationItem[] locations = TransportFacade.GetStoreManager().ServiceOperation<LocationItem[]>(
				new Func<IStoreManager, LocationItem[]>(c => c.Select((string)null, false)),
				null);
			List<LocationItem> active = new List<LocationItem>();
			if (locations != null)
			{
				foreach (LocationItem location in locations)
				{
					if (location != null && location.Active)
					{
						active.Add(location);
					}
				}
			}
			return active.ToArray();
		}

		/// <summary>
		/// Puts the store box above the base form's name and reference number boxes.
		/// </summary>
		private void InitializeStoreControls()
		{
			const int shift = 30;
			SuspendLayout();
			foreach (Control control in Controls)
			{
				control.Top += shift;
			}

			lblStore = new Label();
			lblStore.Location = new System.Drawing.Point(12, 15);
			lblStore.Name = "lblStore";
			lblStore.Size = new System.Drawing.Size(100, 17);
			lblStore.Text = "Store:";

			cmbStore = new ComboBox();
			cmbStore.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbStore.DisplayMember = "DisplayName";
			cmbStore.Location = new System.Drawing.Point(116, 12);
			cmbStore.Name = "cmbStore";
			cmbStore.Size = new System.Drawing.Size(240, 21);

			Controls.Add(lblStore);
			Controls.Add(cmbStore);
			cmbStore.TabIndex = 0;
			ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + shift);
			ResumeLayout(false);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK && StoreID < 0)
			{
				MessageBox.Show(this, "Choose the store of the dealer code.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				cmbStore.Focus();
				e.Cancel = true;
				return;
			}
			base.OnFormClosing(e);
		}

		#endregion
	}
}
