/*
 * Models one serial-numbered unit of an inventory adjustment line and the list holding a line's
 * units. A serial reaches its line only through its parent list, so Detail, InvDetail and the
 * setters of BinId, AdjustedCodeId and Checked need it to sit in an InvSerialProductList. Changes
 * to bin, adjusted code and checked state are pushed back to the owning line, and bin and code
 * changes also mark the document dirty. IsOverstock, IsDeficit and IsMatched classify a serial by
 * which of Serial1, Serial2 and Serial3 are filled; the reconciliation document sorts serials into
 * its lists with them.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ValnoLia.Document.Base.Core;
using ValnoLia.Documents.Contract;
using System.IO;

namespace ValnoLia.Documents.Processes.InvAdjustment
{


    #region  Summary
    /// <summary>
    /// *************************************************************
    ///This class represents a Serial Product.
    ///*************************************************************
    /// </summary>
    #endregion
    [Serializable]
    public class InvSerialProduct : SerialProduct
    {
        #region Variables

        protected int _checked;        

        private int _binId;
        private int _gradeCodeId;
        private Guid _adjustedCodeId;

        #endregion

        #region Contructors/Destructors

        /// <summary>
        /// The adjusted code starts as the line's DefaultAdjustedCode when the given detail is an
        /// inventory adjustment line; otherwise it keeps its default value.
        /// </summary>
        internal InvSerialProduct(CommodityWirelessDetail detail)
            : base(detail)
        {
            InvAdjustmentDetail invDetail = detail as InvAdjustmentDetail;
            if (invDetail != null)
            {
                _adjustedCodeId = invDetail.DefaultAdjustedCode;
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// A serial whose line belongs to an InvReconciliation reports 1; other documents use the
        /// base value.
        /// </summary>
        public override int OperationType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                
                if(Detail.WirelessDocument is InvReconciliation)
                    return 1;
                return base.OperationType;
            }
        }

        /// <summary>
        /// Hides the base DetailID only to expose it as browsable; reads and writes pass straight
        /// through.
        /// </summary>
        [Browsable(true)]
        public new Guid DetailID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.DetailID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { 
                base.DetailID = value;
            }
        }

        /// <summary>
        /// Detail and InvDetail both come from the parent list, so a serial outside an
        /// InvSerialProductList cannot reach its line, and with no parent the access throws.
        /// </summary>
        [Browsable(false)]
        public override CommodityWirelessDetail Detail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((InvSerialProductList)Parent).Detail;
            }
        }

        [Browsable(false)]
        public InvAdjustmentDetail InvDetail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((InvSerialProductList)Parent).Detail;
            }
        }


        /// <summary>
        /// Example: Serial1 "" with Serial2 "B" is overstock only; Serial1 "A" with Serial2 and
        /// Serial3 empty is deficit only; Serial1 "A" with Serial2 "B" is matched. The tests
        /// overlap: all three empty is both overstock and deficit, and empty Serial1 and Serial2
        /// with a non-empty Serial3 is both overstock and matched.
        /// </summary>
        public bool IsOverstock()
        {
            return (Serial1.Length == 0);
        }

        public bool IsDeficit()
        {
            return (Serial2.Length == 0 && Serial3.Length == 0);
        }

        public bool IsMatched()
        {
            return (Serial2.Length > 0 && Serial1.Length > 0)
                   || (Serial2.Length == 0 && Serial3.Length > 0);
        }

        /// <summary>
        /// On a real change the line recomputes its checked state from its serials unless its
        /// CheckAllSerialsInProcess flag is set, then the change is announced; setting the same
        /// value does nothing.
        /// </summary>
        public int Checked
        {
            get
            {
                return _checked;
            }

            set
            {
                if (_checked != value)
                {
                    _checked = value;
                    if (Detail != null && !InvDetail.CheckAllSerialsInProcess)
                    {
                        InvDetail.SetCheckedBySerials();
                    }
                    PropertyHasChanged("Checked");

                }
            }
        }

    /// <summary>
    /// Only an InvSerialProduct source is copied; any other SerialProduct leaves this serial
    /// unchanged. Values go through the property setters, so a differing BinId or AdjustedCodeId
    /// also updates the line and marks the document dirty, which needs this serial to be in a list
    /// already.
    /// </summary>
    public void Copy(SerialProduct source)
    {
        InvSerialProduct serialSource = source as InvSerialProduct;
        if (serialSource != null)
        {
            BinId = serialSource.BinId;
            AdjustedCodeId = serialSource.AdjustedCodeId;
            GradeCodeId = serialSource.GradeCodeId;
            Serial1 = serialSource.Serial1;
            Serial2 = serialSource.Serial2;
            Serial3 = serialSource.Serial3;
            Serial4 = serialSource.Serial4;
        }
    }

        

        /// <summary>
        /// Represents the Product Bin
        /// </summary>
        public int BinId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _binId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A new bin makes the line recompute its bin from its serials and update linked
                // bins, and marks the owning document dirty when there is one.
                if (value != _binId)
                {
                    _binId = value;
                    InvDetail.SetBinBySerials();
                    InvDetail.UpdateLinkedBins(this);
                    if (Detail.WirelessDocument != null)
                    {
                        Detail.WirelessDocument.MarkAsDirty();
                    }
                    PropertyHasChanged("BinId");
                }
            }
        }

        /// <summary>
        /// Unlike the BinId setter, this stores the value even when unchanged and refreshes the
        /// line's bin, but skips UpdateLinkedBins and does not mark the document dirty.
        /// </summary>
        public void SetBinId(int binId)
        {
            _binId = binId;
            InvDetail.SetBinBySerials();
            PropertyHasChanged("BinId");
        }

        public int GradeCodeId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _gradeCodeId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _gradeCodeId)
                {
                    _gradeCodeId = value;
                    PropertyHasChanged("GradeCodeId");
                }
            }
        }
        public Guid AdjustedCodeId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _adjustedCodeId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A new code makes the line recompute its adjusted code from its serials and marks
                // the owning document dirty when there is one.
                if (value != _adjustedCodeId)
                {
                    _adjustedCodeId = value;
                    InvDetail.SetAdjustedCodeBySerials();
                    if (Detail.WirelessDocument != null)
                    {
                        Detail.WirelessDocument.MarkAsDirty();
                    }
                    PropertyHasChanged("AdjustedCodeId");
                }
            }
        }

        #endregion

        #region Method Overrides

        public override String ToString()
        {
            return "InvSerialProduct/" + ID;
        }

        /// <summary>
        /// Equality and hash both derive from ID, so two instances with one ID compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            InvSerialProduct toCur = obj as InvSerialProduct;
            if (toCur == null) return false;
            return (ID.Equals(toCur.ID));
        }

        public override int GetHashCode()
        {
            return ("InvSerialProduct/" + ID).GetHashCode();
        }

        #endregion

        #region XML

        internal override string Element
        {
            get { return "InvSerialProduct"; }
        }

        /// <summary>
        /// After the base read, the reader steps into the root element and reads BinId, DopUni1 and
        /// GradeCodeId, the same order OnWriteXml writes them; DopUni1 carries the adjusted code.
        /// </summary>
        internal override void OnReadXml(string detail)
        {
            base.OnReadXml(detail);

            using (XmlTextReader reader = new XmlTextReader(new StringReader(detail)))
            {
                reader.XmlResolver = null;
                reader.Read();
                reader.ReadStartElement();

                _binId = (int)InvAdjustmentDocument.ReadElement(detail, "BinId", reader, _binId);
                _adjustedCodeId = (Guid)InvAdjustmentDocument.ReadElement(detail, "DopUni1", reader, _adjustedCodeId);
                _gradeCodeId = (int)InvAdjustmentDocument.ReadElement(detail, "GradeCodeId", reader, _gradeCodeId);
            }
        }

        internal override void OnWriteXml(XmlWriter writer)
        {
            base.OnWriteXml(writer);
            writer.WriteElementString("BinId", BinId.ToString());
            writer.WriteElementString("DopUni1", AdjustedCodeId.ToString());
            writer.WriteElementString("GradeCodeId", GradeCodeId.ToString());
        }


        #endregion
    }

    #region  Summary
    /// <summary>
    /// *****************************************************
    /// This class represents a Serial Product List.
    /// *****************************************************
    /// </summary>
    #endregion
    [Serializable]
    public class InvSerialProductList : Document.Base.BusinessListBase<InvSerialProductList, InvSerialProduct >
    {

        /// <summary>
        /// The <see cref="InvAdjustmentDetail" /> which the current <see cref="InvSerialProduct" /> belongs to.
        /// </summary>
        InvAdjustmentDetail _detail;

        [Browsable(false)]
        public InvAdjustmentDetail Detail
        {
            get
            {
                return _detail;
            }
        }


        /// <summary>
        /// Linear search by ID; returns null when no serial matches.
        /// </summary>
        public InvSerialProduct this[Guid id]
        {
            get
            {
                foreach (InvSerialProduct serial in Items)
                {
                    if (serial.ID.Equals(id))
                        return serial;
                }
                return null;
            }
        }
        

        /// <summary>
        /// Removes only the first serial with the ID and returns at once, so the loop ends right
        /// after the list changes; an unknown ID does nothing.
        /// </summary>
        public void Remove(Guid id)
        {
            foreach (InvSerialProduct serial in Items)
            {
                if (serial.ID.Equals(id))
                {
                    Remove(serial);
                    return;
                }
            }
        }


        
        /// <summary>
        /// Sets every serial's ItemStatus to the status's integer value.
        /// </summary>
        internal void SetChildStatus(DocumentStatus status)
        {
            foreach (InvSerialProduct serial in Items)
            {
                serial.ItemStatus = (int)status;
            }
        }

        
        public bool IsSaveable
        {
            get
            {
                return IsValid && IsDirty;
            }
        }

        /// <summary>
        /// The new item comes from DocumentFactory bound to this list's line, so serials created
        /// through AddNew belong to it.
        /// </summary>
        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            base.OnAddingNew(e);
            InvSerialProduct item = DocumentFactory.NewInvSerial(_detail);

            e.NewObject = item;
        }

        public bool Contains(Guid id)
        {
            foreach (InvSerialProduct serial in Items)
            {
                if (serial.ID.Equals(id))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Searches the serials removed from the list rather than the live ones.
        /// </summary>
        public bool ContainsDeleted(Guid id)
        {
            foreach (InvSerialProduct serial in DeletedList)
            {
                if (serial.ID.Equals(id))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Leaves _detail unset, so Detail returns null and OnAddingNew passes null to the factory.
        /// </summary>
        private InvSerialProductList()
        {
            AllowNew = AllowEdit = AllowRemove = true;
            MarkAsChild();
        }

        /// <summary>
        /// Binds the list to its owning line; both constructors mark the list as a child and allow
        /// adding, editing and removing.
        /// </summary>
        internal InvSerialProductList(InvAdjustmentDetail detail)
        {
            _detail = detail;
            AllowNew = AllowEdit = AllowRemove = true;
            MarkAsChild();
        }
    }

}
