/*
 * Gates and runs the create, activate, deactivate and delete actions for carrier dealer codes.
 * Each ...Allowed method checks the state type, the records' flags and a permission signature. The
 * matching action asks the user to confirm before passing the records to
 * CarrierDealerCodeDictionary. Create takes the dictionary as state. The other actions take one
 * record or an array, copied into a CarrierDealerCode array. The activation checks go through
 * CanModify, while create and delete test their own signatures.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Processes
{
	public class CarrierDealerCodeProcesses
	{
		/// <summary>
		/// Singular label for confirmation prompts; Delete pluralises it for multi-record
		/// selections.
		/// </summary>
		public const string EntityTypeName = "dealer code";

        /// <summary>
        /// Permission signatures; an action is granted only when ItemPermission returns
        /// Accessible.YES for its signature.
        /// </summary>
        public const string signature_View = "M015A001S003";
		public const string signature_Create = "M015A001S003F001";
		public const string signature_Modify = "M015A001S003F002";
		public const string signature_Delete = "M015A001S003F003";

		private CarrierDealerCodeProcesses()
		{
		}


        public static bool CanModify()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signature_Modify) == wscommon.Accessible.YES;
        }

		public static bool IsShowAllowed()
		{
			return WirelessClient.ApplicationClient.ItemPermission(signature_View) == wscommon.Accessible.YES;
		}

		/// <summary>
		/// Create needs the dictionary as state because the new code is attached to its
		/// OwnerCarrier.
		/// </summary>
		public static bool CreateNewAllowed(object state)
		{
			if (!(state is CarrierDealerCodeDictionary)) return false;
			return WirelessClient.ApplicationClient.ItemPermission(signature_Create) == wscommon.Accessible.YES;
		}

		public static void CreateNew(object state)
		{
			if (!(state is CarrierDealerCodeDictionary)) return;
			// When CheckChanges returns false the dialog is never opened.
			if (!ProcessComponentHelper.CheckChanges("create new", EntityTypeName, ResourceMessage.createnew_confirmation))
				return;

			using (CreateNewDealerCodeForm cnForm = new CreateNewDealerCodeForm())
			{

			cnForm.DialogCaption = "Create New Dealer Code ...";
			FieldConstraintAttribute attribute = null;
			// The constraint is read from CarrierDealerCode.Code; without one the field is capped
			// at 50 characters.
			if ((attribute = FieldConstraintAttribute.GetFieldConstraintBy(
				typeof(CarrierDealerCode), "Code")) != null)
				cnForm.FieldConstraint = attribute;
			else
				cnForm.MaxLength = 50;

			// On OK the dialog's StoreID, ObjectName and ReferenceNumber are passed on with the
			// owner carrier; any other dialog result creates nothing.
			if (cnForm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) == DialogResult.OK)
				CarrierDealerCodeDictionary.CreateNew(cnForm.StoreID, cnForm.ObjectName, cnForm.ReferenceNumber,
					true, ((CarrierDealerCodeDictionary)state).OwnerCarrier);
			}
		}

		public static bool MarkActiveAllowed(object state)
		{
			// Accepts one record, a typed array or any array; other states, including null,
			// disable the action.
			if (!(state is CarrierDealerCode || state is CarrierDealerCode[] || state is Array)) return false;

			// A single record becomes a one-element array, and a collection is copied through an
			// ArrayList into a CarrierDealerCode array.
			CarrierDealerCode[] records = state is CarrierDealerCode ? new CarrierDealerCode[] { (CarrierDealerCode)state } : 
				(CarrierDealerCode[])new ArrayList((ICollection)state).ToArray(typeof(CarrierDealerCode));
			if (records.Length == 0) return false;

			// Only the active flag is checked here, so IsSystem does not block activation of
			// dealer codes.
			foreach (CarrierDealerCode record in records)
				if (record.IsActive) return false;

			return CanModify();
		}

		public static void MarkActive(object state)
		{
			if (!(state is CarrierDealerCode || state is CarrierDealerCode[] || state is Array)) return;

			CarrierDealerCode[] records = state is CarrierDealerCode ? new CarrierDealerCode[] { (CarrierDealerCode)state } : 
				(CarrierDealerCode[])new ArrayList((ICollection)state).ToArray(typeof(CarrierDealerCode));

			// The prompt gets "s" for more than one record; the codes are activated only on Yes.
			if (MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
				string.Format(ResManager.GetString(ResourceMessage.dealercode_active_confirmation), records.Length > 1 ? "s" : string.Empty),
				ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				CarrierDealerCodeDictionary.ChangeActiveStatus(records, true);
		}

		public static bool MarkInactiveAllowed(object state)
		{
			if (!(state is CarrierDealerCode || state is CarrierDealerCode[] || state is Array)) return false;

			CarrierDealerCode[] records = state is CarrierDealerCode ? new CarrierDealerCode[] { (CarrierDealerCode)state } :
				(CarrierDealerCode[])new ArrayList((ICollection)state).ToArray(typeof(CarrierDealerCode));
			if (records.Length == 0) return false;

			// Any record already inactive blocks deactivation of the whole selection; system
			// records are not excluded.
			foreach (CarrierDealerCode record in records)
				if (!record.IsActive) return false;

			return CanModify();
		}

		public static void MarkInactive(object state)
		{
			if (!(state is CarrierDealerCode || state is CarrierDealerCode[] || state is Array)) return;

			CarrierDealerCode[] records = state is CarrierDealerCode ? new CarrierDealerCode[] { (CarrierDealerCode)state } : 
				(CarrierDealerCode[])new ArrayList((ICollection)state).ToArray(typeof(CarrierDealerCode));

			// Uses the dealer code block confirmation text; the codes are deactivated only on Yes.
			if (MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
				string.Format(ResManager.GetString(ResourceMessage.dealercode_block_confirmation), records.Length > 1 ? "s" : string.Empty),
				ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				CarrierDealerCodeDictionary.ChangeActiveStatus(records, false);
		}

		public static bool DeleteAllowed(object state)
		{
			if (!(state is CarrierDealerCode || state is CarrierDealerCode[] || state is Array)) return false;

			CarrierDealerCode[] records = state is CarrierDealerCode ? new CarrierDealerCode[] { (CarrierDealerCode)state } :
				(CarrierDealerCode[])new ArrayList((ICollection)state).ToArray(typeof(CarrierDealerCode));
			if (records.Length == 0) return false;

			// A system dealer code anywhere in the selection disables Delete for every record.
			foreach (CarrierDealerCode record in records)
                if (record.IsSystem) return false;

			return WirelessClient.ApplicationClient.ItemPermission(signature_Delete) == wscommon.Accessible.YES;
		}

		public static void Delete(object state)
		{
			if (!(state is CarrierDealerCode || state is CarrierDealerCode[] || state is Array)) return;

			CarrierDealerCode[] records = state is CarrierDealerCode ? new CarrierDealerCode[] { (CarrierDealerCode)state } : 
				(CarrierDealerCode[])new ArrayList((ICollection)state).ToArray(typeof(CarrierDealerCode));

			// Two or more records turn the label into "dealer codes"; deletion runs only when
			// CheckChanges returns true.
			if (!ProcessComponentHelper.CheckChanges("delete", EntityTypeName + (records.Length > 1 ? "s" : string.Empty),
				ResourceMessage.dealercode_delete_confirmation))
				return;

			CarrierDealerCodeDictionary.Delete(records);
		}
	}
}
