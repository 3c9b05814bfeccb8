using System;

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
    }
}
