/*
 * Asks the user before a process runs: a save prompt when there are unsaved changes, otherwise an
 * optional confirmation.
 */
using System.Windows.Forms;

using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Processes
{
	public class ProcessComponentHelper
	{
		private ProcessComponentHelper()
		{
		}

		/// <summary>
		/// With pending changes, Yes saves through `UpdateCarrierDictionaries` and returns true,
		/// and No returns false. Without changes, `defaultMessageID` is shown with the entity name,
		/// unless it is the new-row delete message, which returns true silently.
		/// </summary>
		public static bool CheckChanges(string operation, string entityTypeName, ResourceMessage defaultMessageID)
		{
			ResourceMessage msgID = ResourceMessage.QuestionForSaveChangesBeforeProcess;
			// Only the exact lowercase string "delete" selects the delete wording.
			if(operation == "delete")
			{
				msgID = ResourceMessage.QuestionForSaveChangesBeforeProcessDelete;
			}

			if(Cashes.CopiedObjects.System.IsHasChanges())
			{
				if(	DialogResult.Yes == MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
					ResManager.GetString(msgID, entityTypeName),
					ResManager.DefaultMessageCaption, 
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question)
					)
				{
					ServicePlanManager.Instance.UpdateCarrierDictionaries();
					return true;
				}
				return false;
			}

			if((int)defaultMessageID != (int)ResourceMessage.QuestionForDeleteNewAddedRow)
				return DialogResult.Yes == MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
					string.Format(ResManager.GetString(defaultMessageID), entityTypeName),
					ResManager.DefaultMessageCaption, 
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question);
			return true;
		}
	}
}
