/*
 * Pairs a name with a value and keeps such pairs in an ordered list that can be read by position
 * or by name, as IDataParameterCollection expects. Names need not be unique; every name lookup
 * goes through InternalIndexOf and finds the first match.
 */
using System;
using System.Data;

namespace WirelessClient.Data
{
	/// <summary>
	/// Summary description for DataParameter.
	/// </summary>
	public class DataParameter
	{
		public string Name;
		public object Value;

		public DataParameter(string name, object value)
		{
			Name = name;
			Value = value;
		}
	}

	[Serializable]
	public class DataParameterCollection : System.Collections.CollectionBase,IDataParameterCollection
	{
		public DataParameterCollection()
		{
		}

		/// <summary>
		/// Both copying constructors add the same DataParameter instances, so the two collections
		/// share the parameter objects.
		/// </summary>
		public DataParameterCollection(DataParameterCollection value)
		{
			this.AddRange(value);
		}
		public DataParameterCollection(DataParameter[] value)
		{
			this.AddRange(value);
		}

		public int Add(DataParameter value)
		{
			return this.InnerList.Add(value);
		}
		public int Add(string parameterName, object value)
		{
			return this.InnerList.Add(new DataParameter(parameterName, value));
		}

		public void AddRange(DataParameter[] value)
		{
			for (int i = 0; i < value.Length; i++)
			{
				this.Add(value[i]);
			}
		}

		public void AddRange(DataParameterCollection value)
		{
			for (int i = 0; i < value.Count; i++)
			{
				this.Add(value[i]);
			}
		}

		public bool Contains(DataParameter value)
		{
			return List.Contains(value);
		}

		public void CopyTo(DataParameter[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(DataParameter value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index, DataParameter value)
		{
			List.Insert(index, value);
		}

		public void Remove(DataParameter value)
		{
			List.Remove(value);
		}

		/// <summary>
		/// Linear scan using ordinal, case-sensitive string equality; returns -1 when nothing
		/// matches.
		/// </summary>
		private int InternalIndexOf(string parameterName)
		{
			int i = 0;
			int n = InnerList.Count;
			while (i < n) 
			{
				if (((DataParameter)InnerList[i]).Name == parameterName)
				return i;
				++i;
			}
			return -1;
		}

		#region IDataParameterCollection Members

		public bool Contains(string parameterName)
		{
			return (InternalIndexOf(parameterName) != -1);
		}

		/// <summary>
		/// Unlike Contains, an unknown name throws IndexOutOfRangeException here, and so does each
		/// name-based indexer and RemoveAt(string), since they all go through this method.
		/// </summary>
		public int IndexOf(string parameterName)
		{
			int result = InternalIndexOf(parameterName);
			if (result == -1)
			{
				throw new System.IndexOutOfRangeException();
			}
			return result;
		}

		public DataParameter this[int index]
		{
			get
			{
				return ((DataParameter)(InnerList[index]));
			}
			set
			{
				InnerList[index] = value;
			}
		}

		/// <summary>
		/// The setter casts to DataParameter, so a value of any other type throws
		/// InvalidCastException, and it replaces the entry at the found position instead of
		/// changing its Value.
		/// </summary>
		object IDataParameterCollection.this[string parameterName]
		{
			get
			{
				return this[IndexOf(parameterName)];
			}
			set
			{
				this[IndexOf(parameterName)] = (DataParameter)value;
			}
		}

		public DataParameter this[string parameterName]
		{
			get
			{
				return this[IndexOf(parameterName)];
			}
			set
			{
				this[IndexOf(parameterName)] = value;
			}
		}

		public void RemoveAt(string parameterName)
		{
			InnerList.RemoveAt(IndexOf(parameterName));
		}

		#endregion
	}
}
