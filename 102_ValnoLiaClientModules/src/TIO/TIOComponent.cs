/*
 * Runs the TIO wizard. A worker thread shows the wizard dialog modally, while the calling thread
 * waits until the wizard is published and visible, then drives its pages through
 * TIOServiceController and closes it.
 */
using System;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Modules.Contract.TIO;
using ValnoLia.Documents.UI;
using System.Threading;

namespace ValnoLia.Client.Modules.TIO
{
	public class TIOComponent
	{
		static TIOComponent()
		{
			RegularFormFactory.AddViewer(typeof(ServiceSelectorDocument), typeof(ServiceSelectorViewer));
		}

		public void ProceedService()
		{
		}

		/// <summary>
		/// Guards ThreadSlip.Wizard, which the worker thread's Load handler writes and the polling
		/// loop reads.
		/// </summary>
		object _syncRoot = new object();
		public TIOServiceSchema GetTIOProduct(System.Windows.Forms.Form parent, String phone, String fname, String lname)
		{
			// first, we should luanch a wizard that collect essentials
			ThreadSlip ts = new ThreadSlip();
			ts.ParentForm = parent;
			Thread t = new Thread(new ParameterizedThreadStart(WizardWorkingThread));
			t.Start(ts);
			// Pumps messages every 10 ms until the wizard is published and visible; if the worker
			// thread ends first, no wizard will appear, so null is returned.
			do
			{
				Thread.Sleep(10);
				System.Windows.Forms.Application.DoEvents();
				lock (_syncRoot)
				{
					if (ts.Wizard != null)
						if ((ts.Wizard as System.Windows.Forms.Form).Visible) break;
					if (!t.IsAlive) return null;
				}
			} while(true);

			TIOServiceController tt = new TIOServiceController();
			try
			{
				TIOServiceSchema schema = tt.Invoke(ts.Wizard, phone, fname, lname);
				ts.Wizard.Close();
				// Keeps pumping messages until the worker thread's ShowDialog returns after Close.
				do
				{
					Thread.Sleep(10);
					System.Windows.Forms.Application.DoEvents();
				} while (t.IsAlive);
				return schema;
			}
			catch(Exception ex)
			{
				WorkspaceCore.HandleException(ex);
				ts.Wizard.Close();
			}
			return null;
		}

		public void WizardWorkingThread(Object obj)
		{
			try
			{
				TIOWizardForm wizard = new TIOWizardForm();
				// Published once its Load has added the pages (under Mono it is Visible before Load).
				wizard.Load += delegate
				{
					lock (_syncRoot)
					{
						(obj as ThreadSlip).Wizard = wizard;
					}
				};
				wizard.ShowDialog((obj as ThreadSlip).ParentForm);
			}
			catch(Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}
		private class ThreadSlip
		{
			public System.Windows.Forms.Form ParentForm;
			public IWizard Wizard;
		}
	}
}
