/*
 * Alignment values that callers pass to PrintLine to place a line left, right or centered.
 */
using System.Windows.Forms;


namespace ValnoLia.Client.PosPrinter
{
    public enum PrinterAlignment
    {
        Left = 0,
        Right = 1,
        Center = 2
    }
}
