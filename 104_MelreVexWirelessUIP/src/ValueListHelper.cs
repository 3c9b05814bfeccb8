/*
 * Fills and copies Infragistics value lists. Each FillValueListItemsCollection overload clears the
 * list, may prepend one sentinel item (the shared AllElement or NullElement instances) chosen by
 * AdditionalElementType, and then adds one item for each collection element, using its ToString
 * text. An image is attached when the element's type carries an ObjectBitmapsAttribute.
 * IsNullElement and IsAllElement recognise sentinels by their type. IsEqual and FindItem match
 * items by reading a named property through TypeDescriptor.
 */
using System;

namespace MelreVex.Wireless.UIP
{
	using System.ComponentModel;
	using System.Collections;
	using Infragistics.Win;
	using MelreVex.Wireless.UIP.Properties;

	public sealed class ValueListHelper
	{
		/// <summary>
		/// Pairs a sentinel type with custom display text, which the second fill overload uses in
		/// place of the resource-based names.
		/// </summary>
		public struct AdditionalElementDescription
		{
			private AdditionalElementType _additionalElementType;
			private string _additionalElementDisplayName;

			public AdditionalElementDescription(AdditionalElementType additionalElementType,
				string displayText)
			{
				_additionalElementType = additionalElementType;
				_additionalElementDisplayName = displayText;
			}

			public AdditionalElementType Type
			{
				get
				{
					return _additionalElementType;
				}
				set
				{
					_additionalElementType = value;
				}
			}

			public string DisplayText
			{
				get
				{
					return _additionalElementDisplayName;
				}
				set
				{
					_additionalElementDisplayName = value;
				}
			}
		}

		/// <summary>
		/// The values are distinct bits, but the fill methods compare the whole value in a switch,
		/// so None or a combination such as All | Null matches no case and adds no sentinel.
		/// </summary>
		public enum AdditionalElementType
		{
			None	 = 0x00,
			All      = 0x01,
			Null     = 0x02,
			NullNone = 0x04
		}

		public sealed class AllElement
		{
			/// <summary>
			/// The private constructor makes this the only instance, and its display name is read
			/// from resources once, when the type is initialised.
			/// </summary>
			public static AllElement Value = new AllElement();
			private string _displayName;

			private AllElement()
			{
				_displayName = Resources.ResourceManager.GetString("AllElement_All");
			}

			public override string ToString()
			{
				return DisplayName;
			}

			public string DisplayName
			{
				get
				{
					return _displayName;
				}
			}
		}

		public sealed class NullElement
		{
			/// <summary>
			/// Two instances that differ only in display name; IsNullElement accepts both because
			/// it tests the type, not the reference.
			/// </summary>
			public static NullElement NullValue = new NullElement();
			public static NullElement NoneValue = new NullElement(Resources.ResourceManager.GetString("NullElNone"));
			private string _displayName;

			private NullElement()
			{
				_displayName = Resources.ResourceManager.GetString("NullElNA");
			}

			private NullElement(string displayName)
			{
				_displayName = displayName;
			}

			/// <summary>
			/// Returns an empty string whatever the display name is, which is why the fill methods
			/// pass DisplayName explicitly as the item text.
			/// </summary>
			public override string ToString()
			{
				return String.Empty;
			}

			public string DisplayName
			{
				get
				{
					return _displayName;
				}
			}
		}

		private ValueListHelper()
		{
		}

		/// <summary>
		/// A null item yields false instead of throwing.
		/// </summary>
		internal static bool IsNullElement(ValueListItem item)
		{
			if (item == null)
				return false;
			return item.DataValue is NullElement;
		}

		internal static bool IsAllElement(ValueListItem item)
		{
			if (item == null)
				return false;
			return item.DataValue is AllElement;
		}

		/// <summary>
		/// Stores 0 for the "No" text and 1 for the "Yes" text as data values.
		/// </summary>
		public static void FillValueListYN(ValueListItemsCollection valueList)
		{
			valueList.Add(0, Resources.ResourceManager.GetString("FillValueListNo"));
			valueList.Add(1, Resources.ResourceManager.GetString("FillValueListYes"));
		}

