/*
 * Starts a reconciliation run from the manager form and keeps its error highlights current. The
 * Start button calls Invoke, which validates on the UI thread and, if the request is valid, shows
 * the loading state and starts a worker thread. ThreadProc validates again, loads the Excel input,
 * runs the reconciliation and reports failures, reaching the form only through Manager.Invoke.
 * Editing the template name, either file path or either date clears the highlighted errors.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using Infragistics.Win.UltraWinEditors;
using ValnoLia.Common;
using WorkspaceCore = ValnoLia.Documents.UI.WorkspaceCore;
using ValnoLia.Contract.CommissionReconciliationManager;
using MelreVex.Wireless;

namespace ValnoLia.Client.CommissionReconciliationManager.ReconciliationManager
{
	internal class RunReconcileService : ReconciliationManagerServiceBase
	{
		/// <summary>
		/// Created in OnInitialized for the manager form and shared by every clearing handler here.
		/// </summary>
		private ErrorHighlighter _highlighter;

		protected override void OnInitialized()
		{
			_highlighter = new ErrorHighlighter(Manager);

			Manager.buttonStart.Click += new EventHandler(Start_Click);

			Manager.textTemplateName.TextChanged += new EventHandler(Editor_TextChanged);
			Manager.textUnclaimedFile.TextChanged += new EventHandler(Editor_TextChanged);
			Manager.textXlsFilePath.TextChanged += new EventHandler(Editor_TextChanged);
			Manager.dateTimeFrom.Validating += new System.ComponentModel.CancelEventHandler(DateTime_Validating);
			Manager.dateTimeTo.Validating += new System.ComponentModel.CancelEventHandler(DateTime_Validating);
		}

		public override void Invoke()
		{
			_highlighter.ClearAllError();

			// Validation errors stop the run before the loading state is set, so the form stays
			// editable with the errors shown.
			ReconciliationErrorsCollection result = new ReconciliationErrorsCollection(Manager);
			if (result.HasErrors())
			{
				result.ShowAndHighlightErrors(Manager);
				return;
			}

			Manager.SetLoadingStatus();
			Thread loadingThread = new Thread(ThreadProc);
			// The worker takes the caller's culture here and its UI culture as the start argument,
			// which is applied at the top of ThreadProc.
			loadingThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
			loadingThread.Start(Thread.CurrentThread.CurrentUICulture);
		}

		public void ClearErrors()
		{
			try
			{
				_highlighter.ClearAllError();
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		private void ThreadProc(object state)
		{
			try
			{
				Thread.CurrentThread.CurrentUICulture = (CultureInfo)state;
				// Validation runs again on the UI thread before the Excel files are loaded.
				ReconciliationErrorsCollection errors = null;
				bool hasErrors = false;
				Manager.Invoke((MethodInvoker)delegate
				{
					errors = new ReconciliationErrorsCollection(Manager);
					hasErrors = errors.HasErrors();
				});
				if (hasErrors)
				{
					Manager.Invoke((MethodInvoker)delegate
					{
						errors.ShowAndHighlightErrors(Manager);
					});
					return;
				}

				// This runs on the worker thread, and a null result counts as no errors.
				ReconciliationRunErrorsCollection excelerrors = ExcelHelper.LoadExcelFile(Manager);
				if (excelerrors != null && excelerrors.HasErrors())
				{
					Manager.Invoke((MethodInvoker)delegate
					{
						excelerrors.ShowAndHighlightErrors(Manager);
					});
					return;
				}

				try
				{
					ReconcileManager.RunReconciliation(Manager.Request);
					// Once the run returns, the loaded sheet data is dropped from the request and
					// a garbage collection is requested.
					Manager.Request.XlsData = null;
					Manager.Request.UnclaimedData = null;
					GC.Collect();
				}
				catch (WirelessException wireless)
				{
					Manager.Invoke((MethodInvoker)delegate
					{
						Services["StatusManager"].Invoke();
						MessageBox.Show(Manager, wireless.Message, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						// The inner exception goes to the handler when present. Otherwise the
						// message is wrapped in an InvalidOperationException whose inner exception
						// is the wireless one.
						if (wireless.InnerException != null)
							WorkspaceCore.HandleException(wireless.InnerException);
						else
							WorkspaceCore.HandleException(new InvalidOperationException(wireless.Message, wireless));
					});
					return;
				}
				catch (Exception ex)
				{
					Manager.Invoke((MethodInvoker)delegate
					{
						WorkspaceCore.HandleException(ex);
					});
					return;
				}

				Manager.Invoke((MethodInvoker)delegate
				{
					Services["StatusManager"].Invoke();
				});
			}
			finally
			{
				// The finally block refreshes the status on every exit path, including the early
				// returns after validation or Excel errors.
				Manager.Invoke((MethodInvoker)delegate
				{
					Services["StatusManager"].Invoke();
				});
			}
		}

		private void Start_Click(object sender, EventArgs e)
		{
			Invoke();
		}

		private void DateTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			_highlighter.ClearAllError();
		}

		private void Editor_TextChanged(object sender, EventArgs e)
		{
			_highlighter.ClearAllError();
		}
	}
}
