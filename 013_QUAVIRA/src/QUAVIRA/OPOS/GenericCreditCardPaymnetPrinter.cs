/*
 * Prints a credit-card sales slip for each card in Cards whose CardType is at least 1, sending
 * every line through the base class's PrintLine with a "C" or "L" alignment code. PrintReceipt
 * combines receipt-level state inherited from GenericPosPrinterBase (store header, transaction ID,
 * EMV fields, device mode) with per-card CardData, so callers must set those members,
 * TotalCreditCardAmount and OrderID before calling it. The amount's sign picks a purchase or
 * refund header. The transaction ID decides between a retain-this-copy note and a signature and
 * agreement footer. EMV cardholder verification decides whether a signature line and agreement
 * text appear. The static helpers trim a card number and classify it by its prefix.
 */
using Nst;
using System;
using System.Linq;
using static WW.Common.Data.WirelessDataSet;

namespace QUAVIRA.OPOS
{
	public class GenericCreditCardPaymnetPrinter : GenericPosPrinterBase
	{
		private string vTotalCreditCardAmount = "";
		private string orderID = "";
		protected System.Drawing.Image[] customerSignature;
		private bool verifiedByPin = false;
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sPOSPrinterName"></param>
		public GenericCreditCardPaymnetPrinter(string sPOSPrinterName)
			: base(sPOSPrinterName)
		{
		}

		/// <summary>
		/// Returns a Correctly formatted Card Number.
		/// </summary>
		/// <param name="sCCN"></param>
		/// <returns></returns>
		public static string FormatCreditCardNumber(string sCCN)
		{
			// Only trims surrounding whitespace, so the number is otherwise printed exactly as
			// given; a null argument throws.
			return sCCN.Trim();
		}

		/// <summary>
		/// This function will return the Card Type, taking the first few numbers of the Card as a parameter.
		/// </summary>
		/// <param name="sCCN">Card Number</param>
		/// <returns></returns>
		public static string IdentifyCreditCardType(string sCCN)
		{
			//Determine Card Type by the First Number(s) of the Card
			if (sCCN[0] == '4')
				return "VISA";
			else if (sCCN.Substring(0, 2) == "34" || sCCN.Substring(0, 2) == "37")
				return "AMEX";
			else if (sCCN.Substring(0, 2) == "51" || sCCN.Substring(0, 2) == "52" || sCCN.Substring(0, 2) == "53" || sCCN.Substring(0, 2) == "54" || sCCN.Substring(0, 2) == "55" || sCCN.Substring(0, 2) == "56" || sCCN.Substring(0, 2) == "57")
				return "MasterCard";
			else if (sCCN.Substring(0, 4) == "6011")
				return "DISCOVER";
			else if (sCCN.Substring(0, 3) == "300" || sCCN.Substring(0, 3) == "301" || sCCN.Substring(0, 3) == "302" || sCCN.Substring(0, 3) == "303" || sCCN.Substring(0, 3) == "304" || sCCN.Substring(0, 3) == "305" || sCCN.Substring(0, 2) == "36" || sCCN.Substring(0, 2) == "38")
				return "Diners Club";
			else if (Convert.ToInt32(sCCN.Substring(0, 4)) >= 3528 && Convert.ToInt32(sCCN.Substring(0, 4)) <= 3589)
				return "JCB";
			else
				return "";
		}

