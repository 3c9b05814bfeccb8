/*
 * Handles the OK step of the MEID dialog. It trims and stores the typed MEID, then checks stock on
 * a thread-pool thread while the controls are disabled and a busy picture shows. In
 * store-inventory mode (option 0) the MEID is accepted only if the server finds it in stock. In
 * customer-provided mode it is accepted only if it is not in stock; otherwise the option flips
 * back to store inventory. Results return to the UI thread through Screen.Invoke, and acceptance
 * closes the form with OK so Facade.Process continues.
 */
using System;
using Infragistics.Win.UltraWinEditors;

using ValnoLia.Documents.UI;
using ValnoLia.JalneLor.Contract;
using System.Threading;
using System.Windows.Forms;
using wscommon;

namespace ValnoLia.Client.JalneLor
{
	internal class OKService : ScanningScreenServiceBase
	{
		#region Constructors

		protected override void  OnInitialized()
		{
			Screen.buttonOK.Click += new EventHandler(buttonOK_Click);
		}

		#endregion

		#region Methods

		public override void Invoke(params object[] argsobject)
		{
			// A null or all-whitespace entry does nothing. For example, "  123 " becomes "123".
			string meid = (Screen.textEditorMEID.Text ?? string.Empty);
			meid = meid.Trim();

			if (string.IsNullOrEmpty(meid))
				return;

			// MEID is stored before the check so the not-found message can format it.
			Screen.MEID = meid;

			if (Screen.optionSetEqupment.CheckedIndex == 0)
			{
				CheckMEIDInStock(meid);
			}
			else
			{
				CheckMEIDOutStock(meid);
			}
		}

		#endregion

		#region Event handling

		private void buttonOK_Click(object sender, EventArgs e)
		{
			Invoke();
		}

		#endregion

		#region services
		private void CheckMEIDInStock(string meid)
		{

			Screen.pictureBoxBusy.Visible = true;

			Screen.textEditorMEID.Enabled = false;
			Screen.buttonCancel.Enabled = false;
			Screen.buttonOK.Enabled = false;
			Screen.optionSetEqupment.Enabled = false;
			MethodInvoker invokerOK = delegate
			{
				Screen.pictureBoxBusy.Visible = false;

				Screen.textEditorMEID.Enabled = true;
				Screen.buttonCancel.Enabled = true;
				Screen.buttonOK.Enabled = true;
				Screen.optionSetEqupment.Enabled = true;

				Screen.AcceptButton = Screen.buttonOK;

				Screen.MEID = meid;

				Screen.buttonOK.Focus();
				Screen.DialogResult = DialogResult.OK;
				Screen.Close();
			};
			// A rejected MEID is cleared, and OK stays disabled until new text is typed.
			MethodInvoker invokerNotFound = delegate
			{
				MessageBox.Show(string.Format(Properties.Resources.SerialNotFoundMessage, Screen.MEID),
					WorkspaceCore.MessageBoxCaption);

				Screen.pictureBoxBusy.Visible = false;

				Screen.textEditorMEID.Enabled = true;
				Screen.textEditorMEID.Text = string.Empty;
				Screen.buttonCancel.Enabled = true;
				Screen.buttonOK.Enabled = false;
				Screen.optionSetEqupment.Enabled = true;

				Screen.AcceptButton = null;

				Screen.textEditorMEID.Focus();
			};

			// The MEID is passed as the work-item state and converted back to a string inside
			// TryIsInStockEqupment.
			ThreadPool.QueueUserWorkItem(delegate(object state)
			{
				bool hasInStockEqupment;
				if (!TryIsInStockEqupment(state, out hasInStockEqupment))
				{
					return;
				}

				System.Threading.Thread.Sleep(400);
				// Control.Invoke runs the chosen delegate on the UI thread and blocks this pool
				// thread until it finishes. Touching the controls directly from here would cross
				// threads.
				Screen.Invoke((hasInStockEqupment) ? invokerOK : invokerNotFound);
			}, meid);
		}

		/// <summary>
		/// Runs the stock check on the pool thread; false when it failed (and was shown).
		/// </summary>
		private bool TryIsInStockEqupment(object meid, out bool hasInStockEqupment)
		{
			// Any exception from the server call is caught, so the pool thread never throws. A
			// false return tells the worker that the UI has already been restored.
			try
			{
				Manager manager = new Manager();

				hasInStockEqupment = manager.IsInStockEqupment(System.Convert.ToString(meid));
				return true;
			}
			catch (Exception ex)
			{
				hasInStockEqupment = false;
				ShowStockCheckFailed(ex);
				return false;
			}
		}

		/// <summary>
		/// A failed stock check is shown to the user and the screen is enabled again, from the
		/// pool thread that ran it.
		/// </summary>
		private void ShowStockCheckFailed(Exception ex)
		{
			Screen.Invoke((MethodInvoker)delegate
			{
				MessageBox.Show(ex.Message, WorkspaceCore.MessageBoxCaption);

				Screen.pictureBoxBusy.Visible = false;

				Screen.textEditorMEID.Enabled = true;
				Screen.buttonCancel.Enabled = true;
				Screen.buttonOK.Enabled = true;
				Screen.optionSetEqupment.Enabled = true;

				Screen.textEditorMEID.Focus();
			});
		}

		/// <summary>
		/// The inverse of CheckMEIDInStock: an MEID found in stock is refused, and one not found is
		/// accepted.
		/// </summary>
		private void CheckMEIDOutStock(string meid)
		{

			Screen.pictureBoxBusy.Visible = true;

			Screen.textEditorMEID.Enabled = false;
			Screen.buttonCancel.Enabled = false;
			Screen.buttonOK.Enabled = false;
			Screen.optionSetEqupment.Enabled = false;
			MethodInvoker invokerOK = delegate
			{
				Screen.pictureBoxBusy.Visible = false;

				Screen.textEditorMEID.Enabled = true;
				Screen.textEditorMEID.Text = string.Empty;
				Screen.buttonCancel.Enabled = true;
				Screen.buttonOK.Enabled = false;
				Screen.optionSetEqupment.Enabled = true;

				Screen.AcceptButton = null;
				MessageBox.Show(Properties.Resources.MEIDAlreadyInStockMessage,
					WorkspaceCore.MessageBoxCaption);

				Screen.optionSetEqupment.CheckedIndex = 0;
				Screen.textEditorMEID.Focus();
			};
			MethodInvoker invokerNotfound = delegate
			{
				Screen.pictureBoxBusy.Visible = false;

				Screen.textEditorMEID.Enabled = true;
				Screen.buttonCancel.Enabled = true;
				Screen.buttonOK.Enabled = true;
				Screen.optionSetEqupment.Enabled = true;

				Screen.AcceptButton = Screen.buttonOK;

				Screen.MEID = meid;

				Screen.buttonOK.Focus();
				Screen.DialogResult = DialogResult.OK;
				Screen.Close();
			};

			ThreadPool.QueueUserWorkItem(delegate(object state)
			{
				bool hasInStockEqupment;
				if (!TryIsInStockEqupment(state, out hasInStockEqupment))
				{
					return;
				}

				System.Threading.Thread.Sleep(400);
				Screen.Invoke((hasInStockEqupment) ? invokerOK : invokerNotfound);
			}, meid);
		}
		#endregion
	}
}
