using System;
using System.Collections;
using System.ComponentModel;

namespace MelreVex.Wireless.UIP
{
	/// <summary>
	/// Set Entity Constraints Attribitue for property objects
	/// </summary>
	[AttributeUsageAttribute(AttributeTargets.Property)]
	public class FieldConstraintAttribute : Attribute
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public FieldConstraintAttribute()
		{
			// -1 marks "no maximum length"; MinLength is not set and keeps its default of 0.
			_maxLength = -1;
			_allowedChars = string.Empty;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets and Sets the Maximum Entity Field Length
		/// </summary>
		public int MaxLength
		{
			set{_maxLength=value;}
			get{return _maxLength;}
		}

		/// <summary>
		/// Gets and sets the Allowed Chars Property
		/// </summary>
		public string AllowedChars
		{
			set{_allowedChars=value;}
			get{return _allowedChars;}
		}
		/// <summary>
		/// Gets and sets the MinLength Property
		/// </summary>
		public int MinLength
		{
			set{_minLength=value;}
			get{return _minLength;}
		}

		#endregion

		#region Static Functions

		/// <summary>
		/// Has Field Constraint
		/// </summary>
		/// <param name="property"></param>
		/// <returns></returns>
		private	static	bool	HasFieldConstraint(PropertyDescriptor property)
		{	
			// Only the presence of the attribute is checked here, not its values.
			foreach (Attribute attr in property.Attributes)
			{
				if ( attr is FieldConstraintAttribute )
					return	true;
			}
			return	false;
		}
	
		/// <summary>
		/// Gets Field Constraint
		/// </summary>
		/// <param name="property"></param>
		/// <returns></returns>
		public	static	FieldConstraintAttribute	GetFieldConstraint(PropertyDescriptor property)
		{
			//check if this property has a FieldConstraint.
			foreach (Attribute attr in property.Attributes)
			{
				// When a property carries several of these attributes, only the first one is
				// returned.
				if ( attr is FieldConstraintAttribute )
					return	(FieldConstraintAttribute)attr;
			}
			return	null;
		}

		/// <summary>
		/// Check if type has property with field constraints
		/// </summary>
		/// <param name="type">Type</param>
		/// <returns>true if has property</returns>
		public	static	bool HasPropertyWithFieldConstraint(Type type)
		{
			// A null type counts as having no constrained properties rather than throwing.
			if ( type == null )
				return	false;

			//get the SDK for this type.
			foreach(PropertyDescriptor Property in TypeDescriptor.GetProperties(type))
			{
				if ( HasFieldConstraint(Property) )
					return	true;
			}
			return	false;
		}

		/// <summary>
		/// Get set of propery with field constraints
		/// </summary>
		/// <param name="type">Type</param>
		/// <returns>Set of propery</returns>
		public	static	PropertyDescriptor[]	GetPropertyWithFieldConstraint(Type type)
		{
			// A null type gives an empty array, never null, so callers can loop over the result
			// without a check.
			if ( type == null )
				return	new PropertyDescriptor[]{};
			
			ArrayList	ResultList = new ArrayList();
			//get the SDK for this type.
			foreach(PropertyDescriptor Property in TypeDescriptor.GetProperties(type))
			{
				//see if this property has a FieldConstraint.
				if ( HasFieldConstraint(Property) )
					ResultList.Add(Property);
			}

			//return the list of properties.
			return	(PropertyDescriptor[])ResultList.ToArray(typeof (PropertyDescriptor));
		}//GetPropertyWithFieldConstraint


		/// <summary>
		/// Gets FieldConstraint
		/// </summary>
		/// <param name="objectType"></param>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		public	static	FieldConstraintAttribute	GetFieldConstraintBy(Type objectType, string propertyName)
		{
			PropertyDescriptor[]	props = GetPropertyWithFieldConstraint(objectType);
			foreach ( PropertyDescriptor pr  in props )
			{
				// Property names are matched ignoring case; a null propertyName throws once a
				// constrained property exists.
				if ( pr.Name.ToLower() == propertyName.ToLower() )
				{
					return	GetFieldConstraint(pr);
				}
			}
			return	null;
		}//GetFieldConstraintBy

		#endregion

		#region Attributes

		private	int		_maxLength;
		private	int		_minLength;
		private	string	_allowedChars;
		#endregion
	}
}
