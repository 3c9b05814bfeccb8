/*
 * Entry point for the MEID-driven activation flow. Process checks permission, runs the modal MEID
 * scan dialog and then opens a browser screen with the scanned MEID and the caller's handler.
 * GetCustomer and CreateActivation turn an ActivationDocument into a system customer and into an
 * activation opened through the credit-check ActivationComponent. CreateActivation may switch a
 * credit-check configuration parameter off, keeping its old value in the static SavedParam, and
 * the ActivationClosed handler writes that value back.
 */
using System;
using System.Collections.Generic;

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using MelreVex.Wireless.Client;

using wsc = WirelessClient;
using wsco = wscommon;
using MelreVex.Wireless.Documents.Sales;
using ValnoLia.JalneLor.Contract;
using WW.Common.Data;
using System.Windows.Forms;
using MelreVex.Wireless.Business.Dictionaries;
using ValnoLia.Client.CreditChecks.Pull;
using cfg.core;
using ValnoLia.Client.CreditChecks;
using System.Data;

namespace ValnoLia.Client.JalneLor
{
	public static class Facade
	{
		#region Private constants

		/// <summary>
		/// Permission key passed to ApplicationClient.ItemPermission. Anything short of Full access
		/// shows the no-permission message before any screen opens.
		/// </summary>
		private const string moduleSignature = "M010A002S020";

		#endregion

		#region Static methods

