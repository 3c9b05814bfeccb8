/*
 * Triggers the configured cash drawer from the POS register flows. Both public methods run the
 * same sequence: skip when the configured drawer is "None", build a device from that name, open
 * it, fire the drawer only if the health check passes, and always close the device. Any exception
 * goes to the workspace exception handler instead of propagating from here.
 */
using System;
using MelreVex.Wireless.Client;
using QUAVIRA.OPOS;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.POSClosing
{
    internal class CashDrawerManager
    {
        public void Open()
        {
            try
            {
                // The literal "None" in the configuration turns off all drawer handling.
                if (Config.CASHDRAWER != "None")
                {
                    GenericCashDrawer cashDrawer = new GenericCashDrawer(Config.CASHDRAWER);
                    cashDrawer = new GenericCashDrawer(Config.CASHDRAWER);
                    cashDrawer.Open();
                    try
                    {
                        if (cashDrawer.CheckHealth())
                        {
                            cashDrawer.OpenDrawer();
                        }
                    }
                    finally
                    {
                        // Close runs in finally, so the device is released even when the health
                        // check or the drawer command throws.
                        cashDrawer.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        public void Close()
        {
            try
            {
                if (Config.CASHDRAWER != "None")
                {
                    GenericCashDrawer cashDrawer = new GenericCashDrawer(Config.CASHDRAWER);
                    cashDrawer = new GenericCashDrawer(Config.CASHDRAWER);
                    cashDrawer.Open();
                    try
                    {
                        if (cashDrawer.CheckHealth())
                        {
                            cashDrawer.OpenDrawer();
                        }
                    }
                    finally
                    {
                        cashDrawer.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
    }
}
