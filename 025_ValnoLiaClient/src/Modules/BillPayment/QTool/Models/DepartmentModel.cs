/*
 * Holds a department's id and name as a data contract, copied from a ps_DepartmentsRow or set
 * directly.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using static WW.Common.Data.WirelessDataSet;

namespace ValnoLia.Client.Modules.BillPayment.QTool.Models
{
    [ComVisible(true)]
    [DataContract(Name = "departmentModel")]
    [Serializable]
    public class DepartmentModel
    {
        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        public DepartmentModel()
        { }

        public DepartmentModel(ps_DepartmentsRow ps_DepartmentsRow)
        {
            Id = ps_DepartmentsRow.ID;
            Name = ps_DepartmentsRow.DepartmentName;
        }

        /// <summary>
        /// Neither constructor fills Categories, so it stays null until a caller assigns it.
        /// </summary>
        [DataMember(Name = "categories")]
        public CategoryModel[] Categories { get; set; }
    }
}
