/*
 * Holds a name and a parent Guid as plain get/set properties over private fields, with no
 * validation.
 */
using System;

namespace MelreVex.Wireless.Client.PermissionsEngine
{
	public class InfoAction
	{
		private Guid parrent_Id;
		private string name;

		public Guid Parrent_Id
		{
			get { return parrent_Id; }
			set { parrent_Id = value; }
		}

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
