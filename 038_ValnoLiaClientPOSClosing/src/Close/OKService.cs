/*
 * Handles the OK action of the register-closing screen by wiring buttonOK to Invoke, which saves
 * the closing document and then runs follow-up steps in a fixed order. After a successful save it
 * sums the reconcile counts and publishes RabbitMQ notifications for whichever external services
 * are active. It then offers to press the screen's buttonXReport, may force a clock-out of the
 * current user, and closes the screen with DialogResult.OK. A failed save stops the sequence and
 * leaves the screen open. Failures while sending notifications are only written to the event log
 * and do not stop the closing.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using MelreVex.Wireless;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WirelessClient;
using ValnoLia.Documents.UI;
using ValnoLia.Contract.POSClosing;
using ValnoLia.Contract.RabbitMQ;
using ValnoLia.Client.Common.Properties;
using Infragistics.Win.Misc;

#endregion

namespace ValnoLia.Client.POSClosing.Close
{
	/// <summary>
	/// Class OkService.
	/// </summary>
	internal class OKService : CloseRegisterServiceBase
	{
		/// <summary>
		/// This method is invoked when and instance of the service has been initialized.
		/// </summary>
		protected override void OnInitialized()
		{
			Screen.buttonOK.Click += new EventHandler(buttonOK_Click);
		}

		/// <summary>
		/// This method is invoked when users press the OK button
		/// </summary>
		public override void Invoke()
		{
			ApplicationClient appClient = ApplicationClient.Instance;

			// The resource text is a fallback that the save call's returned message replaces.
			var message = Properties.Resources.ClosedInfo;
			try
			{
				// Any exception from the save returns early, so no notifications, report prompt,
				// clock-out or screen close happen.
				message = Manager.SaveClosingDocument(Document);
			}
			catch (WirelessException ex)
			{
				// A WirelessException shows its own message, while other exceptions show a generic
				// resource text and are also passed to HandleException.
				MessageBox.Show(Screen, ex.Message, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
				return;
			}
			catch (Exception ex)
			{
				MessageBox.Show(Screen, Properties.Resources.ErrorClosePOS,
				                WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				WorkspaceCore.HandleException(ex);
				return;
			}

			// Xu ly sau khi da Save thanh cong
			MessageBox.Show(Screen, message, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);

			// Totals are summed over every reconcile, so two reconciles with ManualCount 100 and
			// 50 give 150, and an empty list leaves all three at zero.
			decimal manualCount = 0;
			decimal systemCount = 0;
			decimal variance = 0;

			foreach (var reconcile in Document.Reconciles)
			{
				manualCount += reconcile.ManualCount;
				systemCount += reconcile.SystemCount;
				variance += reconcile.Variance;
			}

			// Send events to RebbitMq
			try
			{
				// Any exception from getting the client, building the messages or sending is
				// caught below and written to the event log with store, register, user, variance
				// and notes.
				var rabbitMqService = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IRabbitMqService>();
				// The configuration carries setting key names, not connection values.
				var configuration = GetRebbitMqConnectConfiguration();

                // Each notification is sent only when its named service is installed and
                // activated, so neither, one or both may go out.
                if (appClient.workingWithExternalServices.isServiceInstalledAndActivated("ALERTINGSERVICE"))
                {
                    rabbitMqService.ServiceOperation(
                        o => o.SendNotification(configuration, new RabbitMqNotification
                        {
                            ExchangeSettingKey = "RabbitWirelessPosExchangeName",
                            RoutingKey = $"REGISTERCLOSE.{WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity}",
                            MessageBody = new RegisterCloseNotification
                            {
                                StoreId = appClient.MyPermissionManager.DEFAULT_STORE,
                                StoreName = appClient.MyPermissionManager.DefaultStoreName,
                                Register = Config.CRRN,
                                User = appClient.UserName,
                                Date = DateTimeOffset.Now,
                                ManualCount = manualCount,
                                SystemCount = systemCount,
                                Variance = variance,
                                BatchId = Document.BatchId,
                                Notes = Document.Notes
                            }
                        }));
                }

                if (appClient.workingWithExternalServices.isServiceInstalledAndActivated("RMQ_OSMS"))
                {
                    // The routing key is prefixed with GlobalProperties.Environment, and the date
                    // uses the "MM-dd-yyyy HH:mm:ss" pattern in invariant culture. The amount is
                    // systemCount with two decimals, so 1234.5 becomes "1234.50".
                    rabbitMqService.ServiceOperation(
                        o => o.SendNotification(configuration, new RabbitMqNotification
                        {
                            ExchangeSettingKey = "RabbitWirelessPosExchangeName",
                            RoutingKey = $"{GlobalProperties.Environment}.OSMS.CLOSE.{WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity}",
                            MessageBody = new OSMSNotification
                            {
                                storeId = appClient.MyPermissionManager.DEFAULT_STORE.ToString(),
                                registerId = Config.CRRN,
                                batchId = Document.BatchId.ToString(),
                                eventType = "CLOSE",
                                transactionId = string.Empty,
                                userId = appClient.UserName,
                                datetime = DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                                // If message consumer doesn't use code to calculate the sales value, amount in message always has value is total sales
                                amount = systemCount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)
                            }
                        }));
                }

			}
			catch (Exception)
			{
				ApplicationClient.WriteToEventLog($"StoreId = {appClient.MyPermissionManager.DEFAULT_STORE}, StoreName = {appClient.MyPermissionManager.DefaultStoreName}, Register = {Config.CRRN}, User = {appClient.UserName}, DateTime = {DateTime.Now}, Variance = {variance}, Notes = {Document.Notes}");
			}

			if (MessageBox.Show(Screen, "Do you want to print Z-Report?", WorkspaceCore.MessageBoxCaption,
			                    MessageBoxButtons.OKCancel, MessageBoxIcon.None) == DialogResult.OK)
			{
				Screen.buttonXReport.PerformClick();
			}

			// Forced clock-out runs only when the parameter exists and its text equals "true"
			// ignoring case.
			if (Config.GetConfigurationParameter("Administration.IsForceClockOutOnRegisterClosing") != null
			    && Config.GetConfigurationParameter("Administration.IsForceClockOutOnRegisterClosing").ToString()
			                .Equals("true", StringComparison.InvariantCultureIgnoreCase))
			{
				// The last status is read for the logged-in store and the session user's OldID,
				// and a clock-out is attempted only when that status is ClockIn.
				EmployeeWorkTime empLastStatus = TransportFacade.GetEmployeeManager().ServiceOperation(
					o => o.GetLastUserStatus(ApplicationClient.GetLoginedStore().ID,
					                         WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID, ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("TIMECLOCK_APP")));
				if (empLastStatus.GetEmployeeStatusCurrent() == EmployeeStatus.ClockIn)
				{
					try
					{
						// Clearing the status first means a failing ChangeStatus leaves it null,
						// so the confirmation below is skipped unless the retry path assigns a new
						// result.
						empLastStatus = null;
						empLastStatus = TransportFacade.GetEmployeeManager().ServiceOperation(o => o.ChangeStatus(ApplicationClient.GetLoginedStore().ID,
						                         WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID, string.Empty , ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("TIMECLOCK_APP")));
					}
					catch (System.Exception exe)
					{
						// A message containing '@' is split and its second segment is parsed as a
						// store ID. For example, "text@12" changes status at store 12, then again
						// at the logged-in store.
						if (exe.Message.Contains("@"))
						{
							var StoreIDS= exe.Message.Split('@');

							TransportFacade.GetEmployeeManager().ServiceOperation(o => o.ChangeStatus(int.Parse(StoreIDS[1]),
						                         WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID, string.Empty, ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("TIMECLOCK_APP")));
							empLastStatus = TransportFacade.GetEmployeeManager().ServiceOperation(o => o.ChangeStatus(ApplicationClient.GetLoginedStore().ID,
						                         WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID, string.Empty, ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("TIMECLOCK_APP")));
							
						}
						else
						{
							// Other errors are only shown to the user, and closing still
							// continues.
							MessageBox.Show(Screen, "Unexpected error during automatically ClockOut. Reason: " + exe.Message, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

						}
					}

					// The confirmation appears only when the returned status reads ClockOut.
					if (empLastStatus != null && empLastStatus.GetEmployeeStatusCurrent() == EmployeeStatus.ClockOut)
					{
						MessageBox.Show(Screen, string.Format("User {0} has been clocked out automatically!",
						                                      WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User
						                                                          .NickName), WorkspaceCore.MessageBoxCaption,
						                MessageBoxButtons.OK, MessageBoxIcon.Information);
						
					}
					
				}
			}

			// Setting OK before Close lets the FormClosing handler in CancelService return without
			// asking for confirmation.
			Screen.DialogResult = DialogResult.OK;
			Screen.Close();
		}
		
		/// <summary>
		/// Builds a new configuration on each call, holding only setting key names for host, user,
		/// password and virtual host.
		/// </summary>
		public  RebbitMqConnectConfiguration GetRebbitMqConnectConfiguration()
		{
		    return new RebbitMqConnectConfiguration
		    {
                HostSettingKey = "RabbitHost",
                UserSettingKey = "RabbitWirelessUser",
                PasswordSettingKey = "RabbitWirelessPassword",
                VirtualHostSettingKey = "RabbitWirelessVirtualHost"
            };
		}

		#region Private Methods

		/// <summary>
		/// Clicking buttonOK runs the same sequence as calling Invoke directly.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			Invoke();
		}

		#endregion
	}
}
