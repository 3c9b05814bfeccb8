using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.CreditChecks.Contract
{
    /// <summary>
    /// The credit-check payload known to the service facade (IServiceFacade); it carries the tables the
    /// server fills, read back by name.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class CreditCheckScheme : DataSet
    {

        public CreditCheckScheme()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected CreditCheckScheme(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public override DataSet Clone()
        {
            CreditCheckScheme clone = (CreditCheckScheme)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
        }

        private void InitClass()
        {
            DataSetName = "CreditCheckScheme";
            EnforceConstraints = false;
        }
    }
}