		public static void FillValueListItemsCollection(ValueListItemsCollection valueList,
			ICollection collection, AdditionalElementType additionalElement)
		{
			// Clearing first means that repeated calls replace the list contents instead of
			// appending to them.
			valueList.Clear();
			switch(additionalElement)
			{
				case AdditionalElementType.All :
				{
					ValueListItem tempItem = valueList.Add(AllElement.Value, AllElement.Value.DisplayName);
					if(HasImgages(AllElement.Value))
						tempItem.Appearance.Image = GetAttributeImgages(AllElement.Value).GetImage();
					break;
				}

				case AdditionalElementType.Null :
				{
					ValueListItem tempItem = valueList.Add(NullElement.NullValue, NullElement.NullValue.DisplayName);
					if(HasImgages(NullElement.NullValue))
						tempItem.Appearance.Image = GetAttributeImgages(NullElement.NullValue).GetImage();
					break;
				}

				case AdditionalElementType.NullNone :
				{
					ValueListItem tempItem = valueList.Add(NullElement.NoneValue, NullElement.NoneValue.DisplayName);
					if(HasImgages(NullElement.NoneValue))
						tempItem.Appearance.Image = GetAttributeImgages(NullElement.NoneValue).GetImage();
					break;
				}
			}
			// Elements follow the sentinel in the collection's enumeration order; a null element
			// throws a NullReferenceException at ToString.
			foreach(object currentObject in collection)
			{
				ValueListItem tempItem = valueList.Add(currentObject, currentObject.ToString());
				if(HasImgages(currentObject))
					tempItem.Appearance.Image = GetAttributeImgages(currentObject).GetImage();
			}
		}

		public static void FillValueListItemsCollection(ValueListItemsCollection valueList,
			ICollection collection, AdditionalElementDescription additionalElementDescription)
		{
			valueList.Clear();
			switch(additionalElementDescription.Type)
			{
				case AdditionalElementType.All :
				{
					// Unlike the first overload, the sentinel's text comes from the description
					// and not from the resources.
					ValueListItem tempItem = valueList.Add(AllElement.Value,
						additionalElementDescription.DisplayText);
					if(HasImgages(AllElement.Value))
						tempItem.Appearance.Image = GetAttributeImgages(AllElement.Value).GetImage();
					break;
				}

				case AdditionalElementType.Null :
				{
					ValueListItem tempItem = valueList.Add(NullElement.NullValue,
						additionalElementDescription.DisplayText);
					if(HasImgages(NullElement.NullValue))
						tempItem.Appearance.Image = GetAttributeImgages(NullElement.NullValue).GetImage();
					break;
				}

				case AdditionalElementType.NullNone :
				{
					ValueListItem tempItem = valueList.Add(NullElement.NoneValue,
						additionalElementDescription.DisplayText);
					if(HasImgages(NullElement.NoneValue))
						tempItem.Appearance.Image = GetAttributeImgages(NullElement.NoneValue).GetImage();
					break;
				}
			}
			foreach(object currentObject in collection)
			{
				ValueListItem tempItem = valueList.Add(currentObject, currentObject.ToString());
				if(HasImgages(currentObject))
					tempItem.Appearance.Image = GetAttributeImgages(currentObject).GetImage();
			}
		}

		public static void FillValueListItemsCollection(ValueListItemsCollection valueList,
			ICollection collection, AdditionalElementType additionalElement, string dataValueMemberName)
		{
			valueList.Clear();
			switch(additionalElement)
			{
				case AdditionalElementType.All :
				{
					ValueListItem tempItem = valueList.Add(AllElement.Value, AllElement.Value.DisplayName);
					if(HasImgages(AllElement.Value))
						tempItem.Appearance.Image = GetAttributeImgages(AllElement.Value).GetImage();
					break;
				}

				case AdditionalElementType.Null :
				{
					ValueListItem tempItem = valueList.Add(NullElement.NullValue, NullElement.NullValue.DisplayName);
					if(HasImgages(NullElement.NullValue))
						tempItem.Appearance.Image = GetAttributeImgages(NullElement.NullValue).GetImage();
					break;
				}

				case AdditionalElementType.NullNone :
				{
					ValueListItem tempItem = valueList.Add(NullElement.NoneValue, NullElement.NoneValue.DisplayName);
					if(HasImgages(NullElement.NoneValue))
						tempItem.Appearance.Image = GetAttributeImgages(NullElement.NoneValue).GetImage();
					break;
				}
			}
			foreach(object currentObject in collection)
			{
				// The data value is the named property's value, while the text is still the whole
				// object's ToString. For example, an element with Id 5 whose ToString is "Gold"
				// becomes data 5 with text "Gold". An unknown property name makes the indexer
				// return null, and GetValue then throws.
				ValueListItem tempItem = valueList.Add(TypeDescriptor.GetProperties(currentObject)[dataValueMemberName].GetValue(currentObject), currentObject.ToString());
				if(HasImgages(currentObject))
					tempItem.Appearance.Image = GetAttributeImgages(currentObject).GetImage();
			}
		}

