/*
 * Prints one boxed prepaid-PIN ticket for each EPin queued by AddEPin, cutting after every ticket.
 * PrintReceipt first decodes dev_mode into a printer family and a width name, then maps the width
 * name to a column count. It draws a border of asterisks whose inner text is centered or padded to
 * that count. The low-level helpers write raw byte sequences straight to the base class's stream,
 * choosing one sequence for the Star family and another for every other family.
 */
using System;
using System.Collections.Generic;

namespace QUAVIRA.OPOS
{
	public class GenericEPinPosPrinter : GenericPosPrinterBase
	{
		/// <summary>
		/// Both fields are filled by DecodeDiviceMode: DevMode selects the byte sequences in the
		/// low-level helpers and DevWide the column count. They must therefore be decoded before
		/// GetWidth or any of those helpers runs.
		/// </summary>
		private string DevMode;
		private string DevWide;
		
		public struct EPin
		{
			public string CarrierName;
			public string Instructions;
			public string PinNumber;
			public string ControlNumber;
			public decimal FaceValue;
			public DateTime DateIssued;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sPOSPrinterName"></param>
		/// <param name="cut"></param>
		public GenericEPinPosPrinter(string sPOSPrinterName, bool cut)
			: base(sPOSPrinterName)
		{
		}

		/// <summary>
		/// Boxes an EPin into the inherited items list. PrintReceipt casts every entry back to
		/// EPin, so items must hold nothing else when it runs.
		/// </summary>
		public void AddEPin(string carrierName, string pinNum, string controlNum, string instr, DateTime dateIssued, decimal faceValue)
		{
			EPin pEP = new EPin();
			pEP.CarrierName = carrierName;
			pEP.PinNumber = pinNum;
			pEP.ControlNumber = controlNum;
			pEP.Instructions = instr;
			pEP.DateIssued = dateIssued;
			pEP.FaceValue = faceValue;

			items.Add(pEP);
		}
		/// <summary>
		/// PrintReceipt function to be called when Finalizing E-Pins Receipts.
		/// </summary>
		public override void PrintReceipt()
		{
			DecodeDiviceMode();

			int wide = GetWidth();

			for (int i = 0; i < items.Count; i++)
			{

				EPin pEP = (EPin)items[i];

				string strFaceValue = String.Format("$ {0:##0.00}", pEP.FaceValue);

				String INSTR = "Your " + pEP.CarrierName + " Pre-Paid Pin #";
				string[] cLines = null;
				// The header wraps word by word when it plus its two border characters exceeds the
				// width. Each wrapped line stays under wide - 2, and the first one begins with a
				// space because curLine starts empty.
				if (INSTR.Length + 2 > wide)
				{
					string curLine = string.Empty;
					List<string> lines = new List<string>();
					string[] temp = INSTR.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
					for (int j = 0; j < temp.Length; j++)
					{
						string cl = curLine + " " + temp[j];
						if (cl.Length < wide - 2)
						{
							curLine = cl;
						}
						else
						{
							lines.Add(curLine);
							curLine = temp[j];
						}
					}
					lines.Add(curLine);
					cLines = lines.ToArray();
				}
				else
				{
					cLines = new string[] { INSTR };
				}

				// This is the left padding that centers the trimmed PIN inside the border; for
				// example, width 32 and a 12-character PIN give (32 - 2 - 12) / 2 = 9.
				int PN1STL = (wide - 2 - pEP.PinNumber.Trim().Length) / 2;

				string CNStr = "Control # " + pEP.ControlNumber;
				string issuedBy = "Date Issued: " + pEP.DateIssued.ToString("MM/dd/yyyy");

				PrintEmpty();
				PrintLine("".PadRight(wide, '*'), "L");
				PrintLine("* " + strFaceValue + pEP.CarrierName.PadLeft(wide - 4 - strFaceValue.Length) + " *", "L");
				PrintLWC(wide);

				foreach (string s in cLines)
				{
					// Each header line is centered the same way. Width 32 and a 20-character line
					// give ll = 5, the text padded to 25, and the closing asterisk padded to 32 -
					// 1 - 25 = 6, so the row is exactly 32 characters.
					int ll = (wide - 2 - s.Length) / 2;
					PrintLine("*" + s.PadLeft(ll + s.Length) + "*".PadLeft(wide - 1 - (ll + s.Length)), "L");
				}

				// Only the PIN row is printed between Set2Height and Reset2Height.
				Set2Height();
				PrintLine("*" + pEP.PinNumber.PadLeft(PN1STL + pEP.PinNumber.Length) + "*".PadLeft(wide - 1 - (PN1STL + pEP.PinNumber.Length)), "L");
				Reset2Height();

				PrintLWC(wide);

				{ // INSTRUCTION
					var instructions = pEP.Instructions
						.Replace("®", "(R)")
						.Replace("©", "(C)")
						.Replace("\\r\\n", "\r\n")
						.Replace("\r\n", "|")
						.Split('|');

					foreach (string line in instructions)
					{
						string l = line.Trim();

						if (l.Length == 0)
							continue;

						// A short line fits in one bordered row. A longer one is wrapped by
						// makeMultiLine to wide - 4 and followed by an empty bordered row.
						if (l.Length < wide - 4)
						{
							PrintLine("* " + l + "*".PadLeft(wide - 2 - l.Length), "L");
						}
						else
						{
							string[] cll = makeMultiLine(l, wide - 4);
							for (int ii = 0; ii < cll.Length; ii++)
							{
								PrintLine("* " + cll[ii] + "*".PadLeft(wide - 2 - cll[ii].Length), "L");
							}

							PrintLWC(wide);

						}
					}
				}

				PrintLWC(wide);
				PrintLWC(wide);

				PrintLine("* " + CNStr + " *".PadLeft(wide - 2 - CNStr.Length), "L");
				PrintLine("* " + issuedBy + " *".PadLeft(wide - 2 - issuedBy.Length), "L");

				PrintLine("".PadRight(wide, '*'), "L");
				PrintEmpty();
				PrintEmpty();

				// Printers whose name starts with this prefix get four more blank lines before the
				// cut.
				if (oPOSPrinterInfo.Name.StartsWith("Tysso PRP-058"))
				{
					PrintEmpty();
					PrintEmpty();
					PrintEmpty();
					PrintEmpty();
				}

				Cut();
			}
		}

