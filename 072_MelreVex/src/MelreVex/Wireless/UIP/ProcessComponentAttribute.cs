using System;
using System.ComponentModel;

namespace MelreVex.Wireless.UIP
{
	/// <summary>
	/// Process Component Usage
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public class ProcessComponentAttribute : Attribute
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public ProcessComponentAttribute()
		{
			_processComponentFullTypeName = string.Empty;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ProcessComponentAttribute(string processComponentFullTypeName)
		{
			_processComponentFullTypeName = processComponentFullTypeName;
		}

		#endregion
		
		#region Properties

		//this is a string reference to the class.
		/// <summary>
		/// Gets and Sets Your Process Component Type Full Name
		/// </summary>
		public	string	ComponentType
		{
			set{_processComponentFullTypeName = value;}
			get{return _processComponentFullTypeName;}
		}

		/// <summary>
		/// Is Defined
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private	static	bool IsDefined(Type type)
		{
			//check if this type has a Process Component attribute.
			foreach (Attribute	attr in TypeDescriptor.GetAttributes(type))
			{
				if ( attr is ProcessComponentAttribute )
					return	true;	
			}
			return	false;
		}//IsDefined

		/// <summary>
		/// Is Defined
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public	static	bool IsDefined(object obj)
		{
			// A null object counts as having no process component.
			if (obj == null)
				return	false;
			return	IsDefined(obj.GetType());
		}//IsDefined

		/// <summary>
		/// Gets if defined
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public	static	ProcessComponentAttribute	Get(object obj)
		{
			//check if this object has a Process Component attribute.
			if ( !IsDefined(obj) )
				return	null;

			// IsDefined has already confirmed the attribute exists, so the loop below is expected
			// to find it.
			Type	objType = obj.GetType();
			foreach (Attribute	attr in TypeDescriptor.GetAttributes(objType))
			{
				if ( attr is ProcessComponentAttribute )
					return	(ProcessComponentAttribute)attr;
			}
			return	null;
		}//Get

		#endregion

		#region Attributes

		private string _processComponentFullTypeName;

		#endregion
	}//ProcessComponentAttribute
}//MelreVex.Wireless.UIP
