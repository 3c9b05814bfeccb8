/*
 * Delegate that passes a selected product's DataRow to its handler.
 */
using MelreVex.Wireless.Client;
using MelreVex.Wireless;
using System.Data;

namespace WirelessClient.Manage.Products
{
    public delegate void OnSelectProductRowDelegate(DataRow v_DataRow);
}
