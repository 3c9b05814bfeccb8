using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A store as the commission tools service sends it.
    /// </summary>
    [Serializable]
    public class StoreData
    {
        private int _id;
        private string _name;

        public StoreData()
        {
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
