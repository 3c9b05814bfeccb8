/*
 * A pin pad subclass that adds no behavior of its own: its constructor hands port, gateway id and
 * model id straight to AbstractPinPad.
 */
using ValnoLia.Common.Enums;
using ValnoLia.Client.IngenicoApi;
using System.Windows.Forms;

using MelreVex.Wireless.Client.Sales;
using ValnoLia.Documents.UI;

namespace MelreVex.Wireless.Client.Sales
{
    class DummyPinPad: AbstractPinPad
    {
        public DummyPinPad(string port, string gatewayid, int pinpadid)
            : base(port, gatewayid, pinpadid)
        {
        }
    }
}
