/*
 * An error collection whose BuildCollection adds nothing, so it starts empty.
 */
using System.Windows.Forms;
using WirelessClient;

namespace ValnoLia.Client.QBIntegration
{
    internal class ExcelExportErrorCollection : ErrorsCollectionBase
	{
		public ExcelExportErrorCollection(Control host) : base(host)
		{
		}
		public override void BuildCollection(Control host)
		{
		}
	}	
}
