using System;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// The access level of one item (a plan group, an option group) by its master-data reference.
    /// </summary>
    [Serializable]
    public class ItemAccessLevelDto
    {
        private string _reference;
        private AccessLevelDto _accessLevel = new AccessLevelDto();

        public string Reference
        {
            get { return _reference; }
            set { _reference = value; }
        }

        public AccessLevelDto AccessLevel
        {
            get { return _accessLevel; }
            set { _accessLevel = value; }
        }
    }
}
