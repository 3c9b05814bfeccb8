/*
 * Three period states valued 0 to 2; NotInEffect is the default.
 */
using System.Management;
using MelreVex.Common;
using MelreVex.Wireless;
using System.Windows.Forms;


namespace WirelessClient.CommonLibrary
{
	public enum PeriodCode
	{
		NotInEffect = 0,
		InEffect = 1,
		Expired = 2,
	}
}
