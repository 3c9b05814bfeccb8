using System;
using System.Collections.Generic;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// The access levels of the items asked for, one entry an item.
    /// </summary>
    [Serializable]
    public class ItemsRestrictionsProfileDto
    {
        private List<ItemAccessLevelDto> _itemsAccessLevel = new List<ItemAccessLevelDto>();

        public List<ItemAccessLevelDto> ItemsAccessLevel
        {
            get { return _itemsAccessLevel; }
            set { _itemsAccessLevel = value; }
        }
    }
}
