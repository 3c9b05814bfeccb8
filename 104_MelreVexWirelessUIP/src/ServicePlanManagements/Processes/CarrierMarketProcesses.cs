/*
 * Static gatekeepers and actions for carrier markets, each action paired with an `...Allowed`
 * check that a caller can use to enable the command before running it. State arrives as an untyped
 * object: a `CarrierMarketDictionary` for creation, or a single `CarrierMarket` or an array of
 * them for the other commands. Each check tests the state's shape, then business rules such as
 * active status and child stores, and only then asks `ItemPermission` for the matching signature.
 * Each action re-checks the shape and shows a dialog or a Yes/No confirmation. It then passes the
 * work to the static members of `CarrierMarketDictionary`.
 */
using System;
using System.Windows.Forms;

using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Processes
{
	public class CarrierMarketProcesses
	{
		#region Constants

		/// <summary>
		/// Permission keys passed to `ItemPermission`: one for viewing, one per editing command.
		/// `signature_MoveStore` is also read by `MarketStoreProcesses` for cut and paste of
		/// stores.
		/// </summary>
		public const string signature_View = "M015A001S002";
		public const string signature_Create = "M015A001S002F001";
		public const string signature_Modify = "M015A001S002F002";
		public const string signature_Delete = "M015A001S002F003";
		public const string signature_MoveStore = "M015A001S002F004";

		#endregion

		/// <summary>
		/// Only static members are used, so the private constructor keeps the class from being
		/// instantiated.
		/// </summary>
		private CarrierMarketProcesses()
		{
		}
	
		#region Show Method

		public static bool IsShowAllowed()
		{
			return WirelessClient.ApplicationClient.ItemPermission(signature_View) == wscommon.Accessible.Allow;
		}
		#endregion

		#region CreateNew Method

		/// <summary>
		/// Creation needs a dictionary, because `CreateNew` reads the new market's owner carrier
		/// from it.
		/// </summary>
		public static bool CreateNewAllowed(object state)
		{
			if(!(state is CarrierMarketDictionary))
				return false;

			return WirelessClient.ApplicationClient.ItemPermission(signature_Create) == wscommon.Accessible.Allow;
		}
		public static void CreateNew(object state)
		{
			if( !(state is CarrierMarketDictionary) )
				return;

			CreateNewForm form = new CreateNewForm();
			form.DialogCaption = "Create New Market ...";

			// The market's `Name` field constraint, when one is defined, drives the dialog's
			// validation; without one the name is capped at 50 characters.
			FieldConstraintAttribute fc = null;			

			if( (fc = FieldConstraintAttribute.GetFieldConstraintBy(typeof(CarrierMarket), "Name")) != null )
			{
				form.FieldConstraint = fc;
			}
			else
			{
				form.MaxLength = 50;
			}

			if(form.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) == DialogResult.OK)
			{
				CarrierMarketDictionary.CreateNew(
					form.ObjectName,
					form.ReferenceNumber,
					true,
					((CarrierMarketDictionary)state).OwnerCarrier);
			}
			// `ShowDialog` does not dispose the form when it closes, so it is disposed here after
			// either result.
			form.Dispose();
		}
		#endregion
		#region MarkActive Method

		/// <summary>
		/// Allowed only when every selected market is currently inactive. For example, two markets
		/// with one already active return false. An empty array passes the element and status loops
		/// and falls through to the permission check.
		/// </summary>
		public static bool MarkActiveAllowed(object state)
		{
			if( !(state is CarrierMarket) &&
				!(state is CarrierMarket[]) &&
				!(state is System.Array))
			{
				return false;
			}

			// Rejects mixed arrays before the cast below, which would throw on a non-market
			// element.
			if(state is System.Array)
				foreach(object element in (System.Array)state)
					if(!(element is CarrierMarket))
						return false;

			// A single market is wrapped in a one-item array; any other array is copied into a
			// typed array.
			CarrierMarket[] arr = state is CarrierMarket ? new CarrierMarket[]{(CarrierMarket)state} :
				(CarrierMarket[])new System.Collections.ArrayList((System.Collections.ICollection)state).ToArray(typeof(CarrierMarket));

			foreach(CarrierMarket item in arr)
			{
				if(item.IsActive == true)
				{
					return false;
				}
			}

			return WirelessClient.ApplicationClient.ItemPermission(signature_Modify) == wscommon.Accessible.Allow;
		}
		public static void MarkActive(object state)
		{
			if( !(state is CarrierMarket) &&
				!(state is CarrierMarket[]) &&
				!(state is System.Array))
			{
				return;
			}

			CarrierMarket[] arr = state is CarrierMarket ? new CarrierMarket[]{(CarrierMarket)state} :
				(CarrierMarket[])new System.Collections.ArrayList((System.Collections.ICollection)state).ToArray(typeof(CarrierMarket));

			// The resource message takes one placeholder, filled with "s" when more than one
			// market is selected so the text reads in the plural.
			if(MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, 
				string.Format(ResManager.GetString(ResourceMessage.ConfirmMarkActiveMarket), (arr.Length>1)?"s":string.Empty),
				ResManager.DefaultMessageCaption, 
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{

				CarrierMarketDictionary.ChangeActiveStatus(arr, true);
			}
		}
		#endregion
		#region MarkInactive Method

		/// <summary>
		/// Every market must be active and have no stores. For example, one active market with
		/// three stores returns false, so stores have to be moved out before deactivation.
		/// </summary>
		public static bool MarkInactiveAllowed(object state)
		{
			if( !(state is CarrierMarket) &&
				!(state is CarrierMarket[]) &&
				!(state is System.Array))
			{
				return false;
			}

			if(state is System.Array)
				foreach(object element in (System.Array)state)
					if(!(element is CarrierMarket))
						return false;

			// Same single-or-array normalisation as `MarkActiveAllowed`.
			CarrierMarket[] arr = state is CarrierMarket ? new CarrierMarket[]{(CarrierMarket)state} :
				(CarrierMarket[])new System.Collections.ArrayList((System.Collections.ICollection)state).ToArray(typeof(CarrierMarket));

			foreach(CarrierMarket item in arr)
			{
				if(item.IsActive == false)
					return false;
				if(item.MarketStores.Count > 0)
					return false;
			}

			return WirelessClient.ApplicationClient.ItemPermission(signature_Modify) == wscommon.Accessible.Allow;
		}
		public static void MarkInactive(object state)
		{
			if( !(state is CarrierMarket) &&
				!(state is CarrierMarket[]) &&
				!(state is System.Array))
			{
				return;
			}

			CarrierMarket[] arr = state is CarrierMarket ? new CarrierMarket[]{(CarrierMarket)state} :
				(CarrierMarket[])new System.Collections.ArrayList((System.Collections.ICollection)state).ToArray(typeof(CarrierMarket));

			if(MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, 
				string.Format(ResManager.GetString(ResourceMessage.ConfirmMarkDeactiveMarket), (arr.Length>1)?"s":string.Empty),
				ResManager.DefaultMessageCaption, 
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{

				CarrierMarketDictionary.ChangeActiveStatus(arr, false);
			}
		}
		#endregion
		#region Delete Method

		/// <summary>
		/// Deletion is refused for an empty array, for any non-market element, and for any market
		/// that still owns stores.
		/// </summary>
		public static bool DeleteAllowed(object state)
		{
			if( !(state is CarrierMarket) &&
				!(state is CarrierMarket[]) &&
				!(state is System.Array))
			{
				return false;
			}

			if(state is System.Array)
			{
				// The array is locked while its length and elements are read.
				lock(state)
				{
					System.Array arr = (System.Array)state;
					if( arr.Length == 0)
						return false;

					foreach(object item in arr)
						if(!(item is CarrierMarket))
							return false;
				}
			}

			CarrierMarket[] l_dms = state is CarrierMarket ? new CarrierMarket[]{(CarrierMarket)state} :
				(CarrierMarket[])new System.Collections.ArrayList((System.Collections.ICollection)state).ToArray(typeof(CarrierMarket));

			foreach(CarrierMarket item in l_dms)
			{
				// check for child stores
				if(item.MarketStores.Count > 0)
					return false;
			}

			return WirelessClient.ApplicationClient.ItemPermission(signature_Delete) == wscommon.Accessible.Allow;
		}
		public static void Delete(object state)
		{
			if( !(state is CarrierMarket) &&
				!(state is CarrierMarket[]) &&
				!(state is System.Array))
			{
				return;
			}

			CarrierMarket[] arr = state is CarrierMarket ? new CarrierMarket[]{(CarrierMarket)state} :
				(CarrierMarket[])new System.Collections.ArrayList((System.Collections.ICollection)state).ToArray(typeof(CarrierMarket));

			if(MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, 
				string.Format(ResManager.GetString(ResourceMessage.ConfirmDeleteMarket), (arr.Length>1)?"s":string.Empty),
				ResManager.DefaultMessageCaption, 
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				CarrierMarketDictionary.Delete(arr);
			}
		}
		#endregion
		#region Modify Method

		/// <summary>
		/// Permission is checked first, so a caller without modify rights gets false whatever the
		/// selection. Otherwise exactly one market is required, given either directly or as a
		/// one-element array.
		/// </summary>
		public static bool ModifyAllowed(object state)
		{
			if(WirelessClient.ApplicationClient.ItemPermission(signature_Modify) != wscommon.Accessible.Allow)
				return false;

			if(state is CarrierMarket)
				return true;

			if((state is System.Array) || (state is CarrierMarket[]))
			{
				if(((System.Collections.IList)state).Count > 1 || ((System.Collections.IList)state).Count == 0 )
					return false;

				return ((System.Collections.IList)state)[0] is CarrierMarket;
			}

			return false;
		}
		public static void Modify(object state)
		{
			CarrierMarket market = null;

			if(state is CarrierMarket)
			{
				market = (CarrierMarket)state;
			}
			else if((state is System.Array) || (state is CarrierMarket[]))
			{
				// Multi-selection is ignored here, matching `ModifyAllowed`.
				if(((System.Collections.IList)state).Count > 1 )
					return;

				market = ((System.Collections.IList)state)[0] as CarrierMarket;
			}

			if( market == null )
				return;

			// The creation dialog is reused, prefilled with the market's current name and
			// reference number.
			CreateNewForm form = new CreateNewForm();
			form.DialogCaption = "Modify market ...";
			form.ObjectName = market.Name;
			form.ReferenceNumber = market.ReferenceNumber;
			form.ActionButtonText = "Modify";

			FieldConstraintAttribute fc = null;			

			if( (fc = FieldConstraintAttribute.GetFieldConstraintBy(typeof(CarrierMarket), "Name")) != null )
			{
				form.FieldConstraint = fc;
			}
			else
			{
				form.MaxLength = 50;
			}

			if( form.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) == DialogResult.OK )
			{
				// The reference number comes before the name in this call, the reverse of the
				// `CreateNew` argument order.
				CarrierMarketDictionary.Modify(market, form.ReferenceNumber, form.ObjectName);
			}
			form.Dispose();
		}
		#endregion
	}
}
