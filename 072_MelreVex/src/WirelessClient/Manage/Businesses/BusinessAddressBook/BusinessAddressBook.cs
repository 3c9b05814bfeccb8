/*
 * Delegate that passes the DataRow of a selected business to its handler.
 */
using System.Data;
using System.Windows.Forms;
using MelreVex.Wireless;
using MelreVex.Wireless.Client;

namespace WirelessClient.Manage.Businesses.BusinessAddressBook
{
    public delegate void OnSelectBusinessDelegate(DataRow v_DataRow);
}
