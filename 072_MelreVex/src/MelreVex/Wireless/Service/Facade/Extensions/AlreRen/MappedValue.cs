using System;

namespace MelreVex.Wireless.Service.Facade.Extensions.AlreRen
{
    /// <summary>
    /// A product offered by a prepaid provider as a list shows it: its ID (the SKU), its name
    /// and its system category.
    /// </summary>
    [Serializable]
    public class MappedValue
    {
        private readonly string _id;
        private readonly string _name;
        private readonly int _systemCategory;

        public MappedValue(string id, string name, int systemCategory)
        {
            _id = id;
            _name = name;
            _systemCategory = systemCategory;
        }

        public string ID
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        public int SystemCategory
        {
            get { return _systemCategory; }
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
