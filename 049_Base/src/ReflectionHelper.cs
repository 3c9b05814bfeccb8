/*
 * Gets and sets an object's property by name through TypeDescriptor, as the business rules do.
 */
using System.ComponentModel;
public class ReflectionHelper {
	public static object GetPropertyValue(object target, string propertyName) {
		return System.ComponentModel.TypeDescriptor.GetProperties(target.GetType())[propertyName].GetValue(target);
	}
	public static bool AssignPropertyValue(object target, string propertyName, object propertyValue) {
		try {
			PropertyDescriptor p = System.ComponentModel.TypeDescriptor.GetProperties(target.GetType())[propertyName];
			if (p != null) {
				p.SetValue(target, propertyValue);
				return true;
			}
		} catch (System.Exception) {
		}
		// Returned when no property has that name or setting it throws, since exceptions are
		// swallowed.
		return false;
	}
}
