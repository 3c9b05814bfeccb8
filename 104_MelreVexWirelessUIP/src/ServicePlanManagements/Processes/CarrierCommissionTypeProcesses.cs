/*
 * Gates and runs the user actions on a carrier's commission types: creating one, marking items
 * active or inactive, and deleting them. Each Allowed method checks what kind of object the state
 * argument is, checks the items' IsActive and IsSystem flags, and then checks the current user's
 * ItemPermission for one of the signature constants. The matching action method checks only the
 * shape of the state, not the permission. It then asks the user to confirm and hands the items to
 * static methods on CarrierCommissionTypeDictionary. To create, the state must be the dictionary;
 * for the other actions it is one commission type or an array of them.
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
    /// Holds only static members and constants, so it keeps no state between calls.
    /// </summary>
    public class CarrierCommissionTypeProcesses
    {
        /// <summary>
        /// The singular noun shown in confirmation prompts. Delete appends "s" when more than one
        /// item is selected, giving "commission types".
        /// </summary>
        public const string EntityTypeName = "commission type";

        /// <summary>
        /// Permission keys passed to ItemPermission. The create, modify and delete keys each add a
        /// suffix to the view key.
        /// </summary>
        public const string signature_View = "M015A001S004";
        public const string signature_Create = "M015A001S004F001";
        public const string signature_Modify = "M015A001S004F002";
        public const string signature_Delete = "M015A001S004F003";

        /// <summary>
        /// A private constructor stops the class from being instantiated.
        /// </summary>
        private CarrierCommissionTypeProcesses()
        {
        }

        #region IsAllowed methods

        /// <summary>
        /// Returns true only when the modify permission is exactly Accessible.Yes; any other
        /// Accessible value denies it.
        /// </summary>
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
        /// Creation is offered only when the state is the commission type dictionary. A selected
        /// item or null returns false before the permission is read.
        /// </summary>
        public static bool CreateNewAllowed(object state)
        {
            CarrierCommissionTypeDictionary dictionary = state as CarrierCommissionTypeDictionary;
            if (dictionary == null)
            {
                return false;
            }

            return WirelessClient.ApplicationClient.ItemPermission(signature_Create) == wscommon.Accessible.Yes;
        }

        public static void CreateNew(object state)
        {
            CarrierCommissionTypeDictionary dictionary = state as CarrierCommissionTypeDictionary;
            if (dictionary == null)
            {
                return;
            }

            // If CheckChanges returns false, creation stops before any dialog is shown.
            if (!ProcessComponentHelper.CheckChanges("create new", EntityTypeName, ResourceMessage.ConfirmCreateNew))
            {
                return;
            }

            Processes.Forms.CreateNewForm dialogForm = new MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms.CreateNewForm();

            dialogForm.DialogCaption = "Create New Commission Type ...";
            FieldConstraintAttribute attribute = null;
            // When the Name field of CarrierCommissionType has a constraint attribute, that
            // attribute sets the dialog's input limits. Otherwise the name is limited to a fixed
            // 50 characters.
            if ((attribute = FieldConstraintAttribute.GetFieldConstraintBy(typeof(CarrierCommissionType), "Name")) != null)
            {
                dialogForm.FieldConstraint = attribute;
            }
            else
            {
                dialogForm.MaxLength = 50;
            }

            // Only OK creates the record. The typed name and reference number, plus the
            // dictionary's owning carrier, go to the static CreateNew.
            if (dialogForm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) == DialogResult.OK)
            {
                CarrierCommissionTypeDictionary.CreateNew(dialogForm.ObjectName,
                    dialogForm.ReferenceNumber,
                    true,
                    (state as CarrierCommissionTypeDictionary).OwnerCarrier
                   );
            }
            // Dispose runs whether the dialog was accepted or cancelled, and after any creation
            // has finished.
            dialogForm.Dispose();
        }
        #endregion
        #region Mark Active/Inactive

        /// <summary>
        /// Accepts a single commission type or any array. Null or any other object returns false.
        /// </summary>
        public static bool MarkActiveAllowed(object state)
        {
            if(!(state is CarrierCommissionType || 
                state is CarrierCommissionType[] ||
                state is System.Array))
            {
                return false;
            }

            // A single item is wrapped in a one-element array. An array is copied through
            // ArrayList.ToArray(typeof(CarrierCommissionType)), which throws InvalidCastException
            // if any element is another type. An empty array runs the loop zero times, so the
            // result then depends only on the permission.
            foreach (CarrierCommissionType item in
                (state as CarrierCommissionType != null) ? new CarrierCommissionType[] { state as CarrierCommissionType } :
                    (CarrierCommissionType[])new System.Collections.ArrayList((state as System.Collections.ICollection)).ToArray(typeof(CarrierCommissionType)))
            {
                // Every item must be inactive and not a system item. For a selection of [inactive,
                // active], the second item makes the method return false.
                if (item.IsActive || item.IsSystem)
                {
                    return false;
                }
            }

            return WirelessClient.ApplicationClient.ItemPermission(signature_Modify) == wscommon.Accessible.Yes;
        }

        public static void MarkActive(object state)
        {
            if(!(state is CarrierCommissionType || 
                state is CarrierCommissionType[] ||
                state is System.Array))
            {
                return;
            }

            CarrierCommissionType[] items =
                (state as CarrierCommissionType != null) ? new CarrierCommissionType[] { state as CarrierCommissionType } :
                    (CarrierCommissionType[])new System.Collections.ArrayList((state as System.Collections.ICollection)).ToArray(typeof(CarrierCommissionType));

            // The resource message gets a plural suffix: one item fills the placeholder with an
            // empty string, two or more fill it with "s".
            if (MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                string.Format(ResManager.GetString(ResourceMessage.ConfirmMarkCommissionTypeActive), (items.Length > 1) ? "s" : string.Empty),
                ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The status changes only on Yes; No leaves every item as it was.
                CarrierCommissionTypeDictionary.ChangeActiveStatus(items, true);
            }
        }

        public static bool MarkInactiveAllowed(object state)
        {
            if(!(state is CarrierCommissionType || 
                state is CarrierCommissionType[] ||
                state is System.Array))
            {
                return false;
            }

            foreach (CarrierCommissionType item in
                (state as CarrierCommissionType != null) ? new CarrierCommissionType[] { state as CarrierCommissionType } :
                    (CarrierCommissionType[])new System.Collections.ArrayList((state as System.Collections.ICollection)).ToArray(typeof(CarrierCommissionType)))
            {
                // The reverse of MarkActiveAllowed: a single inactive or system item anywhere in
                // the selection disables the action for all of it.
                if (!item.IsActive || item.IsSystem)
                {
                    return false;
                }
            }

            return WirelessClient.ApplicationClient.ItemPermission(signature_Modify) == wscommon.Accessible.Yes;
        }

        public static void MarkInactive(object state)
        {
            if(!(state is CarrierCommissionType || 
                state is CarrierCommissionType[] ||
                state is System.Array))
            {
                return;
            }

            CarrierCommissionType[] items =
                (state as CarrierCommissionType != null) ? new CarrierCommissionType[] { state as CarrierCommissionType } :
                (CarrierCommissionType[])new System.Collections.ArrayList((state as System.Collections.ICollection)).ToArray(typeof(CarrierCommissionType));

            if (MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                string.Format(ResManager.GetString(ResourceMessage.ConfirmMarkCommissionTypeInactive), (items.Length > 1) ? "s" : string.Empty),
                ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CarrierCommissionTypeDictionary.ChangeActiveStatus(items, false);
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Active status is ignored here. Only system items block deletion, and the delete
        /// permission is checked instead of the modify permission.
        /// </summary>
        public static bool DeleteAllowed(object state)
        {
            if(!(state is CarrierCommissionType || 
                state is CarrierCommissionType[] ||
                state is System.Array))
            {
                return false;
            }

            foreach (CarrierCommissionType item in
                (state as CarrierCommissionType != null) ? new CarrierCommissionType[] { state as CarrierCommissionType } :
                (CarrierCommissionType[])new System.Collections.ArrayList((state as System.Collections.ICollection)).ToArray(typeof(CarrierCommissionType)))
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
            if(!(state is CarrierCommissionType || 
                state is CarrierCommissionType[] ||
                state is System.Array))
            {
                return;
            }

            CarrierCommissionType[] items =
                (state as CarrierCommissionType != null) ? new CarrierCommissionType[] { state as CarrierCommissionType } :
                (CarrierCommissionType[])new System.Collections.ArrayList((state as System.Collections.ICollection)).ToArray(typeof(CarrierCommissionType));

            // The entity name is made plural for the prompt, so three items show "commission
            // types". Declining the prompt cancels the deletion.
            if (!ProcessComponentHelper.CheckChanges("delete", EntityTypeName + ((items.Length > 1) ? "s" : string.Empty), ResourceMessage.ConfirmDeleteCommissionType))
            {
                return;
            }

            // All the selected items are passed to the dictionary in one call.
            CarrierCommissionTypeDictionary.Delete(items);
        }

        #endregion
    }
}
