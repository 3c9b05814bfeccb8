/*
 * Creation and deletion for service plan groups, in the same pattern as the carrier commands but
 * with no permission checks.
 */
using System;
using System.Windows.Forms;

using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Processes
{
	public class ServicePlanGroupProcesses
	{
		public ServicePlanGroupProcesses()
		{
		}

		/// <summary>
		/// Creation goes through the dictionary instance instead of a static call. No length limit
		/// or field constraint is set on the dialog.
		/// </summary>
		public static void CreateNew(object state)
		{
			if( !(state is ServicePlanGroupDictionary) )
				return;

			ServicePlanGroupDictionary cd = (ServicePlanGroupDictionary)state;
			CreateNewForm form = new CreateNewForm();
			form.DialogCaption = "Create New Service Plan Group ...";
			if(form.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) == DialogResult.OK)
			{
				cd.CreateNew(form.ObjectName, true);
			}
			form.Dispose();
		}

		public static void Delete(object state)
		{
			if( !(state is ServicePlanGroup) &&
				!(state is ServicePlanGroup[]) &&
				!(state is System.Array))
			{
				return;
			}

			// A single group is wrapped into an array; any other array is copied into a typed
			// array.
			ServicePlanGroup[] l_dms = state is ServicePlanGroup ? new ServicePlanGroup[]{(ServicePlanGroup)state} :
				(ServicePlanGroup[])new System.Collections.ArrayList((System.Collections.ICollection)state).ToArray(typeof(ServicePlanGroup));

			// The prompt text is inline, not a resource; the placeholder adds "s" when more than
			// one group is selected.
			if(MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, 
				string.Format("Are you sure you want to delete the selected  Service Plan Group{0}?", (l_dms.Length>1)?"s":string.Empty),
				ResManager.DefaultMessageCaption, 
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				ServicePlanGroupDictionary.Delete(l_dms);
			}
		}

	}
}
