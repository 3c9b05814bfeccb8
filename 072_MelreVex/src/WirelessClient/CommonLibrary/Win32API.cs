/*
 * Holds the Windows mouse message numbers and the MK_ key-state flags carried in the wParam of
 * those messages; RClickMouseNativeWindow uses the button messages to rewrite a right click.
 */
namespace WirelessClient.CommonLibrary
{
	/// <summary>
	/// Summary description for Win32API.
	/// </summary>
	public class Win32API
	{
		#region constants
		public const int WM_MOUSEMOVE		=	0x0200;
		public const int WM_LBUTTONDOWN		=	0x0201;
		public const int WM_LBUTTONUP		=	0x0202;
		public const int WM_LBUTTONDBLCLK	=	0x0203;
		public const int WM_RBUTTONDOWN		=	0x0204;
		public const int WM_RBUTTONUP		=	0x0205;
		public const int WM_RBUTTONDBLCLK	=	0x0206;
		public const int WM_MBUTTONDOWN		=	0x0207;
		public const int WM_MBUTTONUP		=	0x0208;
		public const int WM_MBUTTONDBLCLK	=	0x0209;
		/// <summary>
		/// The MK_ values are single bits, so several can be set together in one wParam.
		/// </summary>
		public const int MK_LBUTTON			=	0x0001;
		public const int MK_RBUTTON			=	0x0002;
		public const int MK_SHIFT			=	0x0004;
		public const int MK_CONTROL			=	0x0008;
		public const int MK_MBUTTON			=	0x0010;
		#endregion

		/// <summary>
		/// The private constructor leaves the class as a holder of constants only.
		/// </summary>
		private Win32API() {}
	}
}
