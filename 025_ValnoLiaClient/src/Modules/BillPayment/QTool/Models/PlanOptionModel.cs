/*
 * Holds one plan option's id, two names, monthly fee and selection flag as a data contract named
 * carrier, with camel-case member names and no logic of its own.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace ValnoLia.Client.Modules.BillPayment.QTool.Models
{
    [ComVisible(true)]
    [DataContract(Name = "carrier")]
    [Serializable]
    public class PlanOptionModel
    {
        public PlanOptionModel()
        { }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "sname")]
        public string SName { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "monthlyFee")]
        public decimal MonthlyFee { get; set; }

        [DataMember(Name = "isSelected")]
        public bool IsSelected { get; set; }

    }
}
