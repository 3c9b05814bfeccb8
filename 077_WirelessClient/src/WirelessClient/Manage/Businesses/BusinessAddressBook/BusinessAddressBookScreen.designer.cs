using System.ComponentModel;
using System.Windows.Forms;

using MelreVex.Wireless.Client;
using WW.Common.Data;
using wscommon.UserAccessControl;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace WirelessClient.Manage.Businesses.BusinessAddressBook
{
	partial class BusinessAddressBookScreen
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}




	}
}
