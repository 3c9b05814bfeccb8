/*
 * Opens the cash drawer selected by the CASHDRAWER setting and logs any exception instead of
 * rethrowing it. USB variants are recognised by substrings of the lower-cased setting. Any other
 * value except none is looked up as a named drawer and driven through Open, CheckHealth,
 * OpenDrawer and Close.
 */
using System;


namespace QUAVIRA.OPOS
{
    public static class CashDrawerHelper
    {
        public static void OpenDrawer()
        {
            try
            {
                string cst = MelreVex.Wireless.Client.Config.CASHDRAWER.ToLower();
                // The USB checks run in this order and the first match wins. Those drivers receive
                // only an OpenDrawer call.
                if (cst.Contains("usb") && cst.Contains("m-s"))
                {
                    new UsbCashDrawerMs().OpenDrawer();
                    return;
                }
                if (cst.Contains("usb") && cst.Contains("apg"))
                {
                    new UsbCashDrawerApg().OpenDrawer();
                    return;
                }

                if (cst.Contains("usb") && cst.Contains("mmf"))
                {
                    new UsbCashDrawerMmf().OpenDrawer();
                    return;
                }

                // cst is lower-cased, so None or NONE also skips the drawer. An empty setting does
                // not match and falls through to the generic drawer.
                if (cst != "none")
                {
                    // The setting is passed in its original case because the drawer name is
                    // matched case-sensitively against the XML Name element.
                    ICashDrawer oCashDrawer = new GenericCashDrawer(MelreVex.Wireless.Client.Config.CASHDRAWER);
                    oCashDrawer.Open();
                    try
                    {
                        if (oCashDrawer.CheckHealth())
                        {
                            oCashDrawer.OpenDrawer();
                        }
                    }
                    finally
                    {
                        // Close runs in finally, so the stream is released even when CheckHealth
                        // or OpenDrawer throws.
                        oCashDrawer.Close();
                    }
                }
            }
            catch (Exception e)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(e);
            }
        }

    }
}
