using System;
using System.Reflection;
using System.ComponentModel;

namespace MelreVex.Wireless.UIP
{
	/// <summary>
	/// Used To Specify Process Component, something related with business objects
	/// </summary>
	public class ObjectPresentationAttribute : Attribute
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="presentationProcessComponent"></param>
		public ObjectPresentationAttribute(string presentationProcessComponent)
		{
			_presentationProcessComponent = presentationProcessComponent;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets and Sets the Process Component used for presentation
		/// </summary>
		public String PresentationProcessComponent
		{
			set{_presentationProcessComponent = value;}
			get{return _presentationProcessComponent;}
		}

		#endregion
		
		#region Static Functions

		/// <summary>
		/// Determine if Object Has Object Presentation Attribute
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public static bool HasObjectPresentationAttribute(Type obj)
		{
			// Inherited attributes count too, so a derived type picks up its base type's
			// presentation component.
			Attribute[]	LocalAttrs = (Attribute[])obj.GetCustomAttributes(typeof(ObjectPresentationAttribute),true);
			return	LocalAttrs.Length != 0;
		}

		/// <summary>
		/// Gets Object Presentation Attribute
		/// </summary>
		/// <param name="tp"></param>
		/// <returns></returns>
		public static ObjectPresentationAttribute	GetObjectPresentationAttribute(Type tp)
		{
			// Throws IndexOutOfRangeException when the type has no such attribute; call
			// HasObjectPresentationAttribute first.
			Attribute[]	LocalAttrs = (Attribute[])tp.GetCustomAttributes(typeof(ObjectPresentationAttribute),true);
			return	(ObjectPresentationAttribute)LocalAttrs[0];
		}

		#endregion

		#region Attributes

		private string _presentationProcessComponent;

		#endregion
	}//ObjectPresentationAttribute
}//MelreVex.Wireless.UIP
