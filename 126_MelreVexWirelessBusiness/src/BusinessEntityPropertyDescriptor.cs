/*
 * Describes one named property for data binding, with its type and read-only flag fixed at
 * construction. Values are read or written by looking up a public property of that name on
 * whatever component is passed in. Resetting does nothing, and values are never marked for
 * serialization.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// BusinessEntityPropertyDescriptor
	/// </summary>
	public class BusinessEntityPropertyDescriptor : PropertyDescriptor
	{
		public BusinessEntityPropertyDescriptor(string properyName,Type propertyType,bool propertyIsReadOnly)
			:base(properyName,null)
		{
			// No attributes are passed to the base, and the component type stays null until Init
			// records one.
			_propertyType = propertyType;
			_componentType = null;
			_realComponentProperty = null;
			_propertyIsReadOnly = propertyIsReadOnly;
			_propertyName = properyName;
		}


		public override object GetValue(object component)
		{
			// The reflection lookup runs on every call against the component's runtime type; if
			// the component lacks a public property of that name, GetProperty returns null and the
			// call throws NullReferenceException.
			return component.GetType().GetProperty(_propertyName).GetValue(component,null);
		}

		public override void SetValue(object component,object value)
		{
			component.GetType().GetProperty(_propertyName).SetValue(component,value,null);
		}

		public override Type PropertyType
		{
			get
			{
				return _propertyType;
			}
		}

		public override Type ComponentType
		{
			get
			{
				return _componentType;
			}
		}

		public override void ResetValue(object component)
		{ }

		public override bool CanResetValue(object component)
		{
			return false;
		}

		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}

		public override bool IsReadOnly
		{
			get
			{
				return _propertyIsReadOnly;
			}
		}

		#region private member

		private PropertyDescriptor RealComponentProperty
		{
			get
			{
				return _realComponentProperty;
			}
		}

		private bool IsInit
		{
			get
			{
				// True once Init has stored both the component type and a matching TypeDescriptor
				// property.
				return ComponentType != null && RealComponentProperty != null;
			}
		}

		private void Init(object component)
		{
			_componentType = component.GetType();
			// The descriptor is looked up by the same name on the component, and a missing name
			// leaves it null.
			_realComponentProperty = TypeDescriptor.GetProperties(component)[_propertyName];
		}
		#endregion

		#region "private fileds
		private string _propertyName;
		private Type _propertyType;
		private bool _propertyIsReadOnly;
		private Type _componentType;
		private PropertyDescriptor _realComponentProperty;

		#endregion
	}
}
