/*
 * Prints a fixed test page through the PosPrinter buffer, so its wrapped sentence and centered
 * lines show whether the configured width fits the paper.
 */
namespace ValnoLia.Client.PosPrinter
{
    using ValnoLia.Client;
    using ValnoLia.Client.Opos;


    public class PrinterTestPage : PosPrinter
    {
        public PrinterTestPage(string PrinterName)
            : base(PrinterName)
        {
        }

        public override bool Print()
        {
            BeginPrint();
            PrintEmpty();
            PrintLine("Test Page", PrinterAlignment.Center);
            PrintEmpty();
            // An empty label in a zero-width column lets the sentence wrap across the full iWidth.
            PrintSplitedLines2("", 0, "If this phrase is completed, the printer properties are correct.", iWidth);
            PrintEmpty();
            PrintEmpty();
            PrintLine("Printer is ready to work!", PrinterAlignment.Center);
            PrintLine("", PrinterAlignment.Left);
            PrintEmpty();
            PrintLine("...", PrinterAlignment.Center);

            if (!EndPrint())
            {
                return false;
            }

            return true;
        }
    }
}