		/// <summary>
		/// IsAssignableFrom also accepts subclasses of ObjectBitmapsAttribute; the attributes are
		/// read from the instance through TypeDescriptor.
		/// </summary>
		private static bool HasImgages(object obj)
		{
			foreach(Attribute objAttribute in TypeDescriptor.GetAttributes(obj))
				if (typeof(ObjectBitmapsAttribute).IsAssignableFrom(objAttribute.GetType()))
					return true;
			return false;
		}

		private static ObjectBitmapsAttribute GetAttributeImgages(object obj)
		{
			foreach(Attribute objAttribute in TypeDescriptor.GetAttributes(obj))
				if (typeof(ObjectBitmapsAttribute).IsAssignableFrom(objAttribute.GetType()))
					return (ObjectBitmapsAttribute)objAttribute;
			// The first matching attribute wins. The fallback is not reached from the fill
			// methods, because they call this method only after HasImgages returns true.
			return new ObjectBitmapsAttribute();
		}

		public static ValueList CopyFrom(ValueListItemsCollection sourceCollection)
		{
			// The items are first taken into an array and then added, in the same order, to a
			// newly created ValueList.
			ValueListItem[] items = new ValueListItem[sourceCollection.Count];
			sourceCollection.CopyTo(items, 0);

			ValueList valueList = new ValueList();
			foreach (ValueListItem item in items)
				valueList.ValueListItems.Add(item);
			return valueList;
		}

		public static ValueList CopyFrom(ValueListItemsCollection sourceCollection, String valueMemberName)
		{
			ValueListItem[] items = new ValueListItem[sourceCollection.Count];
			sourceCollection.CopyTo(items, 0);

			ValueList valueList = new ValueList();
			foreach (ValueListItem item in items)
			{
				// An item with a null data value, or one lacking the property (for example an
				// AllElement sentinel), keeps its data value; any other item gets the property's
				// value. The display text is kept in both cases.
				if (item.DataValue == null || TypeDescriptor.GetProperties(item.DataValue)[valueMemberName] == null)
					valueList.ValueListItems.Add(item.DataValue, item.DisplayText);
				else
					valueList.ValueListItems.Add(TypeDescriptor.GetProperties(item.DataValue)[valueMemberName].GetValue(item.DataValue), item.DisplayText);
			}
			return valueList;
		}

		public static bool IsEqual(ValueListItem vlItem, object expectedObjectValue, string keyPropertyName)
		{
			// A null value, a null item, a null data value or a missing property all give false
			// instead of an exception.
			if(expectedObjectValue == null || vlItem == null ||
				vlItem.DataValue == null || TypeDescriptor.GetProperties(vlItem.DataValue)[keyPropertyName] == null)
				return false;
			object valueItemKey = TypeDescriptor.GetProperties(vlItem.DataValue)[keyPropertyName].GetValue(vlItem.DataValue);
			// object.Equals does not convert numeric types, so an expected int 5 against a key of
			// long 5 gives false.
			return object.Equals(expectedObjectValue, valueItemKey);
		}

		public static ValueListItem FindItem(ValueListItemsCollection valueItems, 
			object expectedObjectValue, string keyPropertyName)
		{
			// Returns the first match in collection order, or null when no item matches.
			foreach (ValueListItem item in valueItems)
				if(IsEqual(item, expectedObjectValue, keyPropertyName))
					return item;
			return null;
		}
	}
}
