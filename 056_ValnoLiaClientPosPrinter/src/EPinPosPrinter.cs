/*
 * Prints prepaid PIN tickets. AddPrintItem queues EPin values in the inherited _printItems list.
 * Print opens one job and, for each queued PIN in order, draws a box of asterisks exactly iWidth
 * characters wide holding the face value and carrier, the PIN, the instructions, and the control
 * number with the issue date. Paper of 26 columns or fewer moves the "Pin #" label onto the PIN
 * line, and over-long carrier or instruction text is wrapped inside the borders.
 */
using System;
using System.Collections.Generic;
using WW.Common.Data;
using System.Drawing.Printing;


namespace ValnoLia.Client.PosPrinter
{
    public class EPinPosPrinter : PosPrinter
    {
        public EPinPosPrinter(string PrinterName)
            : base(PrinterName)
        {
            this.PrintImage = false;
        }


        /// <summary>
        /// Queues one PIN; Print later draws one ticket per queued item, in the order added.
        /// </summary>
        public void AddPrintItem(string carrierName, string pinNum, string controlNum, string instr, DateTime dateIssued, decimal faceValue)
        {
            _printItems.Add(new EPin(carrierName, pinNum, controlNum, instr, dateIssued, faceValue));
        }

        public override bool Print()
        {
            BeginPrint();


            for (int i = 0; i < _printItems.Count; i++)
            {
                EPin ePin = (EPin)_printItems[i];

                // The custom format prints at least one integer digit and two decimals with no
                // grouping: 5 becomes "$ 5.00" and 1234.5 becomes "$ 1234.50".
                string valueStr = string.Format("$ {0:##0.00}", ePin.FaceValue);
                string carrierText = string.Empty;
                string[] carrierName = null;

                // ePin is an unboxed copy of the queued struct, so prefixing PinNumber here leaves
                // the stored item unchanged.
                if (this.iWidth <= 26)
                {
                    carrierText = "Your " + ePin.CarrierName + " Pre-Paid";
                    ePin.PinNumber = "Pin # " + ePin.PinNumber;
                }
                else
                {
                    carrierText = "Your " + ePin.CarrierName + " Pre-Paid Pin #";
                }


                // Wrapping keeps each piece under iWidth - 2 so it fits between the borders, and
                // the first piece keeps a leading space from being joined onto the empty start. At
                // width 20, "Your Wireless Pre-Paid" (22 + 2 > 20) yields " Your Wireless" and
                // "Pre-Paid".
                if (carrierText.Length + 2 > this.iWidth)
                {
                    string currStr = string.Empty;
                    List<string> strList = new List<string>();
                    foreach (string item in carrierText.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string tmpStr = currStr + " " + item;
                        if (tmpStr.Length < this.iWidth - 2)
                        {
                            currStr = tmpStr;
                        }
                        else
                        {
                            strList.Add(currStr);
                            currStr = item;
                        }
                    }

                    strList.Add(currStr);
                    carrierName = strList.ToArray();
                }
                else
                {
                    carrierName = new string[] { carrierText };
                }


                // Centers the trimmed PIN between the two border columns; at width 32, a
                // 10-character PIN gives (32 - 2 - 10) / 2 = 10.
                int pinIndent = (this.iWidth - 2 - ePin.PinNumber.Trim().Length) / 2;
                string controlStr = "Control # " + ePin.ControlNumber;
                string dateStr = "Date Issued: " + ePin.DateIssued.ToString("MM/dd/yyyy");

                this.PrintEmpty();
                //First line
                this.PrintLine(string.Empty.PadRight(this.iWidth, '*'), PrinterAlignment.Left);
                //Second line
                this.PrintLine("* " + valueStr + ePin.CarrierName.PadLeft((this.iWidth - 4 - valueStr.Length)) + " *", PrinterAlignment.Left);
                //Third line
                this.PrintLWC();
                //Carrier name (Your ? Pre-Paid Pin #)
                foreach (string carrierStr in carrierName)
                {
                    // The left part is '*' plus the text padded to indent + length, and the
                    // closing '*' is padded so the row totals iWidth. At width 32 with 20
                    // characters of text: indent 5, left part 26, right part 6, sum 32.
                    int intdend = (this.iWidth - 2 - carrierStr.Length) / 2;
                    this.PrintLine("*" + carrierStr.PadLeft(intdend + carrierStr.Length) + "*".PadLeft(this.iWidth - 1 - (intdend + carrierStr.Length)), PrinterAlignment.Left);
                }


                //Pin Number
                this.PrintLine("*" + ePin.PinNumber.PadLeft(pinIndent + ePin.PinNumber.Length) + "*".PadLeft(this.iWidth - 1 - (pinIndent + ePin.PinNumber.Length)), PrinterAlignment.Left);
                //Empty line
                this.PrintLWC();

                // Symbols become ASCII, literal backslash-r-backslash-n sequences become real line
                // breaks, and each line break then becomes '|' for splitting, so a '|' already in
                // the text also splits a line.
                string[] splitedInstructions = ePin.Instructions
                    .Replace("®", "(R)")
                    .Replace("©", "(C)")
                    .Replace("\\r\\n", "\r\n")
                    .Replace("\r\n", "|")
                    .Split(new char[] { '|' });
                foreach (string instruction in splitedInstructions)
                {
                    string tmpStr = instruction.Trim();
                    if (tmpStr.Length == 0)
                        continue;

                    // Short lines fit between "* " and the padded closing '*'. Longer ones are
                    // wrapped to iWidth - 4, and an extra PrintLWC call follows the wrapped block.
                    if (tmpStr.Length < this.iWidth - 4)
                    {
                        this.PrintLine("* " + tmpStr + "*".PadLeft(this.iWidth - 2 - tmpStr.Length), PrinterAlignment.Left);
                    }
                    else
                    {
                        string[] preparedText = PrepareText(tmpStr, this.iWidth - 4);
                        for (int j = 0; j < preparedText.Length; j++)
                        {
                            this.PrintLine("* " + preparedText[j] + "*".PadLeft(this.iWidth - 2 - preparedText[j].Length), PrinterAlignment.Left);
                        }
                        //Empty line
                        this.PrintLWC();
                    }
                }

                this.PrintLWC();
                //Empty line
                this.PrintLWC();


                // The pair shares one row only when both strings plus a space fit inside iWidth -
                // 3. The date string is always 23 characters, so with "Control # 12345" the row
                // needs an iWidth of 43 or more. Below 36 columns, the two-line form drops the
                // space after the left border to gain a column.
                if (controlStr.Length + dateStr.Length + 1 < this.iWidth - 3)
                {
                    this.PrintLine("* " + controlStr + dateStr.PadLeft(this.iWidth - 4 - controlStr.Length) + " *", PrinterAlignment.Left);
                }
                else if (this.iWidth < 36)
                {
                    this.PrintLine("*" + controlStr + " *".PadLeft(this.iWidth - 1 - controlStr.Length), PrinterAlignment.Left);
                    this.PrintLine("*" + dateStr + " *".PadLeft(this.iWidth - 1 - dateStr.Length), PrinterAlignment.Left);
                }
                else
                {
                    this.PrintLine("* " + controlStr + " *".PadLeft(this.iWidth - 2 - controlStr.Length), PrinterAlignment.Left);
                    this.PrintLine("* " + dateStr + " *".PadLeft(this.iWidth - 2 - dateStr.Length), PrinterAlignment.Left);
                }

                this.PrintLine(string.Empty.PadRight(this.iWidth, '*'), PrinterAlignment.Left);

                this.PrintEmpty();
                this.PrintEmpty();
            }

            return EndPrint();
        }
    }

    /// <summary>
    /// Plain value holder for one queued PIN; being a struct, it is copied whenever it is read back
    /// out of the list.
    /// </summary>
    public struct EPin
    {
        public string CarrierName;
        public string Instructions;
        public string PinNumber;
        public string ControlNumber;
        public decimal FaceValue;
        public DateTime DateIssued;

        public EPin(string carrierName, string pinNum, string controlNum, string instr, DateTime dateIssued, decimal faceValue)
        {
            CarrierName = carrierName;
            Instructions = instr;
            PinNumber = pinNum;
            ControlNumber = controlNum;
            FaceValue = faceValue;
            DateIssued = dateIssued;
        }
    }

}
