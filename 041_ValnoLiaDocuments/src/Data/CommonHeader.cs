/*
 * Holds the header fields shared by documents: number, sender and receiver with their IDs, codes
 * and names, totals for amount, subtotal, quantity, shipping cost and discount, two creation
 * times, the creating and confirming users, and a reason GUID. With no explicit constructor, the
 * defaults come from field initializers. Strings start empty, sender and receiver codes at -1,
 * both timestamps at the local time of construction, the reason at Guid.Empty, and every other
 * number at zero. Properties store values as given.
 */
using System;

namespace ValnoLia.Documents.Data
{
    [Serializable]
    public class CommonHeader
    {
        #region Member Data

        private string _number = string.Empty;
        private int _senderId;
        private string _senderName = string.Empty;
        /// <summary>
        /// Codes start at -1 while the matching IDs start at 0, so an unassigned code and an
        /// unassigned ID read differently.
        /// </summary>
        private int _senderCode = -1;
        private int _receiverId;
        private int _receiverCode = -1;
        private string _receiverName = string.Empty;
        /// <summary>
        /// Totals are stored, not derived: setting SubTotalAmount, ShippingCost or Discount does
        /// not change TotalAmount or TotalQuantity.
        /// </summary>
        private decimal _totalAmount;
        private decimal _subTotalAmount;
        private int _totalQuantity;
        private decimal _shpCost;
        private decimal _discount;
        /// <summary>
        /// These are two separate reads of DateTime.Now, so CreatingDate and CreatedTS on a new
        /// header can differ by a few ticks.
        /// </summary>
        private DateTime _creatingDate = DateTime.Now;
        private DateTime _createdTS = DateTime.Now;
        private int _createdUser;
        private string _createdUserName = string.Empty;
        private int _confirmedBy;
        private string _confirmedByName = string.Empty;
        private Guid _reasonID = Guid.Empty;

        #endregion
        #region Member Property
        public string Number
        {
            get { return _number; }
            set { _number = value; }
        }
        public int Sender
        {
            get { return _senderId; }
            set { _senderId = value; }
        }

        public string SenderName
        {
            get { return _senderName; }
            set { _senderName = value; }
        }

        public int SenderCode
        {
            get { return _senderCode; }
            set { _senderCode = value; }
        }
        public int Receiver
        {
            get { return _receiverId; }
            set { _receiverId = value; }
        }

        public int ReceiverCode
        {
            get { return _receiverCode; }
            set { _receiverCode = value; }
        }

        public string ReceiverName
        {
            get { return _receiverName; }
            set { _receiverName = value; }
        }

        public DateTime CreatingDate
        {
            get { return _creatingDate; }
            set { _creatingDate = value; }
        }
        public DateTime CreatedTS
        {
            get { return _createdTS; }
            set { _createdTS = value; }
        }
        public decimal TotalAmount
        {
            get { return _totalAmount; }
            set { _totalAmount = value; }
        }
        public decimal SubTotalAmount
        {
            get { return _subTotalAmount; }
            set { _subTotalAmount = value; }
        }
        public int TotalQuantity
        {
            get { return _totalQuantity; }
            set { _totalQuantity = value; }
        }
        public decimal ShippingCost
        {
            get { return _shpCost; }
            set { _shpCost = value; }
        }
        public decimal Discount
        {
            get { return _discount; }
            set { _discount = value; }
        }
        public int CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
        }

        public string CreatedUserName
        {
            get { return _createdUserName; }
            set { _createdUserName = value; }
        }

        public int ConfirmedBy
        {
            get { return _confirmedBy; }
            set { _confirmedBy = value; }
        }

        public string ConfirmedByName
        {
            get { return _confirmedByName; }
            set { _confirmedByName = value; }
        }

        /// <summary>
        /// Exposes _reasonID under the name ReasonCode; it reads Guid.Empty until assigned.
        /// </summary>
        public Guid ReasonCode
        {
            get { return _reasonID; }
            set { _reasonID = value; }
        }
        #endregion

        /// <summary>
        /// Only All is given an explicit value (0); Partial, Full and OverFull follow as 1, 2 and
        /// 3. Code outside the class refers to it as CommonHeader.DocumentFilling.
        /// </summary>
        public enum DocumentFilling { All = 0, Partial, Full, OverFull };
    }
}
