/*
 * Immutable set of presentation values, a colour, an image and a read-only flag, fixed at
 * construction.
 */
using System.Drawing;

namespace MelreVex.Wireless.UIP
{
	/// <summary>
	/// Summary description for ObjectUserPresentationSetting.
	/// </summary>
	public class ObjectUserPresentationSetting
	{
		private Color _viewColor;
		private Image _viewImage;
		private bool _isReadonly;

		public ObjectUserPresentationSetting(Color color,Image image,bool isReadOnly)
		{
			_viewColor=color;
			_isReadonly=isReadOnly;
			_viewImage=image;
		}
		
		public Color ViewColor
		{
			get { return _viewColor;}
		}
		public Image ViewImage
		{
			get { return _viewImage;}
		}
		
		public bool ReadOnly
		{
			get{return _isReadonly;}
		}

		/// <summary>
		/// Black text, no image, editable; the presentation lookup returns this one shared instance
		/// whenever no custom settings apply.
		/// </summary>
		public static ObjectUserPresentationSetting Default=new ObjectUserPresentationSetting(Color.Black,null,false);

	}
}
