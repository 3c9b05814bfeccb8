/*
 * Gates and runs the create, activate, deactivate and delete actions for carrier contract types.
 * Each action comes as a pair. An ...Allowed method checks the state object's type, the selected
 * records' flags and the user's permission signature. The matching action method asks the user to
 * confirm and then hands the records to CarrierContractTypeDictionary. Create takes the dictionary
 * itself as state. The other actions take one record, a typed array or any array, which every
 * method copies the same way into a CarrierContractType array.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Processes
{
	public class CarrierContractTypeProcesses
	{
		/// <summary>
		/// Singular label used in confirmation prompts; Delete appends "s" to it when more than one
		/// record is selected.
		/// </summary>
		public const string EntityTypeName = "contract type";

		/// <summary>
		/// Permission signatures passed to ItemPermission; an action is available only when the
		/// result equals Accessible.YES. Create, modify and delete extend the view signature with a
		/// suffix.
		/// </summary>
		public const string signature_View = "M015A001S004";
		public const string signature_Create = "M015A001S004F001";
		public const string signature_Modify = "M015A001S004F002";
		public const string signature_Delete = "M015A001S004F003";

		/// <summary>
		/// Private constructor: every member is static, so the class is never instantiated.
		/// </summary>
		private CarrierContractTypeProcesses()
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
		/// Create is offered only when the state is the contract type dictionary, because CreateNew
		/// needs its OwnerCarrier.
		/// </summary>
		public static bool CreateNewAllowed(object state)
		{
			if (!(state is CarrierContractTypeDictionary)) return false;
			return WirelessClient.ApplicationClient.ItemPermission(signature_Create) == wscommon.Accessible.YES;
		}

		public static void CreateNew(object state)
		{
			if (!(state is CarrierContractTypeDictionary)) return;
			// When CheckChanges returns false the dialog is never shown and nothing is created.
			if (!ProcessComponentHelper.CheckChanges("create new", EntityTypeName, ResourceMessage.createnew_confirmation))
				return;

			using (CreateNewForm cnForm = new CreateNewForm())
			{
				cnForm.DialogCaption = "Create New Contract Type ...";
				// Uses the FieldConstraintAttribute declared on CarrierContractType.Name when
				// there is one; otherwise the name field gets a plain 50-character limit.
				FieldConstraintAttribute attribute = null;
				if ((attribute = FieldConstraintAttribute.GetFieldConstraintBy(
					typeof(CarrierContractType), "Name")) != null)
					cnForm.FieldConstraint = attribute;
				else
					cnForm.MaxLength = 50;

				// The record is created only when the dialog closes with OK; any other result
				// leaves the dictionary untouched. The new record belongs to the dictionary's
				// OwnerCarrier.
				if (cnForm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) == DialogResult.OK)
					CarrierContractTypeDictionary.CreateNew(cnForm.ObjectName, cnForm.ReferenceNumber,
						true, ((CarrierContractTypeDictionary)state).OwnerCarrier, false);
			}
		}

		public static bool MarkActiveAllowed(object state)
		{
			// Accepts a single record, a typed array or any other array; anything else, including
			// null, disables the action.
			if (!(state is CarrierContractType || state is CarrierContractType[] || state is Array)) return false;

			// A single record is wrapped in a one-element array; a collection is copied through an
			// ArrayList into a typed array, so an object[] holding two records yields a
			// CarrierContractType[2].
			CarrierContractType[] records = state is CarrierContractType ? new CarrierContractType[] { (CarrierContractType)state } :
				(CarrierContractType[])new ArrayList((ICollection)state).ToArray(typeof(CarrierContractType));
			// An empty selection disables the action.
			if (records.Length == 0) return false;

			// One record that is already active or is a system record disables activation for the
			// whole selection.
			foreach (CarrierContractType record in records)
				if (record.IsActive || record.IsSystem) return false;

			return WirelessClient.ApplicationClient.ItemPermission(signature_Modify) == wscommon.Accessible.YES;
		}

		public static void MarkActive(object state)
		{
			if (!(state is CarrierContractType || state is CarrierContractType[] || state is Array)) return;

			CarrierContractType[] records = state is CarrierContractType ? new CarrierContractType[] { (CarrierContractType)state } :
				(CarrierContractType[])new ArrayList((ICollection)state).ToArray(typeof(CarrierContractType));

			// The confirmation text is formatted with "s" when more than one record is selected (3
			// records gives the plural form, 1 the singular); the status changes only on Yes.
			if (MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
				string.Format(ResManager.GetString(ResourceMessage.active_confirmation), records.Length > 1 ? "s" : string.Empty),
				ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				CarrierContractTypeDictionary.ChangeActiveStatus(records, true);
		}

		public static bool MarkInactiveAllowed(object state)
		{
			if (!(state is CarrierContractType || state is CarrierContractType[] || state is Array)) return false;

			CarrierContractType[] records = state is CarrierContractType ? new CarrierContractType[] { (CarrierContractType)state } :
				(CarrierContractType[])new ArrayList((ICollection)state).ToArray(typeof(CarrierContractType));
			if (records.Length == 0) return false;

			// Mirror of the activation check: any record already inactive or marked as system
			// blocks the whole selection, and the modify signature is required here too.
			foreach (CarrierContractType record in records)
				if (!record.IsActive || record.IsSystem) return false;

			return WirelessClient.ApplicationClient.ItemPermission(signature_Modify) == wscommon.Accessible.YES;
		}

		public static void MarkInactive(object state)
		{
			if (!(state is CarrierContractType || state is CarrierContractType[] || state is Array)) return;

			CarrierContractType[] records = state is CarrierContractType ? new CarrierContractType[] { (CarrierContractType)state } :
				(CarrierContractType[])new ArrayList((ICollection)state).ToArray(typeof(CarrierContractType));

			// Deactivation uses the block confirmation text; the records are set inactive only
			// when the user answers Yes.
			if (MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
				string.Format(ResManager.GetString(ResourceMessage.block_confirmation), records.Length > 1 ? "s" : string.Empty),
				ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				CarrierContractTypeDictionary.ChangeActiveStatus(records, false);
		}

		public static bool DeleteAllowed(object state)
		{
			if (!(state is CarrierContractType || state is CarrierContractType[] || state is Array)) return false;

			CarrierContractType[] records = state is CarrierContractType ? new CarrierContractType[] { (CarrierContractType)state } :
				(CarrierContractType[])new ArrayList((ICollection)state).ToArray(typeof(CarrierContractType));
			if (records.Length == 0) return false;

			// System records can never be deleted; a single one in the selection disables Delete
			// for all of them.
			foreach (CarrierContractType record in records)
				if (record.IsSystem) return false;

			return WirelessClient.ApplicationClient.ItemPermission(signature_Delete) == wscommon.Accessible.YES;
		}

		public static void Delete(object state)
		{
			if (!(state is CarrierContractType || state is CarrierContractType[] || state is Array)) return;

			CarrierContractType[] records = state is CarrierContractType ? new CarrierContractType[] { (CarrierContractType)state } :
				(CarrierContractType[])new ArrayList((ICollection)state).ToArray(typeof(CarrierContractType));

			// The label is pluralised for the prompt (two records give "contract types"); deletion
			// runs only when CheckChanges returns true.
			if (!ProcessComponentHelper.CheckChanges("delete", EntityTypeName + (records.Length > 1 ? "s" : string.Empty),
				ResourceMessage.contracttype_delete_confirmation))
				return;

			CarrierContractTypeDictionary.Delete(records);
		}
	}
}
