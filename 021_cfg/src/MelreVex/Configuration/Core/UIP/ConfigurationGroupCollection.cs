/*
 * Collection of groups that ignores a group already present and enumerates in insertion order.
 */
using System.Collections;

namespace MelreVex.Configuration.Core.UIP
{
	public class ConfigurationGroupCollection : IEnumerable
	{
		private ArrayList _internalList;
		
		public ConfigurationGroupCollection()
		{
		}

		private ArrayList InternalList
		{
			get
			{
				if (_internalList == null)
				{
					_internalList = new ArrayList();
				}
				return _internalList;
			}
		}

		public void Add(ConfigurationGroup group)
		{
			// ArrayList.Contains compares with Equals. ConfigurationGroup keeps Object's Equals,
			// so only the same instance counts as already present.
			if (InternalList.Contains(group))
				return;
			InternalList.Add(group);
		}

		/// <summary>
		/// Duplicates within the array are filtered one by one through Add.
		/// </summary>
		public void AddRange(ConfigurationGroup[] groups)
		{
			foreach (ConfigurationGroup group in groups)
			{
				Add(group);
			}
		}

		public int Count
		{
			get
			{
				return InternalList.Count;
			}
		}

		#region IEnumerable members
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return InternalList.GetEnumerator(); 
		}
		#endregion
	}

}
