/*
 * Holds one line of a product request: document type and date, location, sender, user, product,
 * order quantity and cost. Convert2XmlSchema appends these values as one row of the given
 * ProductRequestSchema. ProductRequestManager builds a whole batch by calling it once per request.
 */
using System;
using ValnoLia.Contract.SOS;

namespace ValnoLia.Client.SOS
{
    internal struct ProductRequest
    {
        #region - Fields -
        int _docType;
        DateTime _docDate;
        int _locationId;
        int _senderId;
        int _userID;
        int _productID;
        int _orderQty;
        /// <summary>
        /// Holds the line's cost and is written to the Cost column.
        /// </summary>
        decimal _ñost;
        #endregion

        #region - Ctrs and Dtrs -
        internal ProductRequest(  int docType,
                                        DateTime docDate,
                                        int locationId,
                                        int senderId,
                                        int userID,
                                        int productID,
                                        int  orderQty,
                                        decimal ñost )
        {
            _docType = docType;
            _docDate = docDate;
            _locationId = locationId;
            _senderId = senderId;
            _userID = userID;
            _productID = productID;
            _orderQty = orderQty;
            _ñost = ñost;
        }
        #endregion

        #region - Implementation -
        internal void Convert2XmlSchema(ProductRequestSchema schema)
        {
            ProductRequestSchema.ProductRequestRow row = schema.ProductRequest.NewProductRequestRow();
            row.DocType = _docType;
            // The date is sent as sortable text (yyyy-MM-ddTHH:mm:ss), which reads the same
            // under any culture the receiver parses with.
            row.DocDate = _docDate.ToString("s");
            row.LocationId = _locationId;
            row.SenderId = _senderId;
            row.UserID = _userID;
            row.ProductId = _productID;
            // The order quantity is written to the Quantity column.
            row.Quantity = _orderQty;
            row.Cost = _ñost;
            schema.ProductRequest.AddProductRequestRow(row);
        }
        #endregion
    }
}
