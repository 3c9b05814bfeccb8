/*
 * Prints a cash pickup receipt on a POS printer as two-column text, followed by wrapped notes.
 * Labels are padded into a left column and values are right-aligned to the end of the line. Print
 * sets the column-width fields from the printer width before it prints any line, and the helper
 * methods rely on those fields.
 */
using ValnoLia.Client.PosPrinter;
using System;
using System.Linq;

namespace WirelessClient.Manage.CashRegisterReceipt
{
	class CashPickUpPOSPrinter : PosPrinter
	{
		private readonly ReceiptInfo _receiptInfo;
		int iPad41, iPad42, iPad43, iPad241, iPad242, iPad243, padLeft;

		public CashPickUpPOSPrinter(ReceiptInfo receiptInfo, string printerName) :
			base(printerName, 9)
		{
			PrintImage = false;
			_receiptInfo = receiptInfo;
		}

		/// <summary>
		/// Prints a given slip
		/// </summary>
		public override bool Print()
		{
			// printing is started
			BeginPrint();

			// Printers narrower than 37 characters get an 11-character label column, and wider
			// ones get 17.
			if (iWidth < 37)
			{
				iPad41 = 11;
				iPad241 = 10;
			}
			else
			{
				iPad41 = 17;
				iPad241 = 16;
			}
			// calculate padding required
			iPad42 = (iWidth - iPad41) / 2;
			iPad242 = (iWidth - iPad241) / 2;
			iPad43 = iWidth - iPad41 - iPad42;
			iPad243 = iWidth - iPad241 - iPad242;
			// padLeft always equals iWidth - iPad41, so a label plus its value fills exactly one
			// line. For iWidth 40: iPad42 = 11, iPad43 = 12 and padLeft = 23.
			padLeft = iPad42 + iPad43;

			PrintLine("CASH PICKUP RECEIPT", PrinterAlignment.Center);
			PrintLine("Operation #  " + _receiptInfo.Id, PrinterAlignment.Center);
			PrintEmpty();
			PrintLine("".PadRight(iWidth, '-'));

			PrintCustomLine("Store", _receiptInfo.Store);
			PrintCustomLine("Register", _receiptInfo.Register);
			PrintCustomLine("Employee", _receiptInfo.Employee);

			PrintLine("Time".PadRight(iPad41) + _receiptInfo.DateTime.ToLongTimeString().PadLeft(padLeft));
			PrintEmpty();

			PrintLine("Date".PadRight(iPad41) + _receiptInfo.DateTime.Date.ToString("d").PadLeft(padLeft));
			PrintEmpty();

			// The decimal is printed in its default string form after a dollar sign, e.g. $25.50.
			PrintLine("Amount".PadRight(iPad41) + ("$" + _receiptInfo.Amount).PadLeft(padLeft));

			PrintEmpty();

			// A null pickup type prints as an empty value column.
			PrintLine("Reason".PadRight(iPad41) + (_receiptInfo.CashPickupType ?? "").PadLeft(padLeft));

			PrintLine("".PadRight(iWidth, '-'));

			PrintNotes();

			return EndPrint();
		}

		private void PrintNotes()
		{
			// Notes wrap to the full printer width, not to the value column. The closing separator
			// is printed only when there are notes.
			if (!string.IsNullOrEmpty(_receiptInfo.Notes))
			{
				var notes = PrepareText(_receiptInfo.Notes, iWidth);
				PrintLine(notes[0].PadRight(iPad41));

				// The index filter drops the first wrapped line, which was already printed above.
				var notesSkipFirst = notes.Where((val, indx) => indx != 0).ToArray();
				foreach (string line in notesSkipFirst)
				{
					PrintLine(line.PadRight(iPad41));
				}
				PrintLine(("".PadRight(iWidth, '-')));
			}
		}

		private void PrintCustomLine(string lineName, string value)
		{
			// The value wraps to the width left after the label column, and continuation
			// lines are printed under the value column.
			var lineValues = PrepareText(value, iWidth - iPad41);
			PrintLine(lineName.PadRight(iPad41) + lineValues[0].PadLeft(padLeft));
			var notesSkipFirst = lineValues.Where((val, indx) => indx != 0).ToArray();
			foreach (string line in notesSkipFirst)
			{
				PrintLine("".PadRight(iPad41) + line.PadLeft(padLeft));
			}
			PrintEmpty();
		}
	}
}
