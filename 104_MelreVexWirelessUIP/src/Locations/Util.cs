/*
 * Builds a shared ImageList of the ten location and state icons once, on first access, from
 * embedded resources. The order of the resource names fixes each image's index, in the same order
 * that StoreImages names.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Reflection;
	using System.Windows.Forms;

	using WirelessClient;
 
	internal class Util
	{
		#region Fields

		private static ImageList _icons;

		#endregion //Fields
		#region Constructor

		public Util()
		{
		}

		#endregion//Constructor
		#region Properties

		public static ImageList Icons
		{
			get
			{
				if (_icons == null)
				{
					_icons = new ImageList();
					_icons.ColorDepth = ColorDepth.Depth32Bit;
					// The order must match StoreImages: Company.ico is index 0 (Organization), and
					// OverrideDisable.ico is index 9.
					string[] images = 
						{
							"MelreVex.Wireless.UIP.Images.Company.ico",
							"MelreVex.Wireless.UIP.Images.Region.ico",
							"MelreVex.Wireless.UIP.Images.Market.ico",
							"MelreVex.Wireless.UIP.Images.District.ico",
							"MelreVex.Wireless.UIP.Images.Store.ico",
							"MelreVex.Wireless.UIP.Images.Bin.ico",
							"MelreVex.Wireless.UIP.Images.InheritEnable.ico",
							"MelreVex.Wireless.UIP.Images.OverrideEnable.ico",
							"MelreVex.Wireless.UIP.Images.InheritDisable.ico",
							"MelreVex.Wireless.UIP.Images.OverrideDisable.ico"

						};
					foreach (string name in images)
					{
						using (Stream stream = typeof(Util).Assembly.GetManifestResourceStream(name))
						{
							System.Drawing.Image image = null;
							try 
							{
								image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(name), true);
							}
							catch (Exception ex)
							{
								ApplicationClient.WriteExceptionToLog(ex);
								// A blank 16x16 bitmap takes the place of an unreadable icon, so
								// the later icons keep their indices.
								image = new Bitmap(16, 16);
							}
							_icons.Images.Add(image);
						}
					}
				}
				return _icons;
			}
		}

		#endregion//Properties
	}
}
