using System;
using System.Reflection;

namespace RALDATIA.Helper {

    public static class PropertyExtensions {

        /// <summary>
        /// Get a property value on an object
        /// </summary>
        /// <param name="name">name of property</param>
        /// <returns>Value of property</returns>
        public static object GetPropertyValue(this object o, string name) {
            Type type = o.GetType();
            PropertyInfo prop = type.GetProperty(name);

            return prop.GetValue(o, null);
        }

        /// <summary>
        /// Set the value of a property on an object
        /// </summary>
        /// <param name="value">value to set property to</param>
        /// <param name="name">propety to set value of</param>

        public static void SetPropertyValue(this object o, object value, string name) {
            Type type = o.GetType();
            PropertyInfo prop = type.GetProperty(name);
            prop.SetValue(o, value, null);
        }

    }
}
