/*
 * Pairs a code with its text as a data contract whose member names, Code and Text, match the
 * property names.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace ValnoLia.Client.Modules.BillPayment.QTool.Models
{
    [ComVisible(true)]
    [DataContract(Name = "MPCSAction")]
    [Serializable]
    public class MPCSActionModel
    {
        [DataMember(Name = "Code")]
        public string Code { get; set; }

        [DataMember(Name = "Text")]
        public string Text { get; set; }
    }
}