		/// <summary>
		/// PrintReceipt function to be called when Finalizing Credit Card Sales.
		/// </summary>
		public override void PrintReceipt()
		{
			// The device mode is the second entry of dev_mode when it has exactly two entries; any
			// other shape falls back to Wide.
			string deviceMode;

			if (dev_mode.Length == 2)
			{
				deviceMode = dev_mode[1];
			}
			else
			{
				deviceMode = "Wide";
			}

            // This is the printer's column count, used later only to decide whether the configured
            // cardholder agreement must be wrapped.
            int wide = this.oPOSPrinterInfo.ColumnsNumber;

            // Every left-aligned label is padded to this width before its value: Typical 12, Wide
            // 25, any other mode 15. For example, in Wide mode the localized Cashier1 text is
            // padded to 25 characters and the cashier name follows.
            int labelWst;
			if (deviceMode == "Typical")
				labelWst = 12;
			else if (deviceMode == "Wide")
				labelWst = 25;
			else
				labelWst = 15;

			// Each qualifying card gets a complete slip, header included; cards with CardType
			// below 1 print nothing.
			foreach (CardData cd in Cards)
			{
				if (cd.CardType >= 1)
				{
					if (CompanyName.Length > 0)
						PrintLine(CompanyName, "C");

					if (StoreName.Length > 0)
						PrintLine(StoreName, "C");

					if (StoreAddress.Length > 0)
						PrintLine(StoreAddress, "C");

					if (StoreCity.Length > 0)
						PrintLine(StoreCity + ", " + StoreState + " " + StoreZip, "C");

					if (StorePhone.Length > 0)
						PrintLine(GetLocalizedPosLabel("Phone") + StorePhone, "C");

					if (StoreFax.Length > 0)
						PrintLine(GetLocalizedPosLabel("Fax") + StoreFax, "C");

					PrintLine("", "L");
					decimal totalAmount;
					totalAmount = new decimal();
					// The amount text may carry a dollar sign and accounting parentheses:
					// "$(12.50)" becomes "-12.50" and parses to -12.50, which prints REFUND. If
					// parsing fails, totalAmount stays zero and the slip is labelled PURCHASE.
					decimal.TryParse(TotalCreditCardAmount.Replace("$", "").Replace("(", "-").Replace(")", ""), out totalAmount);

                    if (String.IsNullOrEmpty(TotalCreditCardAmount) || totalAmount >= decimal.Zero)
                        PrintLine(GetLocalizedPosLabel("PURCHASE"), "C");
                    else PrintLine(GetLocalizedPosLabel("REFUND"), "C");

                    // A voided sale gets a Void banner framed by blank lines, in addition to the
                    // purchase or refund header.
                    if (Voided)
					{

						PrintLine("", "L");
						PrintLine(GetLocalizedPosLabel("Void"), "C");
						PrintLine("", "L");
					}

					PrintLine("", "L");
					// A TransactionID of "0" counts as absent, and only then is OrderID printed
					// instead. The same test later chooses between the retain-this-copy note and
					// the signature footer.
					if (!String.IsNullOrEmpty(TransactionID) && TransactionID != "0")
					{
						if (TransactionID.Length > 0)
							PrintLine(GetLocalizedPosLabel("Transaction#").PadRight(labelWst) + TransactionID, "L");
					}
					else if (!string.IsNullOrEmpty(OrderID))
					{
						PrintLine(GetLocalizedPosLabel("OrderID").PadRight(labelWst) + OrderID, "L");
					}
					PrintLine(GetLocalizedPosLabel("TranDate").PadRight(labelWst) + TransactionDateTime.DateTime.ToShortDateString(), "L");
					PrintLine(GetLocalizedPosLabel("TranTime").PadRight(labelWst) + TransactionDateTime.DateTime.ToLongTimeString(), "L");

					// The register ID is printed only together with a non-empty cashier.
					if (Cashier.Length > 0)
					{
						PrintLine(GetLocalizedPosLabel("Cashier1").PadRight(labelWst) + Cashier, "L");
						PrintLine(GetLocalizedPosLabel("Register1").PadRight(labelWst) + RegisterID, "L");
					}
					if (CheckNumber.Length > 0)
					{
						PrintLine(GetLocalizedPosLabel("Check#1").PadRight(labelWst) + CheckNumber, "L");
					}
					if (GiftCardNumber.Length > 0)
					{
						PrintLine(GetLocalizedPosLabel("GiftCard#1").PadRight(labelWst) + GiftCardNumber, "L");
					}

					PrintLine("", "L");
					PrintLine(GetLocalizedPosLabel("Card#1").PadRight(labelWst) + FormatCreditCardNumber(cd.CreditCardNumber), "L");
					PrintLine(GetLocalizedPosLabel("CardType1").PadRight(labelWst) + cd.CreditCardType, "L");
					PrintLine(GetLocalizedPosLabel("CardHolder1").PadRight(labelWst) + cd.CreditCardHolder, "L");
					PrintLine(GetLocalizedPosLabel("CardTranStatus1").PadRight(labelWst) + cd.CreditTranStatus, "L");
					PrintLine(GetLocalizedPosLabel("AuthorizationCode1").PadRight(labelWst) + cd.CreditCardAproval, "L");

					// App Name comes from the card's EMV entries, matched by trimmed property
					// name, and the first match wins.
					if (cd.EmvData != null)
					{
						if (cd.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "AppName"))
						{
							PrintLine("App Name".PadRight(labelWst) + cd.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AppName").EmvDataSetPropertyValue.Trim(), "L");
						}
					}

					if (!string.IsNullOrEmpty(cd.EntryMethod) && cd.EntryMethod != "None")
					{
						PrintLine("Entry Method".PadRight(labelWst) + cd.EntryMethod, "L");
					}

					// An fswipe entry method, compared case-insensitively, adds an Issuer
					// authorization mode line; this check tolerates a null EntryMethod.
					if (cd.EntryMethod != null && cd.EntryMethod.Equals("fswipe", StringComparison.InvariantCultureIgnoreCase))
					{
						PrintLine("Authorization Mode".PadRight(labelWst) + "Issuer", "L");
					}

					PrintLine("", "L");
					// The currency symbol is taken from the first card in Cards for every slip,
					// while the amount is this card's own.
					PrintLine(GetLocalizedPosLabel("TotalAmount").PadRight(labelWst) + Cards.First().CurrencySymbol + " " + cd.TotalCreditCardAmount, "L");

					// Set only when the EMV CVM is Pin; a true value later suppresses the
					// cardholder agreement text.
					bool isVerifiedByPIN = false;

					if (cd.EmvData != null && cd.EmvData.Any())
					{
						PrintLine("", "L");

						// The CVM values Pin and PinBypassed each print their own centered banner;
						// other CVM values print nothing here.
						if (cd.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "CVM"))
						{
							if (cd.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "CVM").EmvDataSetPropertyValue.Trim() == "Pin")
							{
								this.PrintLine("VERIFIED BY PIN", "C");
								PrintLine("", "L");
								isVerifiedByPIN = true;
							}
						}

						if (cd.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "CVM"))
						{
							if (cd.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "CVM").EmvDataSetPropertyValue.Trim() == "PinBypassed")
							{
								PrintLine("PIN BYPASSED", "C");
								PrintLine("", "L");
							}
						}


