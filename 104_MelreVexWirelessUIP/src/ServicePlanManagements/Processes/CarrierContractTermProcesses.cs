/*
 * Runs the create, activate, deactivate and delete actions for a carrier's contract terms, each
 * paired with a check that says whether the action may be offered. A check returns false when the
 * state is the wrong kind of object, when an item's IsActive or IsSystem flag rules the action
 * out, or when ItemPermission for the relevant signature is not Accessible.Yes. The action methods
 * repeat only the type check on the state. They then confirm with the user and call static methods
 * on CarrierContractTermDictionary. Creating a term goes through a dedicated dialog that is given
 * the dictionary before it is shown.
 */
namespace MelreVex.Wireless.UIP.ServicePlanManagements.Processes
{
    using System;
    using System.Text;
    using System.Data;
    using System.Windows.Forms;
    using System.Collections;
    using System.Collections.Generic;

    using MelreVex.Wireless.Business2;
    using MelreVex.Wireless.Business2.ServicePlanManagements;
    
    using MelreVex.Wireless.Client;

    /// <summary>
    /// Uses only static members; no instance state exists.
    /// </summary>
    public class CarrierContractTermProcesses
    {
        /// <summary>
        /// Appears in the create and delete prompts. Delete adds "s" for a selection of more than
        /// one item.
        /// </summary>
        public const string EntityTypeName = "contract term";

        /// <summary>
        /// Permission keys looked up through ItemPermission; create, modify and delete each extend
        /// the view key.
        /// </summary>
        public const string signature_View = "M015A001S004";
        public const string signature_Create = "M015A001S004F001";
        public const string signature_Modify = "M015A001S004F002";
        public const string signature_Delete = "M015A001S004F003";

        /// <summary>
        /// The constructor is private, so callers use the static methods directly.
        /// </summary>
        private CarrierContractTermProcesses()
        {
        }

        #region IsAllowed methods

