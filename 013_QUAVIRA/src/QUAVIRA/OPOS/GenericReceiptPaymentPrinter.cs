/*
 * Builds and prints a payment or refund receipt through the base POS printer class. Callers set
 * ReceiptType, Account and the other fields, then queue payment rows with AddPayment, which stores
 * each row as a "title^amount" string in the items list. PrintReceipt reads those rows together
 * with the header, customer and card data, lays them out in columns sized by the receipt width
 * mode in dev_mode, and ends with Cut. All AddPayment calls must therefore come before
 * PrintReceipt.
 */
using System;
using System.Globalization;

namespace QUAVIRA.OPOS
{
	public class GenericReceiptPaymentPrinter:GenericPosPrinterBase
	{
		/// <summary>
		/// PrintReceipt prints a title only for these two values. The table heading checks only for
		/// PAYMENT_RECEIPT, so any other value gets no title and the "Refunds" heading.
		/// </summary>
		public const int PAYMENT_RECEIPT=0;
		public const int REFUND_RECEIPT=1;

		private int vReceiptType=PAYMENT_RECEIPT;
		private string vPreviousBalance="";
		private string vNewBalance="";
		/// <summary>
		/// Defaults to empty so that PrintReceipt's Length test skips the SoldTo line. A null value
		/// would make that test throw.
		/// </summary>
		private string vAccount="";

		/// <param name="sPOSPrinterName">
		/// POSPrinter Device name. 
		/// It can be logical name, like what we have in POS configuration: 
		/// 		for instance,EPPlus1.POSPrinter
		/// or it can be physical device name, like what we have in driver configuraiton:
		/// 		for instance EPPlus1
		/// </param>
		public GenericReceiptPaymentPrinter(string sPOSPrinterName):
			base(sPOSPrinterName)
		{
		}

		public string PreviousBalance
		{
			get{return vPreviousBalance;}
			set{vPreviousBalance=value;}
		}

		public string NewBalance
		{
			get{return vNewBalance;}
			set{vNewBalance=value;}
		}

		public string Account
		{
			get{return vAccount;}
			set{vAccount=value;}
		}

		public int ReceiptType
		{
			get{return vReceiptType;}
			set{vReceiptType=value;}
		}

		public string Disclaimer1{get;set;}
		public string Disclaimer2{get;set;}
		public string Disclaimer1Align{get;set;}
		public string Disclaimer2Align{get;set;}

		/// <summary>
		/// Codes 1/5, 2/6, 3/7, 4/8 and 10/11 map to the same titles, and 9 is Change. Any other
		/// code leaves the title empty, so the amount is still listed with a blank label.
		/// </summary>
		public void AddPayment(int pType,decimal amount)
		{
			string s="";
			switch(pType)
			{
				case 1: s="Cash"; break;
				case 2: s="Credit"; break;
				case 3: s="Check"; break;
				case 4: s="Store Account"; break;
				case 5: s="Cash"; break;
				case 6: s="Credit"; break;
				case 7: s="Check"; break;
				case 8: s="Store Account"; break;
				case 9: s="Change"; break;
				case 10: s="Gift Card"; break;
				case 11: s="Gift Card"; break;
			}
			AddPayment(s,amount);

		}
		public void AddPayment(string sPaymentTitle,decimal amount)
		{
			// An amount is listed only if it does not round to zero in the current culture's
			// currency digits, so amounts that round to zero cents are dropped; the test relies
			// on the current culture's currency format.
			if(Math.Round(amount,CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalDigits,MidpointRounding.AwayFromZero)!=0m)
			{
				// PrintReceipt splits this row on '^' and prints only the first two pieces, so a
				// title must not contain '^'. For example, under an en-US culture,
				// AddPayment("Cash", 12.5m) stores "Cash^$12.50".
				items.Add(sPaymentTitle+"^"+ amount.ToString("C"));
			}
		}

