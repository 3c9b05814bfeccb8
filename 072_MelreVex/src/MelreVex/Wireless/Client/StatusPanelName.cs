/*
 * Names status panel slots with integer values counted from 0 and used as positions.
 */
using System.Management;
using System.Windows.Forms;
using MelreVex.Common.Data;
using ValnoLia.Common.Logger;
using MelreVex.Common.ApiClients;
using ValnoLia.Common.Logger3;
using Microsoft.Win32;
using MelreVex.Common;
using MelreVex.Common.Security;
using MelreVex.Wireless;
using System.Security;
using System.Security.Permissions;
using MelreVex.Wireless.Client.Dev;
using MelreVex.Wireless.Client.Products;
using System.Reflection.Emit;
using MelreVex.Wireless.Client.Contract.SerialPortManagement;
using System.Diagnostics.Contracts;


namespace MelreVex.Wireless.Client
{
	public enum StatusPanelName
	{
		pnlStore = 0,
		pnlStoreId = 1,
		pnlConnection = 2,
		pnlVersion = 3,
		pnlUser = 4,
		pnlClientId = 5,
		/// <summary>
		/// Shares the value 5 with pnlClientId, so the two compare equal and Enum.ToString on 5 may
		/// return either name.
		/// </summary>
		pnlTaskManager = 5
	}

}
