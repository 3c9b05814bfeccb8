/*
 * Loads the reconciliation lookup dictionaries off the UI thread, then wires the manager form's
 * controls to its request. Invoke queues LoadDictionaries on the thread pool, and that method
 * builds and initializes Manager.Dictionaries. It then marshals SetupSource back to the form's
 * thread and finally looks up the default template and applies it there. SetupSource reads
 * Manager.Dictionaries, so the finally block calls it only after the load has finished or failed.
 */
using System;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using System.Linq;
using WorkspaceCore = ValnoLia.Documents.UI.WorkspaceCore;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Contract.CommissionReconciliationManager;
using ValnoLia.Client.CommissionReconciliationManager.Properties;

namespace ValnoLia.Client.CommissionReconciliationManager.ReconciliationManager
{
	internal class InitService : ReconciliationManagerServiceBase
	{
		public override void Invoke()
		{
			// The caller's UI culture travels as the work-item state, and the pool thread applies
			// it before any dictionary text is loaded.
			ThreadPool.QueueUserWorkItem(LoadDictionaries, Thread.CurrentThread.CurrentUICulture);
		}

		private void LoadDictionaries(object state)
		{
			try
			{
				Thread.CurrentThread.CurrentUICulture = (CultureInfo)state;
				Manager.Dictionaries = new ReconciliationRequestDictionary();
				Manager.Dictionaries.Init();
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
			finally
			{
				// This is in finally, so binding is attempted even when the dictionary load threw.
				// Invoke blocks until SetupSource has run on the UI thread, with a null sender and
				// null event args.
				Manager.Invoke(new EventHandler(SetupSource), new object[2]);
			}

			// Runs after the finally block; an error here is reported as above, since nothing
			// catches it on this pool thread.
			try
			{
				// FirstOrDefault returns null when no listed template has IsDefault set, and then
				// nothing is applied.
				TemplateShort defaultTemplate = ReconcileManager.GetTemplateList().FirstOrDefault(o => o.IsDefault);
				if (defaultTemplate != null)
				{
					// Set on the UI thread: the editor's text and its error lines are controls.
					Manager.Invoke((MethodInvoker)delegate
					{
						Manager.Request.Template = defaultTemplate;
						Manager.textTemplateName.Text = string.Format("{0} \\ {1}", defaultTemplate.Name, defaultTemplate.CarrierName);
					});
				}
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062")]
		public void SetupSource(object sender, EventArgs e)
		{
			// LocationId follows the location picker's SelectedRecords. The fields below bind with
			// OnPropertyChanged, so the request changes on each edit.
			Manager.multiLocations.DataBindings.Add(new Binding("SelectedRecords", Manager.Request, "LocationId"));
			Manager.multiDealerCodes.BindToSource(Manager.Dictionaries.DealerCodesAll, Manager.Request, "DealerCode");
			Manager.multiCommissions.BindToSource(Manager.Dictionaries.CommissionItems, Manager.Request, "CommissionItemId");

			Manager.comboPaymentStatuses.ValueMember = "Id";
			Manager.comboPaymentStatuses.DisplayMember = "Value";
			Manager.comboPaymentStatuses.DataSource = Manager.Dictionaries.PaymentStatuses;
			Manager.comboPaymentStatuses.SelectedIndex = 0;
			Manager.comboPaymentStatuses.DataBindings.Add("Value", Manager.Request, "PaymentStatusId", false, DataSourceUpdateMode.OnPropertyChanged);

			Manager.multiPaymentStates.BindToSource(Manager.Dictionaries.PaymentStates, Manager.Request, "PaymentStateId");

			Manager.textXlsFilePath.DataBindings.Add("Text", Manager.Request, "XlsFilePath", false, DataSourceUpdateMode.OnPropertyChanged);
			Manager.textUnclaimedFile.DataBindings.Add("Text", Manager.Request, "UnclaimedFilePath", false, DataSourceUpdateMode.OnPropertyChanged);
			Manager.dateTimeFrom.DataBindings.Add("DateTime", Manager.Request, "DateStart", false, DataSourceUpdateMode.OnPropertyChanged);
			Manager.dateTimeTo.DataBindings.Add("DateTime", Manager.Request, "DateEnd", false, DataSourceUpdateMode.OnPropertyChanged);

			Manager.tableLayoutProgress.Visible = false;
			// Refreshes the status through the service registered as StatusManager once every
			// binding exists and the progress panel is hidden.
			Services["StatusManager"].Invoke();
		}
	}
}
