/*
 * Holds one payment's customer, bill, amount, due date and current status for XML serialization.
 * The constructors build an empty object, a payment without ID or status, or a fully loaded one.
 */
using System;
using System.Xml.Serialization;

namespace EvbeLix.WebService
{
    /// <summary>
    /// XmlSerializer uses this namespace when writing or reading the type.
    /// </summary>
    [XmlType(Namespace = "http://payments.example/WebService/")]
    public class Payment
    {
        private int _PaymentID;
        private int _CustomerID;
        private int _BillID;
        private double _Amount;
        private DateTime _DueDate;
        private Status _CurrentStatus;
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor.
        /// </summary>
        public Payment()
        {
        }
        /// <summary>
        /// Leaves ID at 0 and CurrentStatus at its default, whose Type 0 names no StatusType.
        /// </summary>
        public Payment(int CustomerID, int BillID, double Amount, DateTime DueDate)
        {
            this.CustomerID = CustomerID;
            this.BillID = BillID;
            this.Amount = Amount;
            this.DueDate = DueDate;
        }
        public Payment(int ID, int CustomerID, int BillID, double Amount, DateTime DueDate, Status CurrentStatus)
        {
            _PaymentID = ID;
            this.CustomerID = CustomerID;
            this.BillID = BillID;
            this.Amount = Amount;
            this.DueDate = DueDate;
            this.CurrentStatus = CurrentStatus;
        }
        public int ID
        {
            get { return _PaymentID; }
            set { _PaymentID = value; }
        }
        public int CustomerID 
        {
            get { return _CustomerID; }
            set { _CustomerID = value; }
        }
        public int BillID
        {
            get { return _BillID; }
            set { _BillID = value; }
        }
        public double Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }
        public DateTime DueDate
        {
            get { return _DueDate; }
            set { _DueDate = value; }
        }
        /// <summary>
        /// Status is a struct, so this getter hands out a copy; assign a whole new Status to change
        /// it.
        /// </summary>
        public Status CurrentStatus
        {
            get { return _CurrentStatus; }
            set { _CurrentStatus = value; }
        }
    }
}
