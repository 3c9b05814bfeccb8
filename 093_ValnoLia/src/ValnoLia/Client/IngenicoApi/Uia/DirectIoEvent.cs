/*
 * Delegate for direct I/O events; the handler can rewrite both pdata and pstring.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ValnoLia.Client.IngenicoApi.Uia
{
	public delegate void DirectIoEvent(int eventnumber, [In] [Out] ref int pdata, [In] [Out] ref string pstring);
}