		private void DecodeDiviceMode()
		{
			if (dev_mode.Length == 2)
			{
				DevMode = dev_mode[0];
				DevWide = dev_mode[1];
			}
			else
			{
				DevMode = "Epson";
				DevWide = "Wide";
			}
		}
		/// <summary>
		/// Typical gives 32 columns, Narrow 40, and any other value 53.
		/// </summary>
		private int GetWidth()
		{
			if (DevWide == "Typical")
				return 32;
			else if (DevWide == "Narrow")
				return 40;
			else
				return 53;
		}

		private void PrintLWC(int pWidth)
		{
			PrintLine("*" + "*".PadLeft(pWidth - 1), "L");
		}
		private void PrintEmpty()
		{
			PrintLine("", "L");
		}

		#region LowLevel Function
		/// <summary>
		/// Writes the bytes directly to the inherited stream and flushes, bypassing PrintLine.
		/// </summary>
		public void PrintArr(byte[] Arr)
		{
			stream.Write(Arr, 0, Arr.Length);
			stream.Flush();
		}
		private void SetUnderLine()
		{
			if (DevMode == "Star")
			{
				byte[] Arr = { 27, 45, 49 };
				PrintArr(Arr);
			}
			else
			{
				byte[] Arr = { 27, 33, 128 };
				PrintArr(Arr);
			}
		}
		private void ResetUnderLine()
		{
			if (DevMode == "Star")
			{
				byte[] Arr = { 27, 45, 48 };
				PrintArr(Arr);
			}
			else
			{
				byte[] Arr = { 27, 33, 0 };
				PrintArr(Arr);
			}
		}

		private void Set2Width()
		{
			if (DevMode == "Star")
			{
				byte[] Arr = { 14 };
				PrintArr(Arr);
			}
			else
			{
				byte[] Arr = { 29, 33, 16 }; // 29, 33, 16
				PrintArr(Arr);
			}
		}
		private void Reset2Width()
		{
			if (DevMode == "Star")
			{
				byte[] Arr = { 20 };
				PrintArr(Arr);
			}
			else
			{
				// 29, 33, 0
				byte[] Arr = { 29, 33, 0 };
				PrintArr(Arr);
			}
		}
		private void Set2Height()
		{
			if (DevMode == "Star")
			{
				byte[] Arr = { 27, 14 };
				PrintArr(Arr);
			}
			else
			{
				byte[] Arr = { 29, 33, 1 };
				PrintArr(Arr);
			}
		}
		private void Reset2Height()
		{
			if (DevMode == "Star")
			{
				byte[] Arr = { 27, 20 };
				PrintArr(Arr);
			}
			else
			{
				// 29, 33, 0
				byte[] Arr = { 29, 33, 0 };
				PrintArr(Arr);
			}
		}
		#endregion
	}
}
