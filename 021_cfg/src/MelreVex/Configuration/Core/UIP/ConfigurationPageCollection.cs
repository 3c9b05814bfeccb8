/*
 * Collection of pages that keeps at most one page per type name, in insertion order.
 */
using System.Collections;

namespace MelreVex.Configuration.Core.UIP
{
	public class ConfigurationPageCollection : IEnumerable
	{
		private ArrayList _internalList;
		
		public ConfigurationPageCollection()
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

		public int Count
		{
			get
			{
				return InternalList.Count;
			}
		}

		private bool Contains(ConfigurationPage srcPage)
		{
			// Linear scan through this collection's own enumerator; the comparison is exact and
			// case-sensitive, so A.Page and a.page are both kept.
			foreach(ConfigurationPage page in this)
			{
				if (page.FullTypeName == srcPage.FullTypeName)
                    return true;
			}
			return false;
		}

		public void Add(ConfigurationPage page)
		{
			// A page whose FullTypeName matches an existing one is dropped even if its title
			// differs.
			if (Contains(page))
				return;			
			InternalList.Add(page);
		}

		public void AddRange(ConfigurationPage[] pages)
		{
			foreach (ConfigurationPage page in pages)
			{
				Add(page);
			}
		}

		#region Implementation
		#region IEnumerable members
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return InternalList.GetEnumerator(); 
		}
		#endregion
		#endregion
	}
}
