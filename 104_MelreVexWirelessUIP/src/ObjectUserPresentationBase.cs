/*
 * Resolves display settings for an object: the static GetSettings reads the
 * ObjectPresentationAttribute on the object's type, creates the named presentation component by
 * reflection and asks it, falling back to ObjectUserPresentationSetting.Default when the type has
 * no attribute. Type.GetType is called with throwOnError set, so an unresolvable name throws.
 */
using System;

namespace MelreVex.Wireless.UIP
{
	/// <summary>
	/// Summary description for ObjectUserPresentationBase.
	/// </summary>
	public class ObjectUserPresentationBase : IObjectUserPresentation
	{
		private Type _objectType;


		public ObjectUserPresentationBase(Type type)
		{
			_objectType=type;
		}

		/// <summary>
		/// Exact type match: an instance of a subclass does not match, and null never does.
		/// </summary>
		protected bool CheckObjectType(object obj)
		{
			if (obj==null) return false;
			return obj.GetType().Equals(_objectType);
		}

		ObjectUserPresentationSetting IObjectUserPresentation.GetSettings(object sourceObject)
		{
			// Null signals a type mismatch; Default means a matching object for which the subclass
			// supplied nothing.
			if (!CheckObjectType(sourceObject)) return null;
			ObjectUserPresentationSetting settings =GetObjectSettings(sourceObject);
			if (settings!=null) 
				return settings; 
			return ObjectUserPresentationSetting.Default;
		}
		
		protected virtual ObjectUserPresentationSetting GetObjectSettings(object obj)
		{
			return null;
		}

		
		public static ObjectUserPresentationSetting GetSettings(object obj)
		{
			if (ObjectPresentationAttribute.HasObjectPresentationAttribute(obj.GetType()))
			{
				return ((IObjectUserPresentation)Activator.CreateInstance
					(Type.GetType(
					ObjectPresentationAttribute.GetObjectPresentationAttribute(obj.GetType()).PresentationProcessComponent,true))).
					GetSettings(obj);
			}
			return ObjectUserPresentationSetting.Default; 
		}
		
	}
}
