using System;


/// <summary>
/// Summary description for RequiredAttribute.
/// </summary>

	[AttributeUsage(AttributeTargets.Property, AllowMultiple=false, Inherited=false)]
	public class RequiredAttribute : System.Attribute
	{

		/// <summary>
		/// Marker only; holds no data and applies to properties.
		/// </summary>
		public RequiredAttribute () {}
	}