						// Unlike the optional AID, TVR, IAD, TSI and ARC entries below,
						// AuthorizationMode is required whenever EmvData has entries, because
						// First throws InvalidOperationException if it is absent.
						PrintLine("Authorization Mode".PadRight(labelWst) + cd.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AuthorizationMode").EmvDataSetPropertyValue.Trim(), "L");

						if (cd.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "AID") != null)
						{
							PrintLine("AID".PadRight(labelWst) + cd.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AID").EmvDataSetPropertyValue.Trim(), "L");
						}

						if (cd.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "TVR") != null)
						{
							PrintLine("TVR".PadRight(labelWst) + cd.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "TVR").EmvDataSetPropertyValue.Trim(), "L");
						}

						if (cd.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "IAD") != null)
						{
							PrintLine("IAD".PadRight(labelWst) + cd.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "IAD").EmvDataSetPropertyValue.Trim(), "L");
						}

						if (cd.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "TSI") != null)
						{
							PrintLine("TSI".PadRight(labelWst) + cd.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "TSI").EmvDataSetPropertyValue.Trim(), "L");
						}

						if (cd.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "ARC") != null)
						{
							PrintLine("ARC".PadRight(labelWst) + cd.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "ARC").EmvDataSetPropertyValue.Trim(), "L");
						}

						PrintLine("", "L");
					}

					//EMV Support
					if (!string.IsNullOrEmpty(AppLabel) || !string.IsNullOrEmpty(Aid) || !string.IsNullOrEmpty(TvrARQC))
					{
						// These are receipt-level EMV fields from the base class, printed
						// independently of the per-card EmvData above; TvrARQC is left off voided
						// slips.
						if (!string.IsNullOrEmpty(AppLabel))
							PrintLine(AppLabelCaption.PadRight(labelWst) + AppLabel, "L");
						if (!string.IsNullOrEmpty(Aid))
							PrintLine(GetLocalizedPosLabel("Aid").PadRight(labelWst) + Aid, "L");
						if (!string.IsNullOrEmpty(TvrARQC) && !Voided)
							PrintLine(GetLocalizedPosLabel("TvrARQC").PadRight(labelWst) + TvrARQC, "L");
						PrintLine("", "L");
					}

					//EMV Support
					if (!string.IsNullOrEmpty(ARQC))
						PrintLine(GetLocalizedPosLabel("ARQC").PadRight(labelWst) + ARQC, "L");
					// TvrTcAcc and TcAcc print only when TvrTcAcc differs from TvrARQC, so an
					// equal value is not shown twice; ARQC has no such condition.
					if (!string.IsNullOrEmpty(TvrTcAcc) && TvrTcAcc != TvrARQC)
						PrintLine(GetLocalizedPosLabel("TvrTcAcc").PadRight(labelWst) + TvrTcAcc, "L");
					if (!string.IsNullOrEmpty(TcAcc) && TvrTcAcc != TvrARQC)
						PrintLine(GetLocalizedPosLabel("TcAcc").PadRight(labelWst) + TcAcc, "L");

					// Without a real transaction ID, the slip gets the retain-this-copy lines and
					// skips the signature, agreement and thank-you footer below.
					if (String.IsNullOrEmpty(TransactionID) || TransactionID == "0")
					{
						PrintLine("", "L");
						PrintLine(GetLocalizedPosLabel("RetainThisCopy1"), "C");
						PrintLine(GetLocalizedPosLabel("RetainThisCopy2"), "C");
					}

					////QuickChip Supplemental Data
					string supplementalData1 = EMVSupplementalData1();
					// The first two supplemental lines come from the base class and the third from
					// the card. The block and its surrounding blank lines print only if at least
					// one of them is non-empty.
					string supplementalData2 = EMVSupplementalData2();
					string supplementalData3 = cd.EMVSupplementalData3();
					if (!string.IsNullOrEmpty(supplementalData1)
						|| !string.IsNullOrEmpty(supplementalData2)
						|| !string.IsNullOrEmpty(supplementalData3))
					{
						PrintLine("", "L");
						if (!string.IsNullOrEmpty(supplementalData1))
							PrintLine(supplementalData1, "C");
						if (!string.IsNullOrEmpty(supplementalData2))
							PrintLine(supplementalData2, "C");
						if (!string.IsNullOrEmpty(supplementalData3))
							PrintLine(supplementalData3, "C");
						PrintLine("", "L");
					}

					if (!String.IsNullOrEmpty(TransactionID) && TransactionID != "0")
					{
						PrintLine("", "L");

						// With EMV data, a signature line prints only when a CVM entry exists and
						// is not Pin, PinBypassed or NoCvm; a missing CVM entry prints no
						// signature line.
						if (cd.EmvData != null && cd.EmvData.Any())
						{
							var cvm = cd.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "CVM");

							if (cvm != null && cvm.EmvDataSetPropertyValue.Trim() != "Pin" && cvm.EmvDataSetPropertyValue.Trim() != "PinBypassed" && cvm.EmvDataSetPropertyValue.Trim() != "NoCvm")
							{
								PrintLine(GetLocalizedPosLabel("Signature"), "L");
								PrintLine("", "L");
								PrintLine(deviceMode == "Wide" ? GetLocalizedPosLabel("X -35") : GetLocalizedPosLabel("X -30"), "L");
							}
						}
						else
						{
							// Without EMV data, the base-class indicators decide instead. An empty
							// CvmIndicator, S, B or G, or a CreditEnterType of F, prints the
							// signature caption and an X line, with the Wide mode choosing the
							// longer X label.
							if (String.IsNullOrEmpty(CvmIndicator) || CvmIndicator == "S" || CvmIndicator == "B" || CreditEnterType == "F" || CvmIndicator == "G")
							{
								PrintLine(GetLocalizedPosLabel("Signature"), "L");
								PrintLine("", "L");
							}
							if (String.IsNullOrEmpty(CvmIndicator) || CvmIndicator == "S" || CvmIndicator == "B" || CreditEnterType == "F" || CvmIndicator == "G")
								PrintLine(deviceMode == "Wide" ? GetLocalizedPosLabel("X -35") : GetLocalizedPosLabel("X -30"), "L");
						}

						// The agreement is skipped after PIN verification. Configured
						// Sales.CardHoldersAgreement text takes precedence and prints even on
						// voided slips. It goes out as one line when shorter than the column
						// count; otherwise makeMultiLine splits it to that width.
						if (!isVerifiedByPIN)
						{
							if (!String.IsNullOrEmpty(System.Convert.ToString(MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.CardHoldersAgreement"))))
							{
								object mmcca = MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.CardHoldersAgreement");
								string mmcsa = mmcca.ToString();

								if (mmcsa.Length < wide)
								{
									PrintLine(mmcsa, "L");
								}
								else
								{
									string[] linearr = makeMultiLine(mmcsa, wide);

									for (int i = 0; i < linearr.Length; i++)
									{
										PrintLine(linearr[i], "L");
									}
								}

							}
							else if (!Voided)
							{
								// The built-in agreement uses the same sign test as the header, so
								// it appears only on non-voided purchases. Modes other than Wide
								// print another X line first and then the short wording.
								if (String.IsNullOrEmpty(TotalCreditCardAmount) || totalAmount >= decimal.Zero)
								{
									if (deviceMode == "Wide")
									{
										PrintLine(GetLocalizedPosLabel("BuyerAgrees1"), "L");
										PrintLine(GetLocalizedPosLabel("BuyerAgrees2"), "L");
										PrintLine(GetLocalizedPosLabel("BuyerAgrees3"), "L");
									}
									else
									{
										PrintLine(GetLocalizedPosLabel("X -30"), "L");
										PrintLine(GetLocalizedPosLabel("BuyerAgrees1Short"), "L");
										PrintLine(GetLocalizedPosLabel("BuyerAgrees2Short"), "L");
										PrintLine(GetLocalizedPosLabel("BuyerAgrees3Short"), "L");
									}
								}
							}
						}

						PrintLine("", "L");
						PrintLine("", "L");
						PrintLine(GetLocalizedPosLabel("ThankForShopping"), "C");
						PrintLine("", "L");
						PrintLine("", "L");
					}
				}
			}
		}

		/// <summary>
		/// Stored as text. PrintReceipt strips "$", "(" and ")" from it only to find the sign,
		/// while the printed amount is each card's own TotalCreditCardAmount.
		/// </summary>
		public string TotalCreditCardAmount
		{
			get { return vTotalCreditCardAmount; }
			set { vTotalCreditCardAmount = value; }
		}
		/// <summary>
		/// Printed as the slip's identifier only when TransactionID is empty or "0".
		/// </summary>
		public string OrderID
		{
			get { return orderID; }
			set { orderID = value; }
		}

		public System.Drawing.Image[] CustomerSignature
		{
			get { return customerSignature; }
			set { customerSignature = value; }
		}
	}
}
