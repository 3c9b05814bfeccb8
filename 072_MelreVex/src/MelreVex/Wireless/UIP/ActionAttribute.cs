using System;
using System.Collections;
using System.Drawing;
using System.Reflection;

namespace MelreVex.Wireless.UIP
{
	/// <summary>
	/// Action Attribute Usage
	/// </summary>
	[AttributeUsage(	AttributeTargets.Class | AttributeTargets.Property,
		AllowMultiple = true)]
	public class ActionAttribute : Attribute
	{
		#region Constructors

		/// <summary>
		/// Construcor
		/// </summary>
		public ActionAttribute()
		{
			// Image name is not set here and stays null, so GetImage must handle both null and
			// empty.
			_componentTypeName = string.Empty;
			_actionMethodName = string.Empty;
			_title = string.Empty;
			_sortOrder = 0;
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="componentTypeName">Component Type Name</param>
		/// <param name="actionMethodName">Action Method Name</param>
		/// <param name="title">Title</param>
		/// <param name="imageName">Image Name</param>
		public ActionAttribute(string componentTypeName, string actionMethodName, string title, string imageName) : this()
		{
			_componentTypeName = componentTypeName;
			_actionMethodName = actionMethodName;
			_title = title;
			_imageName = imageName;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="componentTypeName">Component Type Name</param>
		/// <param name="actionMethodName">Action Method Name</param>
		/// <param name="title">Title</param>
		/// <param name="imageName">Image Name</param>
		/// <param name="sortOrder">Sort Order</param>
		public ActionAttribute(string componentTypeName, string actionMethodName, string title, string imageName, int sortOrder) 
			: this(componentTypeName, actionMethodName, title, imageName)
		{
			_sortOrder = sortOrder;
		}

		#endregion

		#region Constants

		/// <summary>
		/// Action Name Create New
		/// </summary>
		public const string ActionNameCreateNew = ("createnew");

		/// <summary>
		/// Action Title Create New
		/// </summary>
		public const string ActionTitleCreateNew = ("create new");

		/// <summary>
		/// Action Title Delete
		/// </summary>
		public const string ActionTitleDelete = ("delete");

		#endregion

		#region Properties

		/// <summary>
		/// Gets and Sets your Component Type Name
		/// </summary>
		public string ComponentTypeName
		{
			set{_componentTypeName = value;}
			get{return _componentTypeName;}
		}

		/// <summary>
		/// Gets and Sets the Action Method Name
		/// </summary>
		public string ActionMethodName
		{
			set{_actionMethodName = value;}
			get{return _actionMethodName;}
		}

		/// <summary>
		/// Gets and Sets the Action Title
		/// </summary>
		public string Title
		{
			set{_title = value;}
			get{return _title;}
		}

		/// <summary>
		/// Gets and Sets the Image Name
		/// </summary>
		public string ImageName
		{
			set{_imageName = value;}
			get{return _imageName;}
		}

		/// <summary>
		/// Gets and Sets the Sort Order
		/// </summary>
		public int SortOrder
		{
			set{_sortOrder = value;}
			get{return _sortOrder;}
		}
		/// <summary>
		/// Gets Image
		/// </summary>
		/// <returns></returns>
		public Image GetImage()
		{
			// With no image name there is nothing to look up, so no image is shown.
			if ( ImageName == null || ImageName == String.Empty )
				return null;
			return GetImage(ImageName);
		}//GetImage

		/// <summary>
		/// Fire Actions
		/// </summary>
		/// <param name="attr">Action Atttribute</param>
		/// <param name="state">State</param>
		public static void FireAction(ActionAttribute attr, object state)
		{
			// Get Component Type
			Type	Tp = System.Type.GetType(attr.ComponentTypeName, false, true);
			if ( Tp == null )
				return;

			// GetMethod returns null when no public method has this name, and Invoke then throws;
			// the method is called as static with a single state argument.
			MethodInfo Method = Tp.GetMethod(attr.ActionMethodName);
			Method.Invoke(Tp, new object[]{state});
		}//FireAction

		/// <summary>
		/// Gets Image
		/// </summary>
		/// <param name="imageName"></param>
		/// <returns></returns>
		private static Image GetImage(string imageName)
		{	
			object img = Client.Config.Pictograms.GetPictogram(imageName);
			// Icons are rebuilt at 16 by 16 pixels and turned into bitmaps, since an Icon is not
			// an Image.
			if ( img is Icon )
			{
				using ( Icon icon = new Icon((Icon)img, 16, 16) )
					img = icon.ToBitmap();
			}
			return img as Image;
		}//GetImage

		
		/// <summary>
		/// Check - Has Allowed Method
		/// </summary>
		public bool HasAllowedMethod
		{
			get{return GetHasAllowedMethod(ComponentTypeName, ActionMethodName);}
		}

		/// <summary>
		/// Fire Allowed
		/// </summary>
		/// <param name="currentState"></param>
		/// <returns></returns>
		public bool FireAllowed(object currentState)
		{
			// Get Component Type
			Type	Tp = System.Type.GetType(ComponentTypeName, false, true);
			if ( Tp == null )
				return false;
			
			// Type.Missing is used by callers to mean "no state" and is passed on as null.
			object paramState = currentState; // the parameter could not be null
			if ( currentState != null && currentState.Equals(Type.Missing)  )
				paramState = null;

			// Expects a public static method named after the action plus "Allowed" that takes one
			// argument and returns bool; for "createnew" it calls "createnewAllowed". The cast
			// throws if the return value is not a bool.
			return (bool) Tp.GetMethod(string.Format("{0}Allowed", ActionMethodName)).Invoke(Tp, new object[] {paramState});
		}
	
		/// <summary>
		/// Check - Has Allowed Method
		/// </summary>
		/// <param name="processComponent"></param>
		/// <param name="methodName"></param>
		/// <returns></returns>
		private static bool GetHasAllowedMethod(string processComponent, string methodName)
		{
			Type type = Type.GetType(processComponent, false, true);
			if ( type == null )
				return	false;
			return	type.GetMethod(string.Format("{0}Allowed", methodName)) != null;
		}

		/// <summary>
		/// Gets Actions
		/// </summary>
		/// <param name="objectType"></param>
		/// <param name="ActionMethodName"></param>
		/// <returns></returns>
		public static ActionAttribute GetActions(Type objectType, string ActionMethodName)
		{
			// Inherited attributes are included; the first match in the order reflection returns
			// wins, and the name match ignores case.
			Attribute[]	attrs = (Attribute[])objectType.GetCustomAttributes(typeof (ActionAttribute), true);

			//iterate around searching for a ActionAttribute
			foreach ( Attribute attr in attrs )
			{
				if ( attr is ActionAttribute )
				{
					ActionAttribute attribute = (ActionAttribute) attr;
					if ( attribute.ActionMethodName.ToLower() == ActionMethodName.ToLower() ) 
					{
						return attribute;
					}//if
				}//if
			}//foreach

			//no ActionAttributes found.
			return	null;
		}//GetActions

		#endregion

		#region Attributes

		private	string		_componentTypeName;
		private	string		_actionMethodName;
		private	string		_title;
		private string		_imageName;
		private	int			 _sortOrder;

		#endregion
	}//ActionAttribute
	
	/// <summary>
	/// Class for comparing of two ActionAttribut objects
	/// </summary>
	public class ActionAttributeComparer : IComparer
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public ActionAttributeComparer()
		{
		}

		#endregion

		#region IComparer Members

		/// <summary>
		/// Compares Two ActionAttributes
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		int IComparer.Compare(object x, object y)
		{
			return Compare(x,y);
		}

		/// <summary>
		/// Compares Two ActionAttributes
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public static int Compare(object x, object y)
		{
			// Nulls and objects of other types compare equal to anything, so they keep no defined
			// place in a sort.
			if ( x == null || y == null )
				return 0;

			if ( !(x is ActionAttribute) || !(y is ActionAttribute) )
				return 0;
	
			ActionAttribute Attr1 = (ActionAttribute)x;
			ActionAttribute Attr2 = (ActionAttribute)y;
			if ( Attr1.SortOrder != Attr2.SortOrder )
			{
				// Only SortOrder decides the order; equal values give 0, and the sort may then put
				// those actions in any order.
				if ( Attr1.SortOrder <= Attr2.SortOrder ) 
					return -1;
				return 1;
			}
			
			return 0;
		}
		#endregion
	}
}
