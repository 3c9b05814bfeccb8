using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A commission item type (the kind of commission an item pays) as the service sends it.
    /// </summary>
    [Serializable]
    public class CommissionItemType
    {
        private int _iD;
        private string _name;

        public CommissionItemType()
        {
        }

        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
