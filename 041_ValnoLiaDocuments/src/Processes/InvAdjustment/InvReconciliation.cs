/*
 * Keeps an inventory reconciliation as the base document's Details list plus separate Overstock,
 * Deficit and Undefined lists, with a blind-count flag taken from the memo. On restore,
 * RegroupItems recomputes each serialized line's quantities from its serials, then spreads lines
 * and serials over Details, Overstock and Deficit. Serials are placed by InvSerialProduct's
 * IsOverstock, IsDeficit and IsMatched, and lines without serials by the sign of Difference. On
 * save, MergeItems folds Overstock and Deficit back into Details before the base save runs.
 * Bulk-load brackets keep RecalcTotals idle while the lists are reshaped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ValnoLia.Document.Base.Core;
using ValnoLia.Documents.Contract;

#region  Summary
/// <summary>
/// *************************************************************
///This class represents a Inventory Reconciliation Document.
///*************************************************************
/// </summary>
#endregion

namespace ValnoLia.Documents.Processes.InvAdjustment
{
    [Serializable]
    [XmlRoot(ElementName = "InvReconDocumentSchema", DataType = "InvReconDocument")]
    public class InvReconciliation : InvAdjustmentDocument
    {
        #region Variables

        /// <summary>
        /// Created once in the private constructor with this document as owner; readonly keeps the
        /// properties returning the same instances for the document's lifetime.
        /// </summary>
        protected readonly InvAdjustmentDetails _overstock;
        protected readonly InvAdjustmentDetails _deficit;
        protected readonly InvUndefinedProducts _undefined;
        /// <summary>
        /// Set only in OnReadXml when the memo carries the blind-count marker; nothing here clears
        /// it again.
        /// </summary>
        private bool _blindCountMode;

        #endregion


        #region Factory

        /// <summary>
        /// MarkNew followed by MarkClean gives a document that is new yet not dirty, so it counts
        /// as unchanged until edited.
        /// </summary>
        internal static InvReconciliation NewInvReconciliation(int createdUser, DateTime createdDate)
        {
            InvReconciliation doc = new InvReconciliation {CreatedUser = createdUser, CreatingDate = createdDate};

            doc.MarkNew();
            doc.MarkClean();
            return doc;
        }
        #endregion

        #region Constructors/Destructors
        /// <summary>
        /// Every instance gets a fresh ID and the reconciliation document type; the Guid
        /// constructor below replaces the ID afterwards.
        /// </summary>
        private InvReconciliation()
        {
            _sysCmnHeader.ID = Guid.NewGuid();
            _sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.InvReconciliation);

            MarkFull();
            _overstock = new InvAdjustmentDetails(this);
            _deficit = new InvAdjustmentDetails(this);
            _undefined = new InvUndefinedProducts(this);
        }

        /// <summary>
        /// Runs the private constructor first, then hands the parent document to CopyHeader.
        /// </summary>
        private InvReconciliation(WirelessDocument parentDoc)
            : this()
        {
            CopyHeader(parentDoc);
        }

        /// <summary>
        /// For a document with a known ID: the fresh Guid from the private constructor is
        /// overwritten and the document is marked as a child.
        /// </summary>
        internal InvReconciliation(Guid id)
            : this()
        {
            _sysCmnHeader.ID = id;
            MarkAsChild();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the collection of <see cref="InvAdjustmentDetail"/> which were received overstock
        /// </summary>
        [Description("Document Overstock")]
        public InvAdjustmentDetails Overstock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _overstock;
            }
        }
        /// <summary>
        /// Returns the collection of <see cref="InvUndefinedProducts"/> which were not recognized
        /// </summary>
        [Description("Document Undefined")]
        public InvUndefinedProducts Undefined
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _undefined;
            }
        }

        /// <summary>
        /// Returns the collection of <see cref="InvAdjustmentDetail"/> which were on deficit
        /// </summary>
        [Description("Document Deficit")]
        public InvAdjustmentDetails Deficit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _deficit;
            }
        }

        public bool BlindCountMode
        {
            get
            {
                return _blindCountMode;
            }
        }

        /// <summary>
        /// Reports savable whatever the validity or dirty state.
        /// </summary>
        [Browsable(true)]
        public override bool IsSavable
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Utility

        /// <summary>
        /// Regrouping runs before base.OnRestore and the clean-up after it, so the moves between
        /// lists made by RegroupItems3 are not left as pending changes: the document is marked
        /// clean, Details' deleted list is emptied and Details is made clean.
        /// </summary>
        internal override void OnRestore()
        {
            RegroupItems();
            base.OnRestore();

            MarkClean();
            Details.DeletedList.Clear();
            Details.MakeClean();
            
        }

        /// <summary>
        /// Overstock and Deficit are folded in first, so by the time base.OnSave runs every line
        /// sits in Details and both side lists are empty.
        /// </summary>
        internal override void OnSave()
        {
            MergeItems();
            base.OnSave();
        }

        /// <summary>
        /// RecalcTotals returns early while bulk loading, so the bracket avoids a recalculation per
        /// added line. Each side list is cleared after its loop, not inside it, because it is being
        /// enumerated.
        /// </summary>
        public void MergeItems()
        {
            BeginBulkLoad();
            foreach (InvAdjustmentDetail detail in Overstock)
            {
                MergeDetail(detail);
            }
            Overstock.Clear();
            foreach(InvAdjustmentDetail detail in Deficit)
            {
                MergeDetail(detail);
            }
            Deficit.Clear();
            EndBulkLoad();
        }


        /// <summary>
        /// Lines match on the product ID's string form. With no match this same instance is added
        /// to Details; with a match only its serials are appended and the existing line's other
        /// values stay as they were. Example: an overstock line and a deficit line for one product
        /// end as one Details line holding the serials of both.
        /// </summary>
        public void MergeDetail(InvAdjustmentDetail detail)
        {
            InvAdjustmentDetail existDet = Details.Find(detail.ProductID.ToString());
            if (existDet == null)
            {
                Details.Add(detail);
                return;
            }
            
            foreach (InvSerialProduct serial in detail.SerialList)
            {
                existDet.SerialList.Add(serial);
            }
        }

        /// <summary>
        /// Both quantities are recomputed from the serials before RegroupItems3 moves serials out,
        /// since afterwards each line holds only the serials of its new list.
        /// </summary>
        public void RegroupItems()
        {
            RecalculateFactQuantity();
            RecalculateStockQuantity();
            RegroupItems3();
        }
        /// <summary>
        /// BackQuantity becomes the count of serials with a non-empty Serial2 whose Serial4 is
        /// neither "MS" nor "AS"; lines without serials keep theirs. Example: Serial2 of "X", "Y",
        /// "" with Serial4 of "", "MS", "" gives 1.
        /// </summary>
        private void RecalculateFactQuantity()
        {
            BeginBulkLoad();

            foreach (InvAdjustmentDetail det in Details)
            {
                int backQ = 0;
                foreach (InvSerialProduct serial in det.SerialList)
                {
                    if (serial.Serial2.Length > 0 && serial.Serial4 != "MS" && serial.Serial4 != "AS")
                    {
                        backQ++;
                    }

                }
                if (det.SerialList.Count > 0)
                {
                    det.BackQuantity = backQ; //Change quantity of current detail
                }

            }

            EndBulkLoad();
        }

        /// <summary>
        /// Same pattern, counting serials with a non-empty Serial1 whose Serial4 is neither "MA"
        /// nor "AA" into Quantity; a line with no serials keeps its Quantity.
        /// </summary>
        private void RecalculateStockQuantity()
        {
            BeginBulkLoad();

            foreach (InvAdjustmentDetail det in Details)
            {
                int stockQ = 0;
                foreach (InvSerialProduct serial in det.SerialList)
                {
                    if (serial.Serial1.Length > 0 && serial.Serial4 != "MA" && serial.Serial4 != "AA")
                    {
                        stockQ++; ;
                    }

                }
                if (det.SerialList.Count > 0)
                {
                    det.Quantity = stockQ; //Change quantity of current detail
                }

            }


            EndBulkLoad();
        }

        /// <summary>
        /// Runs one pass each over Details, Overstock and Deficit, in that order. Serials and lines
        /// to move are collected in arSerials and arDetails and removed only after each loop,
        /// because a collection cannot change while being enumerated. A line left without serials
        /// is dropped from its list.
        /// </summary>
        public void RegroupItems3()
        {
            BeginBulkLoad();

            List<InvAdjustmentDetail> arDetails = new List<InvAdjustmentDetail>();
            arDetails.Clear();

            //Change detail destination..
            foreach (InvAdjustmentDetail det in Details)
            {
                if (det.SerialList.Count > 0)
                {
                    //process solo para producto que tenga serials
                    List<InvSerialProduct> arSerials = new List<InvSerialProduct>();

                    foreach (InvSerialProduct serial in det.SerialList)
                        MoveSerialProduct(Details, det, serial, arSerials);

                    foreach (InvSerialProduct serial in arSerials)
                        det.SerialList.Remove(serial);

                    //Remove empty detail
                    if (det.SerialList.Count == 0)
                    {
                        arDetails.Add(det);
                    }
                }
                else
                {
                    MoveStandardProduct(Details, det, arDetails);
                }

            }
            // A line moved whole to Overstock here is met again in the Overstock loop below, where
            // its positive Difference keeps it there.
            foreach (InvAdjustmentDetail det in arDetails)
                Details.Remove(det);

            arDetails.Clear();

            foreach (InvAdjustmentDetail det in Overstock)
            {
                if (det.SerialList.Count > 0)
                {
                    //process solo para producto que tenga serials
                    List<InvSerialProduct> arSerials = new List<InvSerialProduct>();

                    foreach (InvSerialProduct serial in det.SerialList)
                        MoveSerialProduct(Overstock, det, serial, arSerials);

                    foreach (InvSerialProduct serial in arSerials)
                        det.SerialList.Remove(serial);

                    //Remove empty detail
                    if (det.SerialList.Count == 0)
                    {
                        arDetails.Add(det);
                    }
                }
                else
                {
                    MoveStandardProduct(Overstock, det, arDetails);
                }


            }
            foreach (InvAdjustmentDetail det in arDetails)
                Overstock.Remove(det);

            arDetails.Clear();

            foreach (InvAdjustmentDetail det in Deficit)
            {
                if (det.SerialList.Count > 0)
                {
                    //process solo para producto que tenga serials
                    List<InvSerialProduct> arSerials = new List<InvSerialProduct>();

                    foreach (InvSerialProduct serial in det.SerialList)
                        MoveSerialProduct(Deficit, det, serial, arSerials);

                    foreach (InvSerialProduct serial in arSerials)
                        det.SerialList.Remove(serial);

                    //Remove empty detail
                    if (det.SerialList.Count == 0)
                    {
                        arDetails.Add(det);
                    }
                }
                else
                {
                    MoveStandardProduct(Deficit, det, arDetails);
                }


            }
            foreach (InvAdjustmentDetail det in arDetails)
                Deficit.Remove(det);
            EndBulkLoad();
        }

        /// <summary>
        /// The line instance itself is added to the target list and queued in arDetails for removal
        /// from col. Example: Difference 3 found in Details goes to Overstock, -2 goes to Deficit,
        /// and 0 found in Overstock returns to Details; a line already in the list its sign points
        /// to stays put.
        /// </summary>
        private void MoveStandardProduct(InvAdjustmentDetails col, InvAdjustmentDetail detail, List<InvAdjustmentDetail> arDetails)
        {
            if (detail.Difference > 0 && col != Overstock)
            {
                AddDetail(Overstock, detail);
                arDetails.Add(detail);
            }
            if (detail.Difference < 0 && col != Deficit)
            {
                AddDetail(Deficit, detail);
                arDetails.Add(detail);
            }
            if (detail.Difference == 0 && col != Details)
            {
                AddDetail(Details, detail);
                arDetails.Add(detail);
            }

        }



        /// <summary>
        /// A serial goes to the same product's line in the list its state points to, that line
        /// being created as a copy of the source when missing; an existing target line takes the
        /// source's AdjQuantity and ManQuantity. Overstock is tested first, so a serial with empty
        /// Serial1 and Serial2 and a non-empty Serial3, which is also matched, goes to Overstock.
        /// Moved serials are queued in arSerials for removal from the source line.
        /// </summary>
        private void MoveSerialProduct(InvAdjustmentDetails col, InvAdjustmentDetail detail, InvSerialProduct serial, List<InvSerialProduct> arSerials)
        {
            if (serial.IsOverstock() && col != Overstock)
            {
                InvAdjustmentDetail ovsDetail = Overstock.Find(detail.ProductID.ToString());
                if (ovsDetail == null)
                {
                    ovsDetail = AddNewDetail(Overstock, detail);
                }
                else
                {
                    ovsDetail.AdjQuantity= detail.AdjQuantity;
                    ovsDetail.ManQuantity = detail.ManQuantity;
                }

                ovsDetail.SerialList.Add(serial);
                ovsDetail.MarkDirty(true);
                
                arSerials.Add(serial);
            }
            else if (serial.IsDeficit() && col != Deficit)
            {
                InvAdjustmentDetail deficitDetail = Deficit.Find(detail.ProductID.ToString());
                if (deficitDetail == null)
                {
                    deficitDetail = AddNewDetail(Deficit, detail);
                }
                else
                {
                    deficitDetail.AdjQuantity = detail.AdjQuantity;
                    deficitDetail.ManQuantity = detail.ManQuantity;
                }

                deficitDetail.SerialList.Add(serial);
                deficitDetail.MarkDirty(true);
                
                arSerials.Add(serial);
                
            }    
            else if (serial.IsMatched() && col != Details)
            {
                InvAdjustmentDetail newDetail = Details.Find(detail.ProductID.ToString());
                if (newDetail == null)
                {
                    newDetail = AddNewDetail(Details, detail);
                }
                else
                {
                    newDetail.AdjQuantity = detail.AdjQuantity;
                    newDetail.ManQuantity = detail.ManQuantity;
                }

                newDetail.SerialList.Add(serial);
                newDetail.MarkDirty(true);
                
                arSerials.Add(serial);
            }
            
        }

        private void AddDetail(InvAdjustmentDetails col, InvAdjustmentDetail detail)
        {
            col.Add(detail);
            detail.MakeOld();
            detail.MarkDirty(true);
        }

        /// <summary>
        /// Copy fills the new line from source, then the source's ID is reassigned so the split-off
        /// line keeps the ID of the line it came from.
        /// </summary>
        private InvAdjustmentDetail AddNewDetail(InvAdjustmentDetails col, InvAdjustmentDetail source)
        {
            InvAdjustmentDetail detail = col.AddNew();
            detail.Copy(source);
            detail.ID = source.ID;
            detail.MakeOld();
            detail.MarkDirty(true);
            return detail;
        }


        #endregion

        #region Method Overrides

        public override String ToString()
        {
            return "Inventory Reconciliation/" + _cmnHeader.Number;
        }

        public override bool Equals(object obj)
        {
            InvReconciliation toDoc = obj as InvReconciliation;
            if (toDoc == null) return false;
            // Equality and the hash both go by document number.
            return (_cmnHeader.Number.Equals(toDoc.DocumentNumber));
        }

        public override int GetHashCode()
        {
            return ("Inventory Reconciliation/" + _cmnHeader.Number).GetHashCode();
        }

        #endregion

        /// <summary>
        /// Skipped while bulk loading. Only the entries of _items are totalled; TotalAmount is the
        /// subtotal plus ShippingCost, and TotalQuantity is reset then summed from each Quantity,
        /// so quantities 2 and 5 give 7.
        /// </summary>
        internal override void RecalcTotals()
        {
            if (IsBulkLoading) return;

            SubTotalAmount = _items.GetSubTotal();
            TotalAmount = SubTotalAmount + ShippingCost;
            
            TotalQuantity = 0;
            foreach (var detail in _items)
            {
                TotalQuantity += detail.Quantity;
            }
            
        }


        #region XML

        protected override string Element
        {
            get { return "InvReconDocument"; }
        }

        /// <summary>
        /// The base reader runs first so Memo is filled before the check. In blind mode the same
        /// XML is read again into a DataSet to pick up invUndefinedProduct rows; each row is copied
        /// into a new Undefined entry, and a null from AddNew skips the row. Without the marker the
        /// Undefined list is left untouched here.
        /// </summary>
        protected override void OnReadXml(string xmlData)
        {
            base.OnReadXml(xmlData);

            if (Memo.Contains("Count mode: Blind"))
            {
                _blindCountMode = true;

                using (XmlTextReader reader = new XmlTextReader(new StringReader(xmlData)))
                {
                    // A null XmlResolver stops the reader from resolving external resources
                    // referenced by the XML.
                    reader.XmlResolver = null;
                    DataSet ds = new DataSet();
                    ds.ReadXml(reader);
                    // Get the undefined products
                    if (ds.Tables.Contains("invUndefinedProduct"))
                    {
                        foreach (DataRow row in ds.Tables["invUndefinedProduct"].Rows)
                        {

                            InvUndefinedProduct prod = new InvUndefinedProduct(row);
                            _undefined.AddNew()?.Copy(prod);
                        }
                    }
                }

            }
        }


        #endregion
    }
}
