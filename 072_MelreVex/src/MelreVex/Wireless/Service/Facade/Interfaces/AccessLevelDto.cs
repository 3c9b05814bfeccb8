using System;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// How far the dealer may change an item the master data manages; 0 is locked.
    /// </summary>
    [Serializable]
    public class AccessLevelDto
    {
        private int _accessLevelId;

        public int AccessLevelId
        {
            get { return _accessLevelId; }
            set { _accessLevelId = value; }
        }
    }
}
