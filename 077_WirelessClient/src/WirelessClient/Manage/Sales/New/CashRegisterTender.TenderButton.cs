/*
 * Runs the tender button of the cash register form. btnTender_Click passes the sale through a
 * chain of checks: referral, zip code, customer credit limit, commission split and split-card
 * authorization. When a card amount is entered and no card is authorized yet, it brings the pinpad
 * to a ready state and picks credit, debit or EBT before calling Tender(true). The isProcessing
 * flag guards against re-entry. The pinpadNotReady flag carries a failed retry into
 * ReconnectPaxPinpad, which can replace PinPadDirector's shared pinpad. Smaller helpers post
 * captured signatures, check tender boxes, validate customers and read lazily cached gateway
 * properties.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using WirelessClient.Properties;
using wscommon;
using WW.Controls;
using WW.Common.Data;
using System.Xml;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using PinPad = MelreVex.Wireless.Client.Sales.PinPads;
using MelreVex.Wireless.Documents.Sales;
using System.Linq;
using System.ComponentModel;
using System.Text;
using System.Net.Sockets;
using System.Data;
using System.Diagnostics;
using ValnoLia.Documents.UI;
namespace WirelessClient.Manage.Sales.New {
	public partial class CashRegisterTender : WirelessBaseForm, ICashRegisterTender
	{
		/// <summary>
		/// Builds a lookup on sl_XChargeTransactions for the pinpad's last response, and returns
		/// null unless no auth is pending and both the transaction number and the auth code are
		/// filled.
		/// </summary>
		private static SelectMessage GetSqlRequestMessge()
		{
			SelectMessage sqlRequestMessge = null;

			if (!PinPadDirector.PinPad.HasPendingAuth &&
				!string.IsNullOrEmpty(PinPadDirector.PinPad.RespTransactionNo) &&
				!string.IsNullOrEmpty(PinPadDirector.PinPad.RespAuthCode))
			{
				string authCode = PinPadDirector.PinPad.RespAuthCode;
				string respTransNo = PinPadDirector.PinPad.RespTransactionNo;
				decimal cashRegisterAmount = PinPadDirector.PinPad.CashRegisterAmount;
				long respTransNumber;
				sqlRequestMessge = new SelectMessage("sl_XChargeTransactions");
				// Example: transaction number "123", auth code AB'1 and amount 10.5 give
				// "ResponseTransactionID = 123 AND AuthorizationCode = 'AB''1' AND Amount =
				// 10.50". A transaction number that is not an integer is written as the literal
				// NULL.
				sqlRequestMessge.Where = $"ResponseTransactionID = {(long.TryParse(respTransNo, NumberStyles.Integer, CultureInfo.InvariantCulture, out respTransNumber) ? respTransNumber.ToString(CultureInfo.InvariantCulture) : "NULL")} AND AuthorizationCode = '{authCode.Replace("'", "''")}' AND Amount = {cashRegisterAmount.ToString("0.00", CultureInfo.InvariantCulture)}";
			}

			return sqlRequestMessge;
		}

		#region Event Handlers

		private void btnTender_Click(object sender, System.EventArgs e)
		{
			// step and step2 mark how far the handler got. The catch block copies both into the
			// error report, so a failure can be placed within the checks and the pinpad loop.
			int step = 0;
			int step2 = 0;
			try
			{
				if (!btnTender.Enabled)
				{
					return;
				}
				// Later steps pump messages with Application.DoEvents, so a second click can
				// arrive mid-run. This flag turns it away, and every early return below clears it
				// again.
				if (isProcessing)
				{
					return;
				}
				isProcessing = true;
				// Subscribers are notified before the closed-register check, so they hear of the
				// press even when the handler stops there.
				if (TenderOKPressed != null)
				{
					TenderOKPressed(this, new System.EventArgs());
				}

				// isProcessing is reset before this return, so the button works again once the
				// register is reopened.
				if (_documentCashRegister.IsCashRegisterClosed())
				{
					isProcessing = false;
					return;
				}
				// check pending transaction for pax
				PaxCheckPendingTransaction();
				step++;
				// SelectedIndex <= 0 counts both no selection (-1) and the first list entry as
				// missing. The check applies only in Sales mode.
				if ((bool)Config.GetConfigurationParameter("Sales.ReferralRequired") && cbxReferrals.SelectedIndex <= 0 &&
					_documentCashRegister.Mode == CashRegisterModeType.Sales)
				{
					TabControlMain.SelectedTab = TabControlMain.Tabs["Reference"];
					cbxReferrals.Focus();
					MessageBox.Show(GetLocalizedString("ReferralIsRequiredWords"), WorkspaceCore.MessageBoxCaption);
					cbxReferrals.DroppedDown = true;
					Application.DoEvents();
					isProcessing = false;
					return;
				}

				// A blank zip code is allowed; only a non-blank one has to match the database
				// language's format.
				if (string.IsNullOrEmpty(txtAddressZipCode.Text.Trim()) == false && 
					WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage.IsZipCompatible(txtAddressZipCode.Text) == false)
				{
					TabControlMain.SelectedTab = TabControlMain.Tabs["ShipTo"];
					txtAddressZipCode.Focus();
					// The caption of the localized 'Zip' label is filled into the warning text.
					WirelessDataSet.LocalizationLabelsRow[] localizationLabels = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WirelessDataSet.LocalizationLabelsRow[];
					MessageBox.Show(this, ResManager.GetString(ResourceMessage.LocalizedZipCodeFormatIsWrong, localizationLabels[0].Caption), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					isProcessing = false;
					return;
				}

				step++;
				// Applies only to a real customer. The store-account limit is the customer's
				// CreditLimit, or the configured default when the column is DBNull.
				if (_documentCashRegister.Customer != null && _documentCashRegister.Customer.CustomerID != ApplicationConstants.NO_CUSTOMER)
				{
					if ((rbtPayments.Visible && !rbtPayments.Checked) || (!rbtPayments.Visible && txtStoreAccont.Value > 0))
					{
						decimal storeCredit = new decimal(0);
						if (_documentCashRegister.Customer.CreditLimit != DBNull.Value)
						{
							storeCredit = Convert.ToDecimal(_documentCashRegister.Customer.CreditLimit);
						}
						else
						{
							storeCredit = DefaultConfigCredilLimit();
						}

						// Tag must hold a boxed decimal, because unboxing any other value throws
						// into the catch block. Nothing is checked when nothing is due.
						if ((decimal)lblTotalDue.Tag > 0)
						{
							if (rbtPayments.Enabled)
							{
								// Example: balance 400, store account 150, limit 500 gives 550 >
								// 500, so the box is zeroed and the amounts are recalculated.
								if (_documentCashRegister.Balance + txtStoreAccont.Value > storeCredit)
								{
									MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.CashRegisterExceedingCustomerLimitWords), storeCredit), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
									txtStoreAccont.Value = 0.0M;
									RecalculateAmounts();
									txtStoreAccont.Focus();
									isProcessing = false;
									return;
								}
							}
							else
							{
								// With payments disabled, the amount already tendered also counts
								// against the limit.
								if (_documentCashRegister.Balance + txtStoreAccont.Value + deTotalTendered > storeCredit)
								{
									MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.CashRegisterExceedingCustomerLimitWords), storeCredit), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
									txtStoreAccont.Value = 0.0M;
									RecalculateAmounts();
									txtStoreAccont.Focus();
									isProcessing = false;
									return;
								}
							}
						}
					}

				}
				step++;
				if (_documentCashRegister.Customer != null && _documentCashRegister.Customer.CustomerID != ApplicationConstants.NO_CUSTOMER)
				{
					decimal refundAmnt = new decimal(0);
					if (_documentCashRegister.Customer.CreditLimit != DBNull.Value)
					{
						refundAmnt = Convert.ToDecimal(_documentCashRegister.Customer.CreditLimit);
					}
					else
					{
						refundAmnt = DefaultConfigCredilLimit();
					}
					// A refund is checked against the same limit only when the refunds option is
					// checked but disabled.
					if (!rbtRefunds.Enabled && rbtRefunds.Checked)
					{
						if (_documentCashRegister.Balance + txtStoreAccont.Value + deTotalTendered > refundAmnt)
						{
							MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.CashRegisterExceedingCustomerLimitWords), refundAmnt), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
							txtStoreAccont.Value = 0.0M;
							RecalculateAmounts();
							txtStoreAccont.Focus();
							isProcessing = false;
							return;
						}
					}
				}
				step++;
				// The commission shares must total exactly 100 or -100. For example, 60 + 30 = 90
				// is rejected.
				if (Math.Abs(salesPersonCommissionControl1.TotalPercent) != 100)
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.SalesPersonCommissionPercentError), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					isProcessing = false;
					return;
				}
				step++;
				// A zero sale amount counts as a sale.
				bool isSale = Math.Sign(_documentCashRegister.Totals.SaleAmount) >= 0;

				if (oSlip.IsSplitTransaction && isSale)
				{
					if (txtCredit.Value > 0 && txtCredit.Enabled)
					{
						MessageBox.Show("Please authorize all credit cards first.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
						isProcessing = false;
						return;
					}

					// GetVisible reads each panel's own Visible setting. Any enabled credit box
					// with a positive amount means a card is still unauthorized.
					foreach (Panel p in creditPanels)
					{
						if (GetVisible(p))
						{
							foreach (Control c in p.Controls)
							{
								if (c is CurrencyBox && ((CurrencyBox)c).Enabled && ((CurrencyBox)c).Value > 0.0M)
								{
									MessageBox.Show("Please authorize all credit cards first.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
									isProcessing = false;
									return;
								}
							}
						}
					}

				}
				step++;
                // Amounts are tested for non-zero, so negative return amounts also start card
                // processing. Once any card is authorized, the whole pinpad and card-type step is
                // skipped.
                if (txtCredit.Value != 0.0M || txtCreditSplit1.Value != 0.0M || txtCreditSplit2.Value != 0.0M || txtCreditSplit3.Value != 0.0M || txtCreditSplit4.Value != 0.0M)  // Credit card is being processed.
				{
					if (oSlip.CardsAuthorized.Count == 0)
					{
						step2++;
						bool isGatewayPinpad = false;
						// GatewayPinpadsID is a comma list of pinpad IDs, and blank entries are
						// skipped. Example: "3, 7," with pinpad ID 7 sets isGatewayPinpad.
						if (!string.IsNullOrEmpty(GatewayPinpadsID) && _documentCashRegister.PinPad != null)
						{
							step2++;
							foreach (string gatewayPinpad in GatewayPinpadsID.Split(','))
							{
								if (gatewayPinpad.Trim() != string.Empty)
								{
									if (gatewayPinpad.Trim() == _documentCashRegister.PinPad.ID.ToString())
									{
										isGatewayPinpad = true;
										break;
									}
								}
							}
						}
						step++;
						step2 = 0;
						if (RealGateWayIsAvailable)
						{
							if (!isGatewayPinpad)
							{
								MessageBox.Show(ResManager.GetString(ResourceMessage.PinpadsetupIncorrectForpaymentGateway), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								isProcessing = false;
								return;
							}

							// Loops until the pinpad is ready or the user cancels. A Retry sets
							// pinpadNotReady, so on the next pass ReconnectPaxPinpad rebuilds the
							// QUAVONIX pinpad even if its address is unchanged.
							while (true)
							{                                
                                // Reconnect the pinpad if its ip was updated in the "Point Of Sale Equipment Setup" form
                                if (_documentCashRegister.PinPad.ID == (int)PinPad.PinPadId.QUAVONIXPinpad)
                                {
                                    ReconnectPaxPinpad();                              
                                }
                                    
								step2++;
								PinPadDirector.ShowOfflineForm();
								if (_documentCashRegister.PinPad.DeviceIsReady() && _documentCashRegister.PinPad.IsPinpadActive())
									break;

								step2++;

								var resetScreen = new ResetPinpadScreen();
								resetScreen.Show();
								// Pumps messages for about 20 ms so the reset screen can paint.
								for (int j = 0; j < 10; j++)
								{
									Application.DoEvents();
									System.Threading.Thread.Sleep(2);
								}
								step2++;
								if (!_documentCashRegister.PinPad.DeviceIsReady())
								{
									_documentCashRegister.PinPad.Reset();
									// Polls up to 300 times with about 20 ms of sleep each, so
									// roughly six seconds or more. It stops early if the device
									// turns ready, or gives up entirely when IsUIA becomes true.
									for (int i = 0; i < 300; i++)
									{
										if (_documentCashRegister.PinPad.IsUIA)
										{
											resetScreen.Close();
											isProcessing = false;
											return;
										}
										if (_documentCashRegister.PinPad.DeviceIsReady())
										{
											pinpadNotReady = false;
											break;
										}

										for (int j = 0; j < 10; j++)
										{
											Application.DoEvents();
											System.Threading.Thread.Sleep(2);
										}
									}
								}
								resetScreen.Close();
								step2++;
								if (_documentCashRegister.PinPad.DeviceIsReady())
								{
									pinpadNotReady = false;
									break;
								}
                                
                                DialogResult result;
                                if (_documentCashRegister.PinPad.ID == (int)PinPad.PinPadId.QUAVONIXPinpad)
                                {
                                    result = MessageBox.Show(GetLocalizedString("PINPAD_UNAVAILABLE_PAX"), ResManager.DefaultMessageCaption, MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
                                }
                                else
                                {
                                    result = MessageBox.Show(GetLocalizedString("PINPAD_UNAVAILABLE"), ResManager.DefaultMessageCaption, MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
                                }

                                if (result != DialogResult.Retry)
                                {
									isProcessing = false;
									return;
								}
									
								pinpadNotReady = true;
							}
						}
						else if (!SuspendCCProcessing)
						{
							MessageBox.Show(ResManager.GetString(ResourceMessage.PaymentGatewayisNotAvailable), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							isProcessing = false;
							return;
						}

						step++;
						step2 = 0;
						// The card type is chosen only when the gateway and the pinpad both
						// support debit, or when there is no gateway.
						if ((RealGateWayIsAvailable && (GatewaySupportsDebitCards && _documentCashRegister.PinPad != null && _documentCashRegister.PinPad.SupportsDebitCards)) || !RealGateWayIsAvailable)
						{
							// Skipped only when IsCheckReturnCreditCard is on, the sale amount is
							// not positive, and the transaction is split.
							if (!((bool)Config.GetConfigurationParameter("CashRegister.IsCheckReturnCreditCard")) || Math.Sign(_documentCashRegister.Totals.SaleAmount) > 0 || !oSlip.IsSplitTransaction)
							{
								step2++;
								// A payment already pending on the pinpad keeps the card type it
								// was processed with.
								if (_documentCashRegister.PinPad != null && _documentCashRegister.PinPad.HasPendingPayment)
								{
									UserSelectedCard = _documentCashRegister.PinPad.IsDebitCardProcessed ? ValnoLia.Common.Enums.CardPaymentType.Debit : ValnoLia.Common.Enums.CardPaymentType.Credit;
								}
								else
								{
									step2++;
									// Because && binds tighter than ||, this reads (PaxPinPad and
									// RETURN and split) or return cards visible. Either case
									// forces credit.
									if ((_documentCashRegister.PinPad is PaxPinPad) && oSlip.ReceiptType == CashRegister.RETURN && oSlip.IsSplitTransaction || cbReturnCards.Visible)
									{
										UserSelectedCard = ValnoLia.Common.Enums.CardPaymentType.Credit;
									}
									else
									{
										bool isPurchase = (!rbtRefunds.Enabled && rbtRefunds.Checked) == false;
										// EBT is offered only for a purchase that is a sale, with
										// Ebt.Enabled parsed as false when it is missing or
										// unreadable.
										bool ebt = isPurchase && isSale && StringHelpers.ParseBool(Convert.ToString(Config.GetConfigurationParameter("Ebt.Enabled")), false);
										var form = new CreditOrDebitCard(true, ebt);
										var dlgResult = form.ShowDialog(ApplicationClient.ApplicationMainForm);
										form.Dispose();
										// The dialog answers map as Yes → Credit, No → Debit and
										// OK → Ebt. Any other result, such as closing the dialog,
										// aborts the tender.
										if (dlgResult != DialogResult.Yes && dlgResult != DialogResult.No && dlgResult != DialogResult.OK)
										{
											isProcessing = false;
											return;
										}

										UserSelectedCard = dlgResult == DialogResult.Yes ? ValnoLia.Common.Enums.CardPaymentType.Credit : ValnoLia.Common.Enums.CardPaymentType.Debit;
										UserSelectedCard = dlgResult == DialogResult.OK ? ValnoLia.Common.Enums.CardPaymentType.Ebt : UserSelectedCard;
									}
								}

							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception ends the click without tendering. The type, message, stack,
				// exception data, both step counters and null pinpad or slip state are serialized
				// to JSON with Json.NET and sent through TrackClientError.
				isProcessing = false;
				StackTrace stackTrace = new StackTrace(ex, true);
				var exceptionDictionary = new System.Collections.Generic.Dictionary<string, string>
				{
					{"Type", ex.GetType().ToString()},
					{"Message", ex.Message},
					{"StackTrace", stackTrace.ToString()},
					{"Source", ex.Source }
				};
				foreach (System.Collections.DictionaryEntry item in ex.Data)
				{
					exceptionDictionary.Add(item.Key.ToString(), item.Value.ToString());
				}

				// Frame 0 is where the exception was thrown. Without debug symbols the line number
				// reads 0 and the file name is null.
				StackFrame sf = stackTrace.GetFrame(0);
				exceptionDictionary.Add("FileLineNumber", sf.GetFileLineNumber().ToString());
				exceptionDictionary.Add("GetFileName", sf.GetFileName());
				exceptionDictionary.Add("Step", step.ToString());
				exceptionDictionary.Add("Step2", step2.ToString());
				if (_documentCashRegister.PinPad == null)
				{
					exceptionDictionary.Add("_documentCashRegister.PinPad", "null");
				}
				if (oSlip == null)
				{
					exceptionDictionary.Add("oSlip", "null");
				}
				else if (oSlip.CardsAuthorized == null)
				{
					exceptionDictionary.Add("oSlip.CardsAuthorized", "null");
				}
				var json = Newtonsoft.Json.JsonConvert.SerializeObject(exceptionDictionary, Newtonsoft.Json.Formatting.Indented);
				WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Service.Contract.IServiceFacade>().ServiceOperation(c => c.TrackClientError("TenderScreenError", json));
				return;
			}
			// Reached only when the try block finishes without an early return. This is also the
			// path when cards are already authorized or no card amount is entered.
			Tender(true);
			isProcessing = false;
		}

		/// <summary>
		/// Runs only when a card amount is entered and the shared pinpad processes on the terminal.
		/// It hands the pinpad three callbacks: one opens the void/refund form, one shows a wait
		/// dialog and one closes it.
		/// </summary>
		private void PaxCheckPendingTransaction()
		{
			if (IsCreditAmountPresent() && CheckProcessOnTerminal())
				PinPadDirector.PinPad.CheckPendingTransaction(
					() =>
					{
						var form = new ValnoLia.Client.Opos.VoidOrRefundPaxTransaction();
						form.ShowDialog();
					},
					() => ShowWaitDialog("Initializing terminal... Please wait"),
					CloseWaitDialog);
		}

		/// <summary>
		/// Returns true if pinpad is initialized with property ProcessOnTerminal is set to true
		/// </summary>
		private bool CheckProcessOnTerminal()
		{
			return PinPadDirector.PinPad != null && PinPadDirector.PinPad.ProcessOnTerminal;
		}

        /// <summary>
        /// Reads the pinpad port from the local configuration XML and asks the service for the
        /// matching IP. If the current pinpad's port lacks that IP, the last retry failed, or no IP
        /// came back, it rebuilds PinPadDirector's pinpad and handles any pending payment.
        /// </summary>
        private void ReconnectPaxPinpad()
        {
            string IpAddress;
            string SerialPort;
            XmlDocument xmlConfigDoc = new XmlDocument();

            // With no local configuration file, the current pinpad is left as it is.
            if (!System.IO.File.Exists(MelreVex.Configuration.Core.UIP.ConfigurationExplorerConfig.LocalFilePath))
            {
                return;
            }
            xmlConfigDoc.Load(MelreVex.Configuration.Core.UIP.ConfigurationExplorerConfig.LocalFilePath);

            // A missing port node leaves an empty serial port, which is still passed to the IP
            // lookup.
            SerialPort = string.Empty;
            if (xmlConfigDoc.SelectSingleNode("/NewDataSet/TransportValue[Name=\"POSEquipmets.PinPadPort\"]/Value") != null)
            {
                SerialPort = xmlConfigDoc.SelectSingleNode("/NewDataSet/TransportValue[Name=\"POSEquipmets.PinPadPort\"]/Value").InnerText;
            }

            IpAddress = ValnoLia.Documents.UI.Service.ServiceHelper.ReturnPaxIpBySerial(SerialPort);
            if (_documentCashRegister.PinPad != null)
            {
                // Contains("") is always true, so the explicit empty-IP check is what forces the
                // rebuild when no IP is found.
                if ( !_documentCashRegister.PinPad.Port.Contains(IpAddress) || pinpadNotReady || string.IsNullOrEmpty(IpAddress))
                {
                    // The initialization flag is cleared and the pinpad is set to null before
                    // InitializePinPad, so a new instance is created.
                    PinPadDirector.SetPinPadInitializationProcess(false);
                    PinPadDirector.PinPad = null;
                    PinPadDirector.InitializePinPad();
                    PinPadDirector.ClearTextLines();

                    if (PinPadDirector.PinPad.HasPendingPayment)
                    {
                        CheckPendingPaymentNonPreAuthorized();
                    }
                }
            }



        }

        /// <summary>
        /// Does nothing unless the pinpad captures signatures. It asks for another signature and
        /// shows the capture screen modally, and only an OK result converts the pinpad's Signature
        /// data into an image.
        /// </summary>
        private void GetSignatureforTransaction(int receiptID)
		{
			if (_documentCashRegister.PinPad.SupportsSignatureCapture)
			{
				Application.DoEvents();
				Application.DoEvents();
				System.Drawing.Image sig = null;
				System.Drawing.ImageConverter ic = new System.Drawing.ImageConverter();
				var tys = new FinalSignatureScreen(_documentCashRegister.PinPad);
				if (tys != null)
				{
					_documentCashRegister.PinPad.RequestAdditionalSignature();
					if (tys.ShowDialog(this) == DialogResult.OK)
					{
						sig = (System.Drawing.Image)ic.ConvertFrom(_documentCashRegister.PinPad.Signature);
					}
					// Sent after the dialog whatever its result, so the pinpad leaves the
					// signature prompt even on cancel.
					_documentCashRegister.PinPad.SendOffline();
					tys.Dispose();
				}

				if (sig != null)
				{
					// The image bytes are Base64-encoded and posted against the receipt.
					string signature = Convert.ToBase64String(ImageToByteArray(sig));
					sig.Dispose();
					PostFinalSignatureTransaction(receiptID, signature);
				}
			}
		}

        /// <summary>
        /// Returns false on a non-zero response status. Otherwise it parses the response XML and
        /// returns true only when the first row's ErrorMessage column holds the string "true".
        /// </summary>
        private bool PostFinalSignatureTransaction(int receiptID, string signature)
        {
            RequestMessage postFinalSignatureTransactionRequest = new RequestMessage("SalesSpec.PostFinalSignatureTransaction");
            postFinalSignatureTransactionRequest.addParameter("SaleTransactionID", receiptID);
            postFinalSignatureTransactionRequest.addParameter("CustomerSignature", signature);
            postFinalSignatureTransactionRequest.addParameter("SessionHash", _sessionhash);
            using (ProcessorForm processorForm = new ProcessorForm())
            {
                string responseString = processorForm.ProcessRequest(postFinalSignatureTransactionRequest.ToString());
                ResponseMessage response = ResponseMessage.RestoreObject(responseString);
                DataSet ds = new DataSet();
                if (response.Status != 0)
                {
                    return false;
                }
                ds.ReadXml(new System.IO.StringReader(response.Data));
                return ds.Tables[0].Rows[0].Field<string>("ErrorMessage") == "true";
            }
        }

        #endregion
        /// <summary>
        /// Reads Visible through the component's property descriptor rather than the Visible
        /// getter, and returns true when ShouldSerializeValue reports false. A component with no
        /// Visible property makes pd null and this throws.
        /// </summary>
        bool GetVisible(object component)
		{
			PropertyDescriptorCollection pdc;
			pdc = TypeDescriptor.GetProperties(component);
			PropertyDescriptor pd;
			pd = pdc.Find("Visible", true);
			return !pd.ShouldSerializeValue(component);
		}

        /// <summary>
        /// Checks only the first CurrencyBox inside each child of layoutPanel. It is true when any
        /// positive box has IsShowInPaymentInfo set in its payment-info row; zero and negative
        /// amounts are ignored.
        /// </summary>
        private bool IsPaymentInfoStepRequired()
        {
            bool isRequired = false;
            layoutPanel.Controls.Cast<Control>().ForEach(c =>
            {
                var box = c.Controls.OfType<CurrencyBox>().FirstOrDefault();
                if (box != null && box.Value > 0)
                {
                    if (GetPaymentInfoForControl(box).Field<bool>("IsShowInPaymentInfo"))
                    {
                        isRequired = true;
                    }
                }
            });
            return isRequired;
        }

        /// <summary>
        /// True when the first CurrencyBox of any layoutPanel child holds a positive amount. The
        /// scan visits every child rather than stopping at the first hit.
        /// </summary>
        private bool IsTenderNonEmpty()
        {
            bool isRequired = false;
            layoutPanel.Controls.Cast<Control>().ForEach(c =>
            {
                var box = c.Controls.OfType<CurrencyBox>().FirstOrDefault();
                if (box != null && box.Value > 0)
                {
                    isRequired = true;
                }
            });
            return isRequired;
        }

		/// <summary>
		/// Uses the same non-zero test as the credit check in btnTender_Click, so negative amounts
		/// count as present.
		/// </summary>
		private bool IsCreditAmountPresent()
        {
			return txtCredit.Value != 0.0M
				|| txtCreditSplit1.Value != 0.0M
				|| txtCreditSplit2.Value != 0.0M
				|| txtCreditSplit3.Value != 0.0M
				|| txtCreditSplit4.Value != 0.0M;
        }

        #region GateWay properties
        /// <summary>
        /// Requests the key for the default store and the slip's terminal, returning the "Result"
        /// table. It returns null when TryResponse rejects the raw response.
        /// </summary>
        private ResponseMessage RequestPublicKey()
        {
            RequestMessage requestPublicKeyRequest = new RequestMessage("SalesSpec.RequestPublicKey");
            requestPublicKeyRequest.addParameter("StoreID", ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE);
            requestPublicKeyRequest.addParameter("TerminalID", oSlip.TerminalID);
            requestPublicKeyRequest.addReturnTable("Result");
            using (ProcessorForm processorForm = new ProcessorForm())
            {
                string response = processorForm.ProcessRequest(requestPublicKeyRequest.ToString());
                ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);
                if (processorForm.TryResponse(response))
                {
                    return responseMessage;
                }
                return null;
            }
        }
#endregion

		/// <summary>
		/// Tests only for null, so the NO_CUSTOMER placeholder passes.
		/// </summary>
		private bool ValidateIfCustomerSelected()
		{
			if (_documentCashRegister.Customer == null)
			{
				MessageBox.Show("Please select customer first.", WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Dereferences Customer without a null check, so ValidateIfCustomerSelected has to pass
		/// first. The billing type must be one of the three listed and ReferenceNumber must be
		/// non-empty.
		/// </summary>
		private bool ValidateCustomer()
		{
			if (!new int[] { (int)ValnoLia.Common.Enums.CustomerBillingType.PrivateLabel, (int)ValnoLia.Common.Enums.CustomerBillingType.QUAVONIX, (int)ValnoLia.Common.Enums.CustomerBillingType.QUAVONIXPrivateLabel }.Contains(_documentCashRegister.Customer.CustomerBillingTypesID)
			|| string.IsNullOrEmpty(_documentCashRegister.Customer.ReferenceNumber))
			{
				MessageBox.Show("POS Customer does not have account number which is required for BTA payment or customer billing type is not supported.", WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			return true;
		}

		#region Toast Proprties
		/// <summary>
		/// Loaded on first read for the logged-in store and CRRN, then reused for the form's
		/// lifetime. A null result is fetched again on each read.
		/// </summary>
		private DataSet GatewayProps
		{
			get
			{
				if (_gatewayProps == null)
				{
					_gatewayProps = GetTAGatewayProperties(Config.LOGINED_STORE.ToString(), Config.CRRN);
				}
				return _gatewayProps;
			}
		}

		/// <summary>
		/// Returns prop_value of the first row named TAKeyId in the first table, or null when there
		/// is no table or no such row.
		/// </summary>
		private string TAKeyId
		{
			get
			{
				if (GatewayProps.Tables.Count > 0)
				{
					DataRow[] dr = GatewayProps.Tables[0].Select("Prop_Name = 'TAKeyId'");
					if (dr.Length > 0)
					{
						return Convert.ToString(dr[0]["prop_value"]);
					}
				}
				return null;
			}
		}
		/// <summary>
		/// Example: a prop_value of "1" gives true and "0" gives false. A missing table or row also
		/// gives false.
		/// </summary>
		private bool TAActivated
		{
			get
			{
				if (GatewayProps.Tables.Count > 0)
				{
					DataRow[] dr = GatewayProps.Tables[0].Select("Prop_Name = 'TAActivated'");
					if (dr.Length > 0)
					{
						return Convert.ToInt32(dr[0]["prop_value"]) == 1;
					}
				}
				return false;
			}
		}

		#endregion

	}
}
