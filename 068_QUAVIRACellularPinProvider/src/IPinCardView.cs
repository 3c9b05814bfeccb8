/*
 * Contract for a PIN card view: settable card values (PIN, amount, issue date, carrier and more)
 * plus methods for its picture and logo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUAVIRA.CellularPinProvider
{
	public interface IPinCardView
	{
		string PIN{get;set;}
		string Information{get;set;}
		double Amount{get;set;}
		string CarrierControlNumber{get;set;}
		DateTime DateIssued{get;set;}
		string Carrier{get;set;}
		void TakeMyPicture();
		Bitmap GetMyPicture();
		void SetLogo(byte[] flatLogo);
	}
}