		public override void PrintReceipt()
		{
			int fisrtLeftPadding;
			int secondLeftPadding;
			int valueRightPadding;
			int columnsNumber = oPOSPrinterInfo.ColumnsNumber;
			string receiptWidth;
			// The width name is the second entry of a two-entry dev_mode. Any other length falls
			// back to "Wide".
			if(dev_mode.Length==2)
			{
				receiptWidth=dev_mode[1];
			}
			else
			{
				receiptWidth="Wide";
			}
			// The paddings set the label column, the payment-title column and the right-aligned
			// amount column. Typical gives 22+9=31 characters per payment row, Narrow gives
			// 28+12=40, and Wide or any unrecognized name gives 40+15=55.
			if(receiptWidth=="Typical")
			{
				fisrtLeftPadding=12;
				secondLeftPadding=22;
				valueRightPadding=9;
			}
			else if(receiptWidth=="Narrow")
			{
				fisrtLeftPadding=15;
				secondLeftPadding=28;
				valueRightPadding=12;
			}
			else
			{
				fisrtLeftPadding=25;
				secondLeftPadding=40;
				valueRightPadding=15;
			}

			// Each header line prints only when its field is non-empty. The city line also adds
			// state and zip, whether or not those are empty.
			if(CompanyName.Length>0)
			{
				PrintLine(CompanyName,"C");
			}
			if(StoreName.Length>0)
			{
				PrintLine(StoreName,"C");
			}

			if(StoreAddress.Length>0)
			{
				PrintLine(StoreAddress,"C");
			}
			if(StoreCity.Length>0)
			{
				PrintLine(StoreCity+", "+StoreState+" "+StoreZip,"C");
			}

			if(StorePhone.Length>0)
			{
				PrintLine(GetLocalizedPosLabel("Phone")+StorePhone,"C");
			}
			if(StoreFax.Length>0)
			{
				PrintLine(GetLocalizedPosLabel("Fax")+StoreFax,"C");
			}

			PrintLine("","L");
			if(ReceiptType==PAYMENT_RECEIPT)
			{
				PrintLine(GetLocalizedPosLabel("PaymentReceipt"),"C");
			}
			if(ReceiptType==REFUND_RECEIPT)
			{
				PrintLine(GetLocalizedPosLabel("RefundReceipt"),"C");
			}
			// A voided receipt gets a centered Void label between blank lines. Further down, it
			// also suppresses the TvrARQC line.
			if(Voided)
			{
				PrintLine("","L");
				PrintLine(GetLocalizedPosLabel("Void"),"C");
				PrintLine("","L");
			}

			PrintLine("","L");
			if(this.TransactionID.Length>0)
			{
				PrintLine(GetLocalizedPosLabel("Transaction#").PadRight(fisrtLeftPadding)+TransactionID,"L");
			}
			if(this.Account.Length>0)
			{
				PrintLine(GetLocalizedPosLabel("SoldTo").PadRight(fisrtLeftPadding)+Account,"L");
			}

			if(CustomerAddress.Length>0)
			{
				PrintLongText2("Address:",fisrtLeftPadding,this.CustomerAddress,secondLeftPadding);
			}
			if(CustomerPhone.Length>0)
			{
				PrintLine("Phone#:".PadRight(fisrtLeftPadding)+CustomerPhone,"L");
			}
			if(CustomerRefNumber.Length>0)
			{
				PrintLine(GetLocalizedPosLabel("CustomerAccountNo").PadRight(fisrtLeftPadding)+CustomerRefNumber,"L");
			}
			PrintLine(GetLocalizedPosLabel("TranDate").PadRight(fisrtLeftPadding)+
				TransactionDateTime.DateTime.ToShortDateString(),"L");
			PrintLine(GetLocalizedPosLabel("TranTime").PadRight(fisrtLeftPadding)+
				TransactionDateTime.DateTime.ToLongTimeString(),"L");

			// The register line is tied to the cashier check, so it prints only when a cashier is
			// set.
			if(Cashier.Length>0)
			{
				PrintLine(GetLocalizedPosLabel("Cashier1").PadRight(fisrtLeftPadding)+Cashier,"L");
				PrintLine(GetLocalizedPosLabel("Register1").PadRight(fisrtLeftPadding)+RegisterID,"L");
			}
            if (CheckNumber.Length > 0)
			{
				PrintLine(GetLocalizedPosLabel("Check#1").PadRight(fisrtLeftPadding)+CheckNumber,"L");
			}

			if(GiftCardNumber.Length>0)
			{
				PrintLine(GetLocalizedPosLabel("GiftCard#1").PadRight(fisrtLeftPadding)+GiftCardNumber,"L");
			}

			PrintLine("","L");
			// Prints one block per card with each non-empty field, and a blank line after each
			// card.
			foreach(CardData c in Cards)
			{
				if(c.CreditCardNumber.Length>0)
				{
					PrintLine(GetLocalizedPosLabel("Card#1").PadRight(fisrtLeftPadding)+GenericCreditCardPaymnetPrinter.FormatCreditCardNumber(c.CreditCardNumber),"L");
				}
				if(c.CreditCardType.Length>0)
				{
					PrintLine(GetLocalizedPosLabel("CardType1").PadRight(fisrtLeftPadding)+c.CreditCardType,"L");
				}
				if(c.CreditCardHolder.Length>0)
				{
					PrintLine(GetLocalizedPosLabel("CardHolder1").PadRight(fisrtLeftPadding)+c.CreditCardHolder,"L");
				}
				if(c.CreditTranStatus.Length>0)
				{
					PrintLine(GetLocalizedPosLabel("CardTranStatus").PadRight(fisrtLeftPadding)+c.CreditTranStatus,"L");
				}
				if(c.CreditCardAproval.Length>0)
				{
					PrintLine(GetLocalizedPosLabel("AuthorizationCode1").PadRight(fisrtLeftPadding)+c.CreditCardAproval,"L");
				}
				PrintLine("","L");

			}
						
			if(ReceiptType==PAYMENT_RECEIPT)
			{
				PrintLine(GetLocalizedPosLabel("Payments").PadRight(secondLeftPadding)+
					GetLocalizedPosLabel("Amount").PadLeft(valueRightPadding),"L");
			}
			else
			{
				PrintLine(GetLocalizedPosLabel("Refunds").PadRight(secondLeftPadding)+
					GetLocalizedPosLabel("Amount").PadLeft(valueRightPadding),"L");
			}
			
			// The separator spans the printer's full column count, which can differ from the row
			// width computed from the paddings.
			PrintLine("".PadRight(columnsNumber,'-'),"L");
			for(int i=0;i<items.Count;i++)
			{
				// Row strings come from AddPayment, which always inserts '^', so props has at
				// least two entries.
				string[] props=items[i].ToString().Split('^');
				PrintLine(props[0].PadRight(secondLeftPadding)+props[1].PadLeft(valueRightPadding),"L");
			}
			// This compares against the literal "Wide". An unrecognized width name uses the Wide
			// paddings above but takes the left-aligned branch here.
			if(receiptWidth=="Wide")
			{
				PrintLine(GetLocalizedPosLabel("-13")+" ","R");
			}
			else
			{
				PrintLine(GetLocalizedPosLabel("-13"),"L");
			}
			if(this.Total.Length>0)
			{
				// Left-padding the Total label to the title width places it just before the amount
				// column, so the total lines up under the payment amounts.
				PrintLine(GetLocalizedPosLabel("Total").PadLeft(secondLeftPadding)+Total.PadLeft(valueRightPadding),"L");
			}
			PrintLine("","L");

			PrintLine("","L");
			// AppLabel, Aid, TvrARQC, ARQC, TvrTcAcc and TcAcc are read from this printer, not
			// from c. With several cards they repeat once per card, and only f3 comes from the
			// card itself.
			foreach(CardData c in Cards)
			{
				if(!string.IsNullOrEmpty(AppLabel) || !string.IsNullOrEmpty(Aid) || !string.IsNullOrEmpty(TvrARQC))
				{
					if(!string.IsNullOrEmpty(AppLabel))
					{
						PrintLine(AppLabelCaption.PadRight(fisrtLeftPadding)+AppLabel,"L");
					}
					if(!string.IsNullOrEmpty(Aid))
					{
						PrintLine(GetLocalizedPosLabel("Aid").PadRight(fisrtLeftPadding)+Aid,"L");
					}
					if(!string.IsNullOrEmpty(TvrARQC) && !Voided)
					{
						PrintLine(GetLocalizedPosLabel("TvrARQC").PadRight(fisrtLeftPadding)+TvrARQC,"L");
					}
					PrintLine("","L");
				}
				if(!string.IsNullOrEmpty(ARQC))
				{
					PrintLine(GetLocalizedPosLabel("ARQC").PadRight(fisrtLeftPadding)+ARQC,"L");
				}

				// TvrTcAcc and TcAcc are printed only when TvrTcAcc differs from TvrARQC. When the
				// two match, neither line appears.
				if(!string.IsNullOrEmpty(TvrTcAcc) && TvrTcAcc!=TvrARQC)
				{
					PrintLine(GetLocalizedPosLabel("TvrTcAcc").PadRight(fisrtLeftPadding)+TvrTcAcc,"L");
				}

				if(!String.IsNullOrEmpty(TcAcc) && TvrTcAcc!=TvrARQC)
				{
					PrintLine(GetLocalizedPosLabel("TcAcc").PadRight(fisrtLeftPadding)+TcAcc,"L");
				}

				string f1,f2,f3;
				f1=EMVSupplementalData1();
				f2=EMVSupplementalData2();
				f3=c.EMVSupplementalData3();
				// The supplemental lines are centered inside blank lines, and the group is omitted
				// only when all three are empty.
				if(!string.IsNullOrEmpty(f1) || !string.IsNullOrEmpty(f2)|| !string.IsNullOrEmpty(f3))
				{
					PrintLine("","L");
					if(!string.IsNullOrEmpty(f1))
					{
						PrintLine(f1,"C");
					}
					if(!string.IsNullOrEmpty(f2))
					{
						PrintLine(f2,"C");
					}
					if(!string.IsNullOrEmpty(f3))
					{
						PrintLine(f3,"C");
					}
					PrintLine("","L");
				}
			}
			// The retain-copy lines appear only when at least one card is attached.
			if(Cards.Count>0)
			{
				PrintLine(GetLocalizedPosLabel("RetainThisCopy1"),"C");
				PrintLine(GetLocalizedPosLabel("RetainThisCopy2"),"C");
				PrintLine("","L");
			}
			PrintLine(GetLocalizedPosLabel("ThankForShopping"),"C");
            PrintLine("", "L");
			PrintLine("", "L");
			// A printer whose name starts with this prefix gets four more blank lines, so the
			// paper feeds further before Cut.
			if(oPOSPrinterInfo.Name.StartsWith("Tysso PRP-058"))
			{
				PrintLine("","L");
				PrintLine("","L");
				PrintLine("","L");
				PrintLine("","L");
			}

			Cut();
		}
	}

}