        public static bool CanModify()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signature_Modify) ==
                wscommon.Accessible.Yes;
        }

        public static bool IsShowAllowed()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signature_View) == wscommon.Accessible.Yes;
        }

        /// <summary>
        /// Returns false for anything other than the contract term dictionary, including null,
        /// without checking permissions.
        /// </summary>
        public static bool CreateNewAllowed(object state)
        {
            CarrierContractTermDictionary dictionary = state as CarrierContractTermDictionary;
            if (dictionary == null)
            {
                return false;
            }

            return WirelessClient.ApplicationClient.ItemPermission(signature_Create) == wscommon.Accessible.Yes;
        }

        public static void CreateNew(object state)
        {
            CarrierContractTermDictionary dictionary = state as CarrierContractTermDictionary;
            if (dictionary == null)
            {
                return;
            }

            // The user can cancel here, and then no dialog is opened.
            if (!ProcessComponentHelper.CheckChanges("create new", EntityTypeName, ResourceMessage.ConfirmCreateNew))
            {
                return;
            }

            // The using block disposes the dialog on every exit path, including when ShowDialog
            // throws.
            using (CreateNewContractTermDialog dialogForm = new CreateNewContractTermDialog())
            {
                // The dialog receives the dictionary before it is shown, so the dialog has access
                // to it while the user enters the term.
                dialogForm.Dictionary = state as CarrierContractTermDictionary;
                if (dialogForm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) == DialogResult.OK)
                {
                    // The term and reference number come from the dialog; the owning carrier comes
                    // from the dictionary passed as state.
                    CarrierContractTermDictionary.CreateNew(dialogForm.Term,
                        dialogForm.ReferenceNumber,
                        true,
                        (state as CarrierContractTermDictionary).OwnerCarrier
                       );
                }
            }
        }
        #endregion
        #region Mark Active/Inactive

        public static bool MarkActiveAllowed(object state)
        {
            // Only a contract term or an array passes; any other state disables the action.
            if(!(state is CarrierContractTerm || 
                state is CarrierContractTerm[] ||
                state is System.Array))
            {
                return false;
            }

            // The state is turned into an array. A single term becomes a one-element array, and an
            // array is copied by ArrayList.ToArray, which throws if any element is not a
            // CarrierContractTerm. An empty array skips the loop, leaving only the permission
            // check.
            foreach (CarrierContractTerm item in
                (state as CarrierContractTerm != null) ? new CarrierContractTerm[] { state as CarrierContractTerm } :
                (CarrierContractTerm[])new System.Collections.ArrayList((state as System.Collections.ICollection)).ToArray(typeof(CarrierContractTerm)))
            {
                // One already-active or system term stops activation for the whole selection.
                if (item.IsActive || item.IsSystem)
                {
                    return false;
                }
            }

            return WirelessClient.ApplicationClient.ItemPermission(signature_Modify) == wscommon.Accessible.Yes;
        }

        public static void MarkActive(object state)
        {
            if(!(state is CarrierContractTerm || 
                state is CarrierContractTerm[] ||
                state is System.Array))
            {
                return;
            }

            CarrierContractTerm[] items =
                (state as CarrierContractTerm != null) ? new CarrierContractTerm[] { state as CarrierContractTerm } :
                    (CarrierContractTerm[])new System.Collections.ArrayList((state as System.Collections.ICollection)).ToArray(typeof(CarrierContractTerm));

            // The placeholder receives "s" when two or more terms are selected and an empty string
            // when there is one.
            if (MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                string.Format(ResManager.GetString(ResourceMessage.ConfirmMarkContractTermActive), (items.Length > 1) ? "s" : string.Empty),
                ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CarrierContractTermDictionary.ChangeActiveStatus(items, true);
            }
        }

        public static bool MarkInactiveAllowed(object state)
        {
            if(!(state is CarrierContractTerm || 
                state is CarrierContractTerm[] ||
                state is System.Array))
            {
                return false;
            }

            foreach (CarrierContractTerm item in
                (state as CarrierContractTerm != null) ? new CarrierContractTerm[] { state as CarrierContractTerm } :
                    (CarrierContractTerm[])new System.Collections.ArrayList((state as System.Collections.ICollection)).ToArray(typeof(CarrierContractTerm)))
            {
                // Every term must currently be active and not a system term. For example, [active,
                // system] returns false on the second term.
                if (!item.IsActive || item.IsSystem)
                {
                    return false;
                }
            }

            return WirelessClient.ApplicationClient.ItemPermission(signature_Modify) == wscommon.Accessible.Yes;
        }

        public static void MarkInactive(object state)
        {
            if(!(state is CarrierContractTerm || 
                state is CarrierContractTerm[] ||
                state is System.Array))
            {
                return;
            }

            CarrierContractTerm[] items =
                (state as CarrierContractTerm != null) ? new CarrierContractTerm[] { state as CarrierContractTerm } :
                (CarrierContractTerm[])new System.Collections.ArrayList((state as System.Collections.ICollection)).ToArray(typeof(CarrierContractTerm));

            if (MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                string.Format(ResManager.GetString(ResourceMessage.ConfirmMarkContractTermInactive), (items.Length > 1) ? "s" : string.Empty),
                ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CarrierContractTermDictionary.ChangeActiveStatus(items, false);
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Active and inactive terms can both be deleted; only system terms block deletion, and the
        /// delete permission decides the rest.
        /// </summary>
        public static bool DeleteAllowed(object state)
        {
            if(!(state is CarrierContractTerm || 
                state is CarrierContractTerm[] ||
                state is System.Array))
            {
                return false;
            }

            foreach (CarrierContractTerm item in
                (state as CarrierContractTerm != null) ? new CarrierContractTerm[] { state as CarrierContractTerm } :
                    (CarrierContractTerm[])new System.Collections.ArrayList((state as System.Collections.ICollection)).ToArray(typeof(CarrierContractTerm)))
            {
                if (item.IsSystem)
                {
                    return false;
                }
            }

            return WirelessClient.ApplicationClient.ItemPermission(signature_Delete) == wscommon.Accessible.Yes;
        }

        public static void Delete(object state)
        {
            if(!(state is CarrierContractTerm || 
                state is CarrierContractTerm[] ||
                state is System.Array))
            {
                return;
            }

            CarrierContractTerm[] items =
                (state as CarrierContractTerm != null) ? new CarrierContractTerm[] { state as CarrierContractTerm } :
                (CarrierContractTerm[])new System.Collections.ArrayList((state as System.Collections.ICollection)).ToArray(typeof(CarrierContractTerm));

            // With several terms selected the prompt says "contract terms". If the user declines,
            // nothing is deleted.
            if (!ProcessComponentHelper.CheckChanges("delete", EntityTypeName + ((items.Length > 1) ? "s" : string.Empty), ResourceMessage.ConfirmDeleteContractTerm))
            {
                return;
            }

            // The whole selection is deleted through one dictionary call.
            CarrierContractTermDictionary.Delete(items);
        }

        #endregion
    }
}
