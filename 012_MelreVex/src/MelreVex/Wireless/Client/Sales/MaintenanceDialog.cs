/*
 * Operations dialog for cash drop, cash pickup, accepting payment and refunds. Drop and pickup
 * close the dialog and call the main form's own menu handlers, leaving Result null. Payment and
 * refund pass permission checks, store their command in Result and close, so the caller reads
 * Result after the dialog shuts.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

using ValnoLia.Localization;
using MelreVex.UI.Scaling;
using Infragistics.Win;
using Infragistics.Win.Misc;


namespace MelreVex.Wireless.Client.Sales
{
	public partial class MaintenanceDialog : LocalizationFormBase
	{
		internal Commands? Result = null;
		/// <summary>
		/// Must be set before the drop or pickup buttons are used, since their handlers read
		/// Context.Form.
		/// </summary>
		internal Context Context = null;

		public MaintenanceDialog()
		{
			InitializeComponent();

			ScalingUtil.ScaleControlFont(this);
		}

		private void ProcessCommand(Commands command)
		{
			Result = command;
			this.Close();
		}

		private void buttonDropCash_Click(object sender, EventArgs e)
		{
			// A disabled menu tool on the main form blocks the action here with a message.
			if (!Context.Form.toolBarManager.Tools["miDropCash"].SharedProps.Enabled)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.MaintenanceOnLine), ResManager.DefaultMessageCaption);
				return;
			}
			// Closing and pumping pending messages first lets the dialog close before the form's
			// handler runs.
			Close();
			Application.DoEvents();
			Context.Form.miDropCash_Click(null, null);
		}

		private void buttonPickupCash_Click(object sender, EventArgs e)
		{
			if (!Context.Form.toolBarManager.Tools["miPickupCash"].SharedProps.Enabled)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.MaintenanceOnLine), ResManager.DefaultMessageCaption);
				return;
			}
			Close();
			Application.DoEvents();
			Context.Form.miPickUpCash_Click(null, null);
		}

		private void buttonAcceptPayment_Click(object sender, EventArgs e)
		{
			if (WirelessClient.ApplicationClient.ItemPermission("M010A002S001F007") != wscommon.Accessible.Allow)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.SalesAuthorizationFailure), ResManager.DefaultMessageCaption);
				return;
			}
			ProcessCommand(Commands.AcceptPayment);
		}

		private void buttonRefund_Click(object sender, EventArgs e)
		{
			// Refund needs both the item permission and the store-account setting; the setting is
			// unboxed to bool, so a null value throws.
			if (WirelessClient.ApplicationClient.ItemPermission("M010A002S001F008") != wscommon.Accessible.Allow || !(bool)Config.GetConfigurationParameter("Customer.AllowRefundsFromStoreAccount"))
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.SalesAuthorizationFailure), ResManager.DefaultMessageCaption);
				return;
			}
			ProcessCommand(Commands.IssueRefund);
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void MaintenanceDialog_Load(object sender, EventArgs e)
		{

		}
	}
}
