/*
 * Static gatekeepers and actions for carriers: a permission-checked opening of the carriers
 * window, creation, activation toggling and deletion. Selection arrives as a `CarrierDictionary`
 * for creation, or as one `Carrier` or an array of them otherwise. Single items are wrapped into
 * an array, and other arrays are copied into a typed array. Unlike the market commands, activation
 * changes are made by setting `IsActive` on each carrier and saving the batch through
 * `CarrierDictionary.Update`. There are no separate allowed-checks for activation.
 */
using System;
using System.Windows.Forms;

using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP.ServicePlanManagements.Carriers;
using MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Processes
{
	public class CarrierProcesses
	{
		#region Constants

		/// <summary>
		/// Permission keys handed to `ItemPermission` for the carrier view and each carrier
		/// command.
		/// </summary>
		public const string signature_View = "M015A001S001";
		public const string signature_Create = "M015A001S001F001";
		public const string signature_Modify = "M015A001S001F002";
		public const string signature_Delete = "M015A001S001F003";

		#endregion

		/// <summary>
		/// Only static members are used, so the private constructor keeps the class from being
		/// instantiated.
		/// </summary>
		private CarrierProcesses()
		{
		}
	
		#region Show Method

		public static bool IsShowAllowed()
		{
			return WirelessClient.ApplicationClient.ItemPermission(signature_View) == wscommon.Accessible.Allow;
		}
		/// <summary>
		/// Permission for storing process
		/// </summary>
		public static bool CanModify()
		{
			return WirelessClient.ApplicationClient.ItemPermission( signature_Modify )==wscommon.Accessible.Allow;
		}
		
		/// <summary>
		/// Opens the carriers window as an MDI child of `container`, which must be an MDI container
		/// form. On denial it explains unauthorized access or failed authentication in a message
		/// box. Any other non-Allow result returns false with no message.
		/// </summary>
		public static bool Show(Form container)
		{
			wscommon.Accessible ac = WirelessClient.ApplicationClient.ItemPermission(signature_View);
			if(ac != wscommon.Accessible.Allow )
			{
				if(wscommon.Accessible.UnauthorizedAccess == ac)
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.UnauthorizedAccess),ResManager.DefaultMessageCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}else if(wscommon.Accessible.AuthenticationFailed == ac)
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.AuthenticationFailure),ResManager.DefaultMessageCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				return false;
			}
			CarriersForm f = new CarriersForm();
			f.MdiParent = container;
			f.Show();
			return true;
		}
		#endregion
		#region * Create Method

		public static bool CreateNewAllowed(object state)
		{
			if(!(state is CarrierDictionary))
				return false;

			return WirelessClient.ApplicationClient.ItemPermission(signature_Create) == wscommon.Accessible.Allow;
		}

		public static void CreateNew(object state)
		{
			if( !(state is CarrierDictionary) )
				return;

			// The length limit is passed to the constructor here instead of being looked up from a
			// field constraint as the market dialog does.
			CreateNewForm form = new CreateNewForm(50);
			form.DialogCaption = "Create New Carrier ...";
			if(form.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) == DialogResult.OK)
			{
				CarrierDictionary.CreateNew(form.ObjectName, form.ReferenceNumber, true);
			}
			form.Dispose();
		}
		#endregion
		#region MarkActive Method

		public static void MarkActive(object state)
		{
			if( !(state is Carrier) &&
				!(state is Carrier[]) &&
				!(state is System.Array))
			{
				return;
			}

			// A single carrier is wrapped in a one-item array; any other array is copied into a
			// typed array.
			Carrier[] l_dms = state is Carrier ? new Carrier[]{(Carrier)state} :
				(Carrier[])new System.Collections.ArrayList((System.Collections.ICollection)state).ToArray(typeof(Carrier));

			if(MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, 
				string.Format(ResManager.GetString(ResourceMessage.ConfirmMarkActiveCarrier), (l_dms.Length>1)?"s":string.Empty),
				ResManager.DefaultMessageCaption, 
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Flags are set in memory on the same objects the caller passed in, and `Update`
				// then persists the whole batch.
				for(int i = 0; i < l_dms.Length; i++)
					l_dms[i].IsActive = true;

				CarrierDictionary.Update(l_dms);
			}
		}
		#endregion
		#region MarkInactive Method

		public static void MarkInactive(object state)
		{
			if( !(state is Carrier) &&
				!(state is Carrier[]) &&
				!(state is System.Array))
			{
				return;
			}

			// Same normalisation as `MarkActive`.
			Carrier[] l_dms = state is Carrier ? new Carrier[]{(Carrier)state} :
				(Carrier[])new System.Collections.ArrayList((System.Collections.ICollection)state).ToArray(typeof(Carrier));

			if(MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, 
				string.Format(ResManager.GetString(ResourceMessage.ConfirmMarkDeactiveCarrier), (l_dms.Length>1)?"s":string.Empty),
				ResManager.DefaultMessageCaption, 
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// As in `MarkActive`, only the flag changes before the batch update.
				for(int i = 0; i < l_dms.Length; i++)
					l_dms[i].IsActive = false;

				CarrierDictionary.Update(l_dms);
			}
		}
		#endregion
		#region Delete Method

		/// <summary>
		/// Requires every element to be a carrier and at least one carrier selected. Unlike market
		/// deletion, it does not check for child records.
		/// </summary>
		public static bool DeleteAllowed(object state)
		{
			if( !(state is Carrier) &&
				!(state is Carrier[]) &&
				!(state is System.Array))
			{
				return false;
			}

			if(state is System.Array)
			{
				// The array is locked while its elements are inspected.
				lock(state)
				{
					System.Array arr = (System.Array)state;
					foreach(object item in arr)
						if(!(item is Carrier))
							return false;
				}
			}

			Carrier[] l_dms = state is Carrier ? new Carrier[]{(Carrier)state} :
				(Carrier[])new System.Collections.ArrayList((System.Collections.ICollection)state).ToArray(typeof(Carrier));

			// Only an empty array reaches this, because a single carrier always yields a one-item
			// array.
			if(l_dms.Length == 0)
				return false;

			return WirelessClient.ApplicationClient.ItemPermission(signature_Delete) == wscommon.Accessible.Allow;
		}
		public static void Delete(object state)
		{
			if( !(state is Carrier) && 
				!(state is Carrier[]) && 
				!(state is System.Array))
			{
				return;
			}

			Carrier[] arr = state is Carrier ? new Carrier[]{(Carrier)state} :
				(Carrier[])new System.Collections.ArrayList((System.Collections.ICollection)state).ToArray(typeof(Carrier));

			if(MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, 
				string.Format(ResManager.GetString(ResourceMessage.ConfirmDeleteCarrier), (arr.Length>1)?"s":string.Empty),
				ResManager.DefaultMessageCaption, 
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// The confirmation placeholder gets "s" for more than one carrier; only a Yes
				// answer reaches this delete.
				CarrierDictionary.Delete(arr);
			}
		}
		#endregion
	}
}
