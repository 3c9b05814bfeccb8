/*
 * Collection of nodes that skips any node equal to one already held and enumerates in insertion
 * order.
 */
using System.Collections;

namespace MelreVex.Configuration.Core.UIP
{
	public class ConfigurationNodeCollection : IEnumerable
	{
		private ArrayList _internalList;
		
		public ConfigurationNodeCollection()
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

		public void Add(ConfigurationNode node)
		{
			// ArrayList.Contains calls ConfigurationNode.Equals, so a node matching an existing
			// one on title, tooltip, image, permission and page count is silently ignored.
			if (InternalList.Contains(node))
				return;
			InternalList.Add(node);
		}

		public void AddRange(ConfigurationNode[] nodes)
		{
			foreach (ConfigurationNode node in nodes)
			{
				Add(node);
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
