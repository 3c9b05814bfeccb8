using System;
using System.Collections.Generic;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// The access level of one department (by its master-data reference).
    /// </summary>
    [Serializable]
    public class DepartmentAccessLevelDto : AccessLevelDto
    {
        private string _departmentReference;

        public string DepartmentReference
        {
            get { return _departmentReference; }
            set { _departmentReference = value; }
        }

        /// <summary>The product fields that stay editable at this access level.</summary>
        public List<ProductEditableFieldDto> ProductEditableFieldsList { get; set; } = new List<ProductEditableFieldDto>();
    }
}