		public static void Process(IJalneLor handler)
		{
			if (wsc.ApplicationClient.ItemPermission(moduleSignature) != wsco.Accessible.Full)
			{
				MessageBox.Show(Properties.Resources.NoPermissions, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			// The scan dialog is modal and is disposed when the using block ends, after its MEID
			// has been read. A Cancel result ends the flow.
			using (MEIDScanningScreen scanForm = new MEIDScanningScreen())
			{
				scanForm.MdiParent = null;
				if (scanForm.ShowDialog() == DialogResult.Cancel)
					return;

				// The browser screen is shown modeless and is not disposed here, so it outlives
				// the scan dialog.
				WebBrowserScreen documentForm = new WebBrowserScreen(scanForm.MEID);
				documentForm.Handler = handler;

				documentForm.Show();
			}
		}

		/// <summary>
		/// Holds the parameter value from before CreateActivation turned it off; null means there
		/// is nothing to restore. Nothing sets it back to null, so once it is set, every later
		/// close writes it back.
		/// </summary>
		private static bool? SavedParam;

		/// <summary>
		/// With both names empty, returns row 0 of the server's system-customer table as a
		/// tax-exempt account of type P. Otherwise it matches the document's name, phones and
		/// address against system customers.
		/// </summary>
		public static MelreVex.Wireless.Business.Dictionaries.Customer GetCustomer(ActivationDocument document)
		{
			ValnoLia.Client.CreditChecks.Customer customer = new ValnoLia.Client.CreditChecks.Customer();

			if (string.IsNullOrEmpty(document.FirstName) && string.IsNullOrEmpty(document.LastName))
			{
				Manager manager = new Manager();

				DataTable systemCustomers = manager.GetSystemCustomer();

				MelreVex.Wireless.Business.Dictionaries.Customer wsCustomer = new MelreVex.Wireless.Business.Dictionaries.Customer();

				DataRow dataRow= systemCustomers.Rows[0];
							wsCustomer.CustomerID   = Convert.ToInt32(dataRow["CustomerID"]);
							wsCustomer.FirstName = Convert.ToString(dataRow["FirstName"]);
							wsCustomer.LastName = Convert.ToString(dataRow["LastName"]);
							wsCustomer.IsNotTax = true;
							wsCustomer.AccountType = "P";

				return wsCustomer;
			}

			customer.FirstName = document.FirstName;
			customer.LastName = document.LastName;
			customer.MobilePhone = document.Mobilephone;
			customer.CompanyName = string.Empty;
			customer.StreetName = customer.AddressLine1 = document.Street;
			customer.State = document.Province;
			customer.City = document.City;
			customer.Zip = document.PostalCode;
			customer.HomePhone = document.HomePhone;
			customer.SSN = string.Empty;
			customer.AccountType = "P";
			ValnoLia.Client.CreditChecks.Pull.CustomerComponent customerComponent = new ValnoLia.Client.CreditChecks.Pull.CustomerComponent();
			// A null row means no system customer matches, and the method returns null.
			WirelessDataSet.customersRow row = (WirelessDataSet.customersRow)customerComponent.GetSystemCustomer(customer, false);
			if (row == null) return null;

			return ValnoLia.Client.CreditChecks.Pull.CustomerComponent.FromSystemCustomer(row);
		}

		/// <summary>
		/// Resolves the plan code and feature keys to IDs on the server, warns about unknown ones,
		/// then opens the activation screen prefilled from the document and the cash register's
		/// customer.
		/// </summary>
		public static void CreateActivation(ActivationDocument document, ICashRegister cashregister)
		{
			Manager manager = new Manager();

			string[] strku = new string[document.Features.Keys.Count] ;
			document.Features.Keys.CopyTo(strku, 0);

			DataSet resultSet = manager.FillInPlanes(document.ServicePlanCode, strku);

			// Plan row 0 holds the plan ID and the carrier. An ID of -1 marks an unknown plan
			// code, and both casts need int columns.
			int plan = (int)resultSet.Tables["Plan"].Rows[0]["ID"];
			int carrierId = (int)resultSet.Tables["Plan"].Rows[0]["CarrierID"];

			// An unknown plan only shows a message; the activation is still opened with PlanID -1.
			if (plan == -1)
			{
				MessageBox.Show(Properties.Resources.SPErrorMessage, WorkspaceCore.MessageBoxCaption);
			}
			// The first Codes row with ID -1 shows one message, saves the parameter and sets it to
			// false. The break ends the loop there, so later -1 rows add no further message.
			foreach (DataRow row in resultSet.Tables["Codes"].Rows)
			{
				{
					if ((int)row["ID"] == -1)
					{
						MessageBox.Show(Properties.Resources.POErrorMessage, WorkspaceCore.MessageBoxCaption);
                        SavedParam = (bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("CreditChecks.EnablePullingWithoutActivationScreen");
                        MelreVex.Wireless.Client.Config.GetLocalEnvironment().SetConfigurationParameter(ConfigurationParameterManager.GetByName("CreditChecks.EnablePullingWithoutActivationScreen"), false);
                        break;
					}
				}

			}

			ValnoLia.Client.CreditChecks.Pull.ActivationComponent component = new ValnoLia.Client.CreditChecks.Pull.ActivationComponent(cashregister, document);

			var activation = new ValnoLia.Client.CreditChecks.Activation();
			activation.AccountNumber = document.AccountNumber;
			activation.ActivationDate = DateTime.Today;
			activation.CarrierID = carrierId;
			activation.ContractTerm = -1;
			activation.ContractTypeID = -1;
			activation.Customer = new ValnoLia.Client.CreditChecks.Customer(cashregister.Customer);
			activation.Deposit = 0.0M;
			activation.ESN = document.MEID;
			activation.IMEI = document.MEID;
			activation.IsUseFirstContractTerm = true;
			activation.MobileNumber = document.Mobilephone;
			activation.PlanCode = document.ServicePlanCode;
			activation.PlanID = plan;
			activation.SIM = string.Empty;

			// Every Codes row becomes a plan option, including rows with ID -1.
			foreach (DataRow row in resultSet.Tables["Codes"].Rows)
			{
				var option = new PlanOption((int)row["ID"], (string)row["Code"], string.Empty, 0.0M);
				activation.PlanOptions.Add(option);
			}

			// The handlers are static and are attached to each new component, so every
			// activation's completion and close take the same path.
			component.ActivationCompleted += Component_ActivationCompleted;
            component.ActivationClosed += Component_ActivationClosed;
			component.Open(activation);
		}

		private static void Component_ActivationClosed(object sender, EventArgs e)
		{
            if (SavedParam != null)
            {
                MelreVex.Wireless.Client.Config.GetLocalEnvironment().SetConfigurationParameter(ConfigurationParameterManager.GetByName("CreditChecks.EnablePullingWithoutActivationScreen"), SavedParam.Value);
            }
		}

		static void Component_ActivationCompleted(object sender, EventArgsState e)
		{
			// Expects the sender to be the cash register implementing IJalneLor and State to hold
			// the ActivationDocument. Any other sender leaves handler null.
			IJalneLor handler = sender as ICashRegister as IJalneLor;
			// A State that is not an ActivationDocument reaches the handler as null.
			ActivationDocument document = e.State as ActivationDocument;
			handler.ActivationCompleted(document);
		} 

		#endregion
	}
}
