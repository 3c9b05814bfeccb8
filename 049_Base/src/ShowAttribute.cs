/*
 * Marks a property with a flag carrying no data, once per property.
 */
using System;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
public class ShowAttribute : System.Attribute {
	public ShowAttribute() {
	}
}
