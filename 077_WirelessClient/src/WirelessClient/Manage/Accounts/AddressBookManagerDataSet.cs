using System;
using System.Data;

namespace WirelessClient.Manage.Accounts
{
	/// <summary>
	/// The data set the address book manager's designer places on the form.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("code")]
	public class AddressBookManagerDataSet : DataSet
	{
		public AddressBookManagerDataSet()
		{
			this.DataSetName = "AddressBookManagerDataSet";
		}
	}
}
