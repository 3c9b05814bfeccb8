using System;

namespace WirelessClient.Manage.Admin.CarrierDealerCodes
{
    /// <summary>
    /// A carrier's dealer code (DealerCodes).
    /// </summary>
    [Serializable]
    public class DealerCodesItem : BusinessBase.Entity
    {
        public int ID
        {
            get
            {
                object value = GetValue("ID");
                return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
            }
            set { SetValue("ID", value); }
        }

        /// <summary>
        /// The carrier the code belongs to.
        /// </summary>
        public BusinessBase.ForeignKey Carrier
        {
            get { return (BusinessBase.ForeignKey)GetValue("Carrier"); }
            set { SetValue("Carrier", value); }
        }

        public string DealerCode
        {
            get { return (string)GetValue("DealerCode") ?? string.Empty; }
            set { SetValue("DealerCode", value); }
        }

        public bool Active
        {
            get
            {
                object value = GetValue("Active");
                return value is bool && (bool)value;
            }
            set { SetValue("Active", value); }
        }

        /// <summary>
        /// The item itself when it is new, modified or deleted (what a save sends), else null.
        /// </summary>
        public BusinessBase.Entity GetChanges()
        {
            return ItemState == BusinessBase.ItemStateEnum.None ? null : this;
        }
    }

    /// <summary>
    /// Handles a dealer code the server saved as new.
    /// </summary>
    public delegate void DealerCodeCreatedHandler(DealerCodesItem dealerCode);
}
