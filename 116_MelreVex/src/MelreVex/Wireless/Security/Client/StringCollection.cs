/*
 * Collection of strings built on CollectionBase, with a typed Add method.
 */
using System.Collections;


namespace MelreVex.Wireless.Security.Client
{
	/// <summary>
	/// Специальная коллекция.
	/// </summary>
	public class StringCollection : CollectionBase
	{
		#region Public Methods
	
		public void Add(string url)
		{
			this.List.Add(url);
        }
        #endregion
    }

}
