using System;
using System.Collections.Generic;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// The access levels of the departments asked for, one entry a department.
    /// </summary>
    [Serializable]
    public class ProductRestrictionsProfileDto
    {
        private List<DepartmentAccessLevelDto> _departmentItemsAccessLevel = new List<DepartmentAccessLevelDto>();

        public List<DepartmentAccessLevelDto> DepartmentItemsAccessLevel
        {
            get { return _departmentItemsAccessLevel; }
            set { _departmentItemsAccessLevel = value; }
        }

        /// <summary>The access level of the department list itself.</summary>
        public DepartmentAccessLevelDto DepartmentsListAccessLevel { get; set; }
    }
}
