/*
 * Marks entity properties that map to data fields and carries each field's type, default value,
 * null marker, mapping name and maximum size. Static helpers find the marked properties on a
 * component and read the attribute back from a property, which can carry at most one.
 */
using System;
using System.Reflection;
using System.Collections;
using System.ComponentModel;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// BusinessEntityFieldAttribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Property,AllowMultiple=false)]
	public class BusinessEntityFieldAttribute : Attribute
	{		
		/// <summary>
		/// 获取或设置与此属性链接的数据类型
		/// </summary>
		public Type FieldType
		{
			get{return _fieldType;}
			set{_fieldType = value;}
		}

		public BusinessEntityFieldAttribute()
		{
			// Defaults are field type object, no default value, DBNull.Value as the null marker,
			// an empty mapping name and -1 for MaxSize.
			_fieldType = typeof(object);
			_defaultValue = null;
			_nullValue = DBNull.Value;
			_mappingName = string.Empty;
			_maxSize = -1;
		}
		
		/// <summary>
		/// 获取或设置属性默认值
		/// </summary>
		public object DefaultValue
		{
			get{return _defaultValue;}
			set{_defaultValue = value;}
		}

		/// <summary>
		/// 获取或设置属性空值的表示
		/// </summary>
		public object NullValue
		{
			get{return _nullValue;}
			set{_nullValue = value;}
		}

		/// <summary>
		/// 获取或设置属性映射的标识(与数据库对应)
		/// </summary>
		public string MappingName
		{
			get{return _mappingName;}
			set{_mappingName = value;}
		}

		/// <summary>
		/// 获取或设置属性最大长度
		/// </summary>
		public int MaxSize
		{
			get{return _maxSize;}
			set{_maxSize = value;}
		}

		/// <summary>
		/// 获取所有该特性的属性
		/// </summary>
		internal static PropertyInfo[] GetProperties(object component)
		{			
			// A null component gives an empty array rather than an exception.
			if(component == null)
				return new PropertyInfo[0];

			Type componentType = component.GetType();
			ArrayList list = new ArrayList();
			// Type.GetProperties() without flags yields the public instance and static properties,
			// and only those carrying the attribute are kept, in the order reflection returns
			// them.
			foreach(PropertyInfo property in componentType.GetProperties())
			{
				if(IsHasBusinessEntityFieldAttribute(property))
					list.Add(property);
			}			
			return (PropertyInfo[])list.ToArray(typeof(PropertyInfo));
		}
		
		/// <summary>
		/// 确定一个属性是否有 BusinessFieldAttribute
		/// </summary>
		/// <param name="property">要确定的属性</param>
		/// <returns>True = 有,Else False</returns>
		private static bool IsHasBusinessEntityFieldAttribute(PropertyInfo property)
		{
			BusinessEntityFieldAttribute[] attributes = (BusinessEntityFieldAttribute[])property.GetCustomAttributes(typeof(BusinessEntityFieldAttribute),true);
			return attributes.Length > 0;
		}
		

		/// <summary>
		/// 获取该属性上的业务实体
		/// </summary>
		/// <param name="parentPropertyInfo">该属性信息</param>
		internal static BusinessEntityFieldAttribute GetBusinessEntityFieldAttribute(PropertyInfo parentPropertyInfo)
		{
			BusinessEntityFieldAttribute[] attributes = (BusinessEntityFieldAttribute[])parentPropertyInfo.GetCustomAttributes(typeof(BusinessEntityFieldAttribute),true);
			// The property must carry the attribute; otherwise the array is empty and indexing it
			// throws IndexOutOfRangeException. Since AllowMultiple is false, the first entry is
			// the only one.
			return attributes[0];
		}

		#region "private member
		private Type _fieldType;
		private object _defaultValue;
		private object _nullValue;
		private string _mappingName;
		private int _maxSize;
		#endregion
	}
}
