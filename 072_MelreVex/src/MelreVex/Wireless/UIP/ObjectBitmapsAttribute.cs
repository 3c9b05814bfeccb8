using System;
using System.Drawing;

namespace MelreVex.Wireless.UIP
{
	/// <summary>
	/// Object Representation Bitmaps
	/// </summary>
	public class ObjectBitmapsAttribute : Attribute
	{
		#region construcrors

		/// <summary>
		/// Constructor
		/// </summary>
		public  ObjectBitmapsAttribute()
		{
			_objectBitmapName = string.Empty;
			_expandedObjectBitmapName = string.Empty;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public  ObjectBitmapsAttribute(string bitmapName) 
		{
			// With a single name, the normal and the expanded state share the same bitmap.
			_objectBitmapName = bitmapName;
			_expandedObjectBitmapName = bitmapName;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public  ObjectBitmapsAttribute(string objectBitmapName, string expandedObjectBitmapName)
		{
			_objectBitmapName = objectBitmapName;
			_expandedObjectBitmapName = expandedObjectBitmapName;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets and Sets your Object Bitmap Name
		/// </summary>
		public String ObjectBitmapName
		{
			set{_objectBitmapName=value;}
			get{return _objectBitmapName;}
		}

		/// <summary>
		/// Gets and Sets Object
		/// </summary>
		public String ExpandedObjectBitmapName
		{
			set{_expandedObjectBitmapName = value;}
			get{return _expandedObjectBitmapName;}
		}

		/// <summary>
		/// Gets Image
		/// </summary>
		/// <returns></returns>
		public Image GetImage()
		{
			// No check for an empty name here, unlike ActionAttribute; the lookup always goes to
			// the pictogram store.
			return GetImage(ObjectBitmapName);
		}//GetImage

		/// <summary>
		/// Gets Expanded Image
		/// </summary>
		/// <returns></returns>
		public Image GetExpandedImage()
		{
			return GetImage(ExpandedObjectBitmapName);
		}//GetExpandedImage

		/// <summary>
		/// Gets Image
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static Image	GetImage(string name)
		{
			object img = Client.Config.Pictograms.GetPictogram(name);
			// Icons are resized to 16 by 16 and handed back as a bitmap image.
			if ( img is Icon )
				using ( Icon icon = new Icon((Icon)img, 16, 16) )
					img = icon.ToBitmap();
			return img as Image;
		}

		#endregion

		#region Attributes

		private string _objectBitmapName;
		private string _expandedObjectBitmapName;

		#endregion
	}//ObjectBitmapsAttribute
}//MelreVex.Wireless.UIP
