using System;
using System.Collections.Generic;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// The departments (their master-data references) whose restrictions are asked for.
    /// </summary>
    [Serializable]
    public class DepartmentItemsDto
    {
        private List<string> _departmentItems = new List<string>();

        public List<string> DepartmentItems
        {
            get { return _departmentItems; }
            set { _departmentItems = value; }
        }
    }
}
