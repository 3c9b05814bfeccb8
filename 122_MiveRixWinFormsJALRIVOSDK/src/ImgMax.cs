namespace MiveRix.WinForms.JALRIVO.SDK
{	
	/// <summary>
	/// Specifies the maximum width and height of the image being transfered.
	/// </summary>
	public class ImgMax
	{
		public const int x = 1280;
		public const int y = 960;
		public const int xVga = 640;
		public const int yVga = 480;

		public ImgMax() {}
	}
}
