using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.CRM.Contract
{
    /// <summary>
    /// The CRM dictionaries payload known to the service facade (IServiceFacade); it carries the tables
    /// the server fills, read back by name.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class CRMDictionaries : DataSet
    {

        public CRMDictionaries()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected CRMDictionaries(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public override DataSet Clone()
        {
            CRMDictionaries clone = (CRMDictionaries)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
        }

        private void InitClass()
        {
            DataSetName = "CRMDictionaries";
            EnforceConstraints = false;
        }
    }
}
