/*
 * Describes one serialized item: four serial strings, an ID, a GUID link to another serial, the
 * GUID of the commodity document detail it belongs to, a status, a delete flag and a system cost.
 * There is no constructor, so the field initializers set the start values. Strings start empty,
 * GUIDs as Guid.Empty, the cost at zero, and ItemStatus as the zero value of DocumentStatus.
 */
using System;

namespace ValnoLia.Documents.Data
{
    [Serializable]
    public class SerialItem
    {
        #region Member Data
        private Guid _id = Guid.Empty;
        private string _serial1 = string.Empty;
        private string _serial2 = string.Empty;
        private string _serial3 = string.Empty;
        private string _serial4 = string.Empty;
        private Guid _linkSerial = Guid.Empty;
        /// <summary>
        /// Exposed as CommodityDetail, this is the only field that ties the serial to a detail
        /// line.
        /// </summary>
        private Guid _commodityDocumentDetailId = Guid.Empty;
        private DocumentStatus _itemStatus;
        /// <summary>
        /// Starts true, so a new item carries IsDeleteSerial = true until a caller clears it.
        /// </summary>
        private bool _isDeleteSerial = true;
        private decimal _systemCost;
        #endregion
        #region Member Property
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Serial1
        {
            get { return _serial1; }
            set { _serial1 = value; }
        }
        public string Serial2
        {
            get { return _serial2; }
            set { _serial2 = value; }
        }

        public string Serial3
        {
            get { return _serial3; }
            set { _serial3 = value; }
        }

        public string Serial4
        {
            get { return _serial4; }
            set { _serial4 = value; }
        }
        /// <summary>
        /// Holds the GUID of another serial record; Guid.Empty when no link has been set.
        /// </summary>
        public Guid LinkSerial
        {
            get { return _linkSerial; }
            set { _linkSerial = value; }
        }
        public Guid CommodityDetail
        {
            get { return _commodityDocumentDetailId; }
            set { _commodityDocumentDetailId = value; }
        }
        public DocumentStatus ItemStatus
        {
            get { return _itemStatus; }
            set { _itemStatus = value; }
        }

        public bool IsDeleteSerial
        {
            get { return _isDeleteSerial; }
            set { _isDeleteSerial = value; }
        }

        public decimal SystemCost
        {
            get { return _systemCost; }
            set { _systemCost = value; }
        }
        #endregion
    }
}
