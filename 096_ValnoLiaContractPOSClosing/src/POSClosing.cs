/*
 * Holds the data exchanged when a point-of-sale register is opened, closed or has a closed session
 * edited, plus the service contract that fetches and saves those documents. Each document carries
 * POS identity (PosInfo), payment reconciliation rows that pair a system count with a hand-entered
 * manual count, a fixed set of cash denominations and, for closing and editing, coupons. Document
 * constructors are internal, so outside code gets documents from the factory classes, which copy
 * the caller's PosInfo into the new document. Cash and check figures are recomputed on every read
 * from the reconciliation rows with ID 1 and ID 3, and they fall back to zero when a row is
 * missing. Change notification passes from item PropertyChanged, through BindingList ItemChanged
 * events, to the documents and totals workers, but only between BeginTrackChanges and
 * EndTrackChanges.
 */
namespace ValnoLia.Contract.POSClosing
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;

    /// <summary>
    /// Document for editing an already closed register session; its reconciliation rows are
    /// ReconcileEditInfo, which add an IsEditable flag and an initial manual count. Cash figures
    /// read the stored _float directly, with no opening-float override.
    /// </summary>
    [Serializable]
    public class EditRegisterDocument : INotifyPropertyChanged
    {
        /// <summary>
        /// Factories fill only PosClosing, so PosOpened keeps PosInfo defaults (empty strings,
        /// LocationID -1, creation time) unless a caller or deserialization sets it.
        /// </summary>
        private PosInfo _posopened = new PosInfo();
        private PosInfo _posclosing = new PosInfo();
        private string _notes = string.Empty;
        /// <summary>
        /// Created once and exposed read-only, so the instance BeginTrackChanges subscribes to is
        /// always the one callers fill.
        /// </summary>
        private ReconcileEditCollection _reconciles = new ReconcileEditCollection();
        private decimal _float;
        /// <summary>
        /// Filled by the constructor with twelve zero-count entries from GetDenominationCollection.
        /// </summary>
        private DenominationCollection _denominations;
        private CouponsCollection _coupons = new CouponsCollection();
        /// <summary>
        /// Integer batch number kept on the document; it is separate from the string
        /// PosInfo.BatchId, which CopyFrom does not carry over.
        /// </summary>
        private int _batchid;
        /// <summary>
        /// The cash and check getters look up the literal IDs 1 and 3, which equal these two
        /// constants.
        /// </summary>
        public const int RecordTypeCash = 1;
        public const int RecordTypeCheck = 3;

        /// <summary>
        /// Internal, so code outside this assembly must use
        /// CloseRegisterFactory.CreateOpenEditRegisterDocument.
        /// </summary>
        internal EditRegisterDocument()
        {
            this._denominations = DenominationCollection.GetDenominationCollection();
        }

        /// <summary>
        /// Each call adds another handler, so two calls make every list change raise the five
        /// notifications twice; pair each call with one EndTrackChanges.
        /// </summary>
        public void BeginTrackChanges()
        {
            this._reconciles.ListChanged += new ListChangedEventHandler(this.Reconciles_ListChanged);
        }

        /// <summary>
        /// Removes one matching subscription; delegates compare equal by target and method, so a
        /// fresh delegate still unhooks the earlier one.
        /// </summary>
        public void EndTrackChanges()
        {
            this._reconciles.ListChanged -= new ListChangedEventHandler(this.Reconciles_ListChanged);
        }

        /// <summary>
        /// Public so callers can force a refresh of bound views, for example after setting Float,
        /// whose setter raises nothing.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raised for any list change (add, remove, reset, or an item's ManualCount changing), and
        /// all five derived figures are announced because each depends on the cash or check row.
        /// </summary>
        private void Reconciles_ListChanged(object sender, ListChangedEventArgs e)
        {
            this.OnPropertyChanged("CashCount");
            this.OnPropertyChanged("CashDeposit");
            this.OnPropertyChanged("CashFloat");
            this.OnPropertyChanged("CheckDeposit");
            this.OnPropertyChanged("TotalDeposit");
        }
        /// <summary>
        /// Manual count of the cash row (ID 1); GetById throws ArgumentException when no such row
        /// exists, which becomes zero here.
        /// </summary>
        public decimal CashCount
        {
            get
            {
                try
                {
                    return this.Reconciles.GetById(1).ManualCount;
                }
                catch (ArgumentException)
                {
                    return decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Cash handed over after keeping the float back; because CashFloat never exceeds the
        /// manual count, the result is never negative. Manual 350 with Float 200 gives 350 - 200 =
        /// 150; manual 120 with Float 200 gives CashFloat 120 and deposit 0.
        /// </summary>
        public decimal CashDeposit
        {
            get
            {
                try
                {
                    // A negative CashFloat (negative Float or negative manual count) yields zero
                    // deposit instead of a deposit larger than the count.
                    if (this.CashFloat < decimal.Zero)
                    {
                        return decimal.Zero;
                    }
                    return (this.Reconciles.GetById(1).ManualCount - this.CashFloat);
                }
                catch (ArgumentException)
                {
                    return decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Float actually retained, capped by the cash counted: min(manual count, _float). With no
        /// cash row the result is zero.
        /// </summary>
        public decimal CashFloat
        {
            get
            {
                try
                {
                    decimal manualCount = this.Reconciles.GetById(1).ManualCount;
                    // On a tie the float is returned, so manual 200 with float 200 leaves a cash
                    // deposit of 0.
                    return (manualCount >= this._float) ? this._float : manualCount;
                }
                catch (ArgumentException)
                {
                    return decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Requested float amount; setting it raises no notification, so bound CashFloat and
        /// CashDeposit refresh only on the next reconcile list change or an explicit
        /// OnPropertyChanged.
        /// </summary>
        public decimal Float
        {
            get
            {
                return this._float;
            }
            set
            {
                this._float = value;
            }
        }

        /// <summary>
        /// Manual count of the check row (ID 3), deposited in full with no float deduction; zero
        /// when the row is missing.
        /// </summary>
        public decimal CheckDeposit
        {
            get
            {
                try
                {
                    return this.Reconciles.GetById(3).ManualCount;
                }
                catch (ArgumentException)
                {
                    return decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Sum of the two deposits, for example cash 150 plus checks 80 gives 230.
        /// </summary>
        public decimal TotalDeposit
        {
            get
            {
                return (this.CashDeposit + this.CheckDeposit);
            }
        }

        /// <summary>
        /// EditedBy and Location exist only on the edit document and are plain auto-properties with
        /// no notification.
        /// </summary>
        public string EditedBy { get; set; }

        public string Notes
        {
            get
            {
                return this._notes;
            }
            set
            {
                this._notes = value;
            }
        }

        public string Location { get; set; }

        /// <summary>
        /// Getter-only: callers change the PosInfo in place rather than replacing it.
        /// </summary>
        public PosInfo PosOpened
        {
            get
            {
                return this._posopened;
            }
        }

        public PosInfo PosClosing
        {
            get
            {
                return this._posclosing;
            }
        }

        public ReconcileEditCollection Reconciles
        {
            get
            {
                return this._reconciles;
            }
        }

        /// <summary>
        /// Created by the constructor, so it is never null after construction; entries can be
        /// updated in place or through Merge.
        /// </summary>
        public DenominationCollection Denominations
        {
            get
            {
                return this._denominations;
            }
        }

        public CouponsCollection Coupons
        {
            get
            {
                return this._coupons;
            }
        }

        /// <summary>
        /// Plain integer with no notification and no validation.
        /// </summary>
        public int BatchId
        {
            get
            {
                return this._batchid;
            }
            set
            {
                this._batchid = value;
            }
        }

        /// <summary>
        /// Marked NonSerialized so subscribers, often UI objects, are left out of serialization; a
        /// deserialized document starts with no subscribers until handlers are attached again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
    /// <summary>
    /// Document produced when a register is closed; same cash and check rules as
    /// EditRegisterDocument, but its rows are ReconcileInfo and Float can be replaced by the
    /// opening float.
    /// </summary>
    [Serializable]
    public class CloseRegisterDocument : INotifyPropertyChanged
    {
        private PosInfo _posopened = new PosInfo();
        private PosInfo _posclosing = new PosInfo();
        private string _notes = string.Empty;
        /// <summary>
        /// ReconcileCollection rows start with a manual count of zero, so every cash figure is zero
        /// until a count is entered.
        /// </summary>
        private ReconcileCollection _reconciles = new ReconcileCollection();
        private decimal _float;
        private DenominationCollection _denominations;
        private CouponsCollection _coupons = new CouponsCollection();
        private int _batchid;
        public const int RecordTypeCash = 1;
        public const int RecordTypeCheck = 3;

        /// <summary>
        /// Internal, so outside code obtains instances through
        /// CloseRegisterFactory.CreateOpenRegisterDocument.
        /// </summary>
        internal CloseRegisterDocument()
        {
            this._denominations = DenominationCollection.GetDenominationCollection();
        }

        /// <summary>
        /// Same pairing rule as the other documents: one EndTrackChanges per BeginTrackChanges
        /// call.
        /// </summary>
        public void BeginTrackChanges()
        {
            this._reconciles.ListChanged += new ListChangedEventHandler(this.Reconciles_ListChanged);
        }

        public void EndTrackChanges()
        {
            this._reconciles.ListChanged -= new ListChangedEventHandler(this.Reconciles_ListChanged);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Any reconcile list change re-announces every derived figure, because each one reads the
        /// cash or check row.
        /// </summary>
        private void Reconciles_ListChanged(object sender, ListChangedEventArgs e)
        {
            this.OnPropertyChanged("CashCount");
            this.OnPropertyChanged("CashDeposit");
            this.OnPropertyChanged("CashFloat");
            this.OnPropertyChanged("CheckDeposit");
            this.OnPropertyChanged("TotalDeposit");
        }
        public decimal CashCount
        {
            get
            {
                try
                {
                    return this.Reconciles.GetById(1).ManualCount;
                }
                catch (ArgumentException)
                {
                    return decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Same rule as the edit document: manual cash minus CashFloat, and zero when the float
        /// comes out negative or the cash row is missing.
        /// </summary>
        public decimal CashDeposit
        {
            get
            {
                try
                {
                    if (this.CashFloat < decimal.Zero)
                    {
                        return decimal.Zero;
                    }
                    return (this.Reconciles.GetById(1).ManualCount - this.CashFloat);
                }
                catch (ArgumentException)
                {
                    return decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Reads the Float property, not _float, so the opening-float override also caps the
        /// retained cash.
        /// </summary>
        public decimal CashFloat
        {
            get
            {
                try
                {
                    decimal manualCount = this.Reconciles.GetById(1).ManualCount;
                    // Example with override on: FloatOpenning 150 and manual 400 gives 150,
                    // leaving a cash deposit of 250.
                    return (manualCount >= this.Float) ? this.Float : manualCount;
                }
                catch (ArgumentException)
                {
                    return decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Effective float: when FloatOpenning is positive and IsSetDefaultFloat is true, the
        /// opening float wins; otherwise the stored _float. FloatOpenning 150 with the flag set and
        /// _float 200 gives 150; FloatOpenning 0 gives 200.
        /// </summary>
        public decimal Float
        {
            get
            {
                 try
                {
                    if (FloatOpenning > 0 && IsSetDefaultFloat)
                    {
                        return FloatOpenning; 
                    }
                    return this._float;
                }
                catch (ArgumentException)
                {
                    return decimal.Zero;
                }
                
            }
            // Always writes _float, but the written value is not seen while the opening-float
            // override is active.
            set
            {
                this._float = value;
            }
        }

        public decimal CheckDeposit
        {
            get
            {
                try
                {
                    return this.Reconciles.GetById(3).ManualCount;
                }
                catch (ArgumentException)
                {
                    return decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Uses the float-adjusted CashDeposit, so changing FloatOpenning or IsSetDefaultFloat
        /// changes this total without any notification.
        /// </summary>
        public decimal TotalDeposit
        {
            get
            {
                return (this.CashDeposit + this.CheckDeposit);
            }
        }

        public string Notes
        {
            get
            {
                return this._notes;
            }
            set
            {
                this._notes = value;
            }
        }

        public PosInfo PosOpened
        {
            get
            {
                return this._posopened;
            }
        }

        public PosInfo PosClosing
        {
            get
            {
                return this._posclosing;
            }
        }

        public ReconcileCollection Reconciles
        {
            get
            {
                return this._reconciles;
            }
        }

        public DenominationCollection Denominations
        {
            get
            {
                return this._denominations;
            }
        }

        public CouponsCollection Coupons
        {
            get
            {
                return this._coupons;
            }
        }

        public int BatchId
        {
            get
            {
                return this._batchid;
            }
            set
            {
                this._batchid = value;
            }
        }

        /// <summary>
        /// NonSerialized, so subscribers are not carried through serialization and must be attached
        /// again afterwards.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Both values must be set, a positive FloatOpenning and IsSetDefaultFloat true, for Float
        /// to return the opening float; neither setter raises PropertyChanged.
        /// </summary>
        public decimal FloatOpenning { get; set; }
        public bool IsSetDefaultFloat { get; set; }
    }


    /// <summary>
    /// Creates the closing and editing documents, whose constructors are internal, and seeds their
    /// PosClosing from the caller's PosInfo.
    /// </summary>
    public static class CloseRegisterFactory
    {
        /// <summary>
        /// Despite its name, returns a CloseRegisterDocument; CopyFrom copies PosID, LocationID,
        /// UserName and OperationTime but not BatchId. A null pos fails with NullReferenceException
        /// inside CopyFrom.
        /// </summary>
        public static CloseRegisterDocument CreateOpenRegisterDocument(PosInfo pos)
        {
            CloseRegisterDocument document1 = new CloseRegisterDocument();
            document1.PosClosing.CopyFrom(pos);
            return document1;
        }

        /// <summary>
        /// Same seeding for the edit document; reconciliation rows, denominations counts and
        /// coupons are left for the caller to fill.
        /// </summary>
        public static EditRegisterDocument CreateOpenEditRegisterDocument(PosInfo pos)
        {
            EditRegisterDocument document1 = new EditRegisterDocument();
            document1.PosClosing.CopyFrom(pos);
            return document1;
        }
    }
    /// <summary>
    /// One coupon kind with whole-number counts; the debugger shows name, ID and system count.
    /// </summary>
    [Serializable, DebuggerDisplay("{Name} ({ID}) - {SystemCount}")]
    public class Coupon : INotifyPropertyChanged
    {
        private int _id;
        private int _manual;
        private int _system;

        public Coupon()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Internal setter: outside this assembly IDs are assigned only through
        /// CouponsCollection.Add.
        /// </summary>
        public int ID
        {
            get
            {
                return this._id;
            }
            internal set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// Raises both ManualCount and Variance because Variance is derived from it; a containing
        /// BindingList relays these as ItemChanged events.
        /// </summary>
        public int ManualCount
        {
            get
            {
                return this._manual;
            }
            set
            {
                this._manual = value;
                this.OnPropertyChanged("ManualCount");
                this.OnPropertyChanged("Variance");
            }
        }

        public string Name { get; internal set; }

        /// <summary>
        /// Internal setter that raises no notification, so Variance listeners are not told when the
        /// system count changes.
        /// </summary>
        public int SystemCount
        {
            get
            {
                return this._system;
            }
            internal set
            {
                this._system = value;
            }
        }

        /// <summary>
        /// Signed difference: manual 8 against system 10 gives -2, meaning fewer counted than
        /// recorded.
        /// </summary>
        public int Variance
        {
            get
            {
                return (this._manual - this._system);
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
    /// <summary>
    /// Binding list of coupons that notifies listeners when coupons are added or edited.
    /// </summary>
    [Serializable]
    public class CouponsCollection : BindingList<Coupon>
    {
        public CouponsCollection()
        {
            base.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// New coupons start with ManualCount 0, so their Variance is -syscount until counted; IDs
        /// are not checked for duplicates.
        /// </summary>
        public Coupon Add(int id, string name, int syscount)
        {
            Coupon item = new Coupon();
            item.ID = id;
            item.Name = name;
            item.SystemCount = syscount;
            base.Add(item);
            return item;
        }
    }
    /// <summary>
    /// Fixed list of cash denominations with counts; the private constructor means instances come
    /// from GetDenominationCollection or deserialization.
    /// </summary>
    [Serializable]
    public class DenominationCollection : BindingList<DenominationInfo>
    {
        /// <summary>
        /// Created with a back-reference to this list so Total can be recomputed from the live
        /// items.
        /// </summary>
        private TotalsWorker _totals;

        private DenominationCollection()
        {
            this._totals = new TotalsWorker(this);
            base.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// DenominationID and Nominal are stored as given (0 by default, not null); Total ignores
        /// Nominal and uses the static face-value table keyed by ID.
        /// </summary>
        public DenominationInfo Add(DenominationInfo.DenominationType id, int count, int denominationId = 0, decimal nominal = 0)
        {
            DenominationInfo item = new DenominationInfo();
            item.ID = id;
            item.Count = count;
            item.DenominationID = denominationId;
            item.Nominal = nominal;
            base.Add(item);
            return item;
        }

        /// <summary>
        /// Each Count reset raises per-item change events; the final explicit Total notice reaches
        /// Total listeners even when the worker's BeginTrackChanges was never called.
        /// </summary>
        public void ClearCounts()
        {
            foreach (DenominationInfo info in this)
            {
                info.Count = 0;
            }
            this.Totals.OnPropertyChanged("Total");
        }

        /// <summary>
        /// Collection initializer calls Add once per entry, giving twelve zero-count denominations
        /// ordered from the 100 note down to one cent; this order is the list order callers see.
        /// </summary>
        public static DenominationCollection GetDenominationCollection()
        {
            return new DenominationCollection { { DenominationInfo.DenominationType.USD100, 0, 0, decimal.Zero }, { DenominationInfo.DenominationType.USD50, 0, 0, decimal.Zero }, { DenominationInfo.DenominationType.USD20, 0, 0, decimal.Zero }, { DenominationInfo.DenominationType.USD10, 0, 0, decimal.Zero }, { DenominationInfo.DenominationType.USD5, 0, 0, decimal.Zero }, { DenominationInfo.DenominationType.USD2, 0, 0, decimal.Zero }, { DenominationInfo.DenominationType.USD1, 0, 0, decimal.Zero }, { DenominationInfo.DenominationType.CENT50, 0, 0, decimal.Zero }, { DenominationInfo.DenominationType.CENT25, 0, 0, decimal.Zero }, { DenominationInfo.DenominationType.CENT10, 0, 0, decimal.Zero }, { DenominationInfo.DenominationType.CENT5, 0, 0, decimal.Zero }, { DenominationInfo.DenominationType.CENT1, 0, 0, decimal.Zero } };
        }

        /// <summary>
        /// Linear scan returning the first match; throws ArgumentException when the ID is absent,
        /// which Merge relies on to detect new IDs.
        /// </summary>
        public DenominationInfo GetById(DenominationInfo.DenominationType id)
        {
            foreach (DenominationInfo info in this)
            {
                if (info.ID == id)
                {
                    return info;
                }
            }
            throw new ArgumentException();
        }

        /// <summary>
        /// Copies counts by ID from source: USD20 count 0 here and 3 in source becomes 3. IDs only
        /// in source are appended with their count but DenominationID 0 and Nominal 0; IDs only
        /// here keep their counts.
        /// </summary>
        public void Merge(DenominationCollection source)
        {
            foreach (DenominationInfo info in source)
            {
                try
                {
                    this.GetById(info.ID).Count = info.Count;
                }
                catch (ArgumentException)
                {
                    this.Add(info.ID, info.Count, 0, decimal.Zero);
                }
            }
        }

        public TotalsWorker Totals
        {
            get
            {
                return this._totals;
            }
        }

        /// <summary>
        /// Exposes the collection's money total as a bindable property over the live list.
        /// </summary>
        [Serializable]
        public class TotalsWorker : INotifyPropertyChanged
        {
            private DenominationCollection _target;

            internal TotalsWorker(DenominationCollection target)
            {
                this._target = target;
            }

            /// <summary>
            /// Subscribes to the owning list; calling it twice doubles every Total notification, so
            /// pair it with EndTrackChanges.
            /// </summary>
            public void BeginTrackChanges()
            {
                this._target.ListChanged += new ListChangedEventHandler(this.Collection_Changed);
            }

            public void EndTrackChanges()
            {
                this._target.ListChanged -= new ListChangedEventHandler(this.Collection_Changed);
            }

            [EditorBrowsable(EditorBrowsableState.Advanced)]
            public void OnPropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// Only item edits raise Total; adding, removing or resetting items does not, so
            /// callers must notify in those cases themselves.
            /// </summary>
            private void Collection_Changed(object sender, ListChangedEventArgs e)
            {
                if (e.ListChangedType == ListChangedType.ItemChanged)
                {
                    this.OnPropertyChanged("Total");
                }
            }

            /// <summary>
            /// Recomputed on every read as the sum of each entry's Total: 2 x USD20 plus 3 x CENT25
            /// gives 40 + 0.75 = 40.75; an empty list gives 0.
            /// </summary>
            public decimal Total
            {
                get
                {
                    decimal total = decimal.Zero;
                    foreach (DenominationInfo info in this._target)
                    {
                        total += info.Total;
                    }
                    return total;
                }
            }

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;
        }
    }

    /// <summary>
    /// One denomination and how many pieces were counted; its money value comes from a shared
    /// face-value table.
    /// </summary>
    [Serializable]
    public class DenominationInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as Empty, which has no face value in _nominals, so reading Total before ID is set
        /// throws KeyNotFoundException.
        /// </summary>
        private DenominationType _id = DenominationType.Empty;
        private int _count;
        /// <summary>
        /// Static and shared by every instance; filled once by the static constructor and only read
        /// afterwards.
        /// </summary>
        private static Dictionary<DenominationType, decimal> _nominals;

        internal DenominationInfo()
        {
        }

        /// <summary>
        /// Face values as exact decimals, so sums of cents add up with no rounding error.
        /// </summary>
        static DenominationInfo()
        {
            _nominals = new Dictionary<DenominationType, decimal>(11);
            _nominals.Add(DenominationType.USD100, 100m);
            _nominals.Add(DenominationType.USD50, 50m);
            _nominals.Add(DenominationType.USD20, 20m);
            _nominals.Add(DenominationType.USD10, 10m);
            _nominals.Add(DenominationType.USD5, 5m);
            _nominals.Add(DenominationType.USD2, 2m);
            _nominals.Add(DenominationType.USD1, decimal.One);
            _nominals.Add(DenominationType.CENT50, 0.5m);
            _nominals.Add(DenominationType.CENT25, 0.25m);
            _nominals.Add(DenominationType.CENT10, 0.10m);
            _nominals.Add(DenominationType.CENT5, 0.05m);
            _nominals.Add(DenominationType.CENT1, 0.01m);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Setter raises no notification; changing ID changes Total silently.
        /// </summary>
        public DenominationType ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// Raises only Count; TotalsWorker learns of the change through the BindingList ItemChanged
        /// event, not through a Total notice.
        /// </summary>
        public int Count
        {
            get
            {
                return this._count;
            }
            set
            {
                this._count = value;
                this.OnPropertyChanged("Count");
            }
        }

        /// <summary>
        /// Optional external denomination identifier; not used by any calculation in this code.
        /// </summary>
        public int? DenominationID { get; set; }

        /// <summary>
        /// Stored face value that Total does not read; the static table decides the money value.
        /// </summary>
        public decimal Nominal { get; set; }

        /// <summary>
        /// Count times face value: 7 pieces of CENT10 gives 7 x 0.10 = 0.70.
        /// </summary>
        public decimal Total
        {
            get
            {
                decimal d = _nominals[this.ID];
                return (this._count * d);
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The named aliases share values with the USD/CENT members, so either name maps to the
        /// same face value; Empty (-1) has none.
        /// </summary>
        public enum DenominationType
        {
            Empty = -1,
            USD100 = 0,
            USD50 = 1,
            USD20 = 2,
            USD10 = 3,
            USD5 = 4,
            USD2 = 5,
            USD1 = 6,
            CENT50 = 7,
            CENT25 = 8,
            CENT10 = 9,
            CENT5 = 10,
            CENT1 = 11,
            Hundred = USD100,
            Fifty = USD50,
            Twenty = USD20,
            Ten = USD10,
            Five = USD5,
            Two = USD2,
            One = USD1,
            FiftyCents = CENT50,
            TwentyFiveCent = CENT25,
            TenCent = CENT10,
            FiveCent = CENT5,
            OneCent = CENT1
        }
    }

    /// <summary>
    /// Opening figures for a register: counted cash, a float adjustment and the system's expected
    /// cash, plus denominations and reconciliation rows.
    /// </summary>
    [Serializable]
    public class OpenRegisterDocument
    {
        private PosInfo _pos = new PosInfo();
        /// <summary>
        /// Backing fields for ManualCount, FloatAdjustment and SystemCount; none of their setters
        /// raises notification.
        /// </summary>
        private decimal _manualcount;
        private decimal _floatadj;
        private decimal _systemcount;
        private string _notes = string.Empty;
        private DenominationCollection _denominations;
        private ReconcileCollection _reconciles = new ReconcileCollection();

        /// <summary>
        /// Internal, so outside code gets instances through
        /// OpenRegisterFactory.CreateOpenRegisterDocument.
        /// </summary>
        internal OpenRegisterDocument()
        {
            this._denominations = DenominationCollection.GetDenominationCollection();
        }

        /// <summary>
        /// Subscribes to reconciliation list changes; pair each call with one EndTrackChanges.
        /// </summary>
        public void BeginTrackChanges()
        {
            this._reconciles.ListChanged += new ListChangedEventHandler(this.Reconciles_ListChanged);
        }

        public void EndTrackChanges()
        {
            this._reconciles.ListChanged -= new ListChangedEventHandler(this.Reconciles_ListChanged);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Reconciles_ListChanged(object sender, ListChangedEventArgs e)
        {
            this.OnPropertyChanged("CashCount");
            this.OnPropertyChanged("CashDeposit");
            this.OnPropertyChanged("CashFloat");
            this.OnPropertyChanged("CheckDeposit");
            this.OnPropertyChanged("TotalDeposit");
        }
        public decimal ManualCount
        {
            get
            {
                return this._manualcount;
            }
            set
            {
                this._manualcount = value;
            }
        }

        public decimal FloatAdjustment
        {
            get
            {
                return this._floatadj;
            }
            set
            {
                this._floatadj = value;
            }
        }

        public decimal SystemCount
        {
            get
            {
                return this._systemcount;
            }
            set
            {
                this._systemcount = value;
            }
        }

        /// <summary>
        /// Counted minus expected: manual 195 against system 200 gives -5.
        /// </summary>
        public decimal Variance
        {
            get
            {
                return (this._manualcount - this._systemcount);
            }
        }

        /// <summary>
        /// Counted cash plus adjustment, independent of SystemCount: 195 + 5 gives 200.
        /// </summary>
        public decimal Total
        {
            get
            {
                return (this._manualcount + this._floatadj);
            }
        }

        public string Notes
        {
            get
            {
                return this._notes;
            }
            set
            {
                this._notes = value;
            }
        }

        public DenominationCollection Denominations
        {
            get
            {
                return this._denominations;
            }
        }

        public ReconcileCollection Reconciles
        {
            get
            {
                return this._reconciles;
            }
        }

        public PosInfo Pos
        {
            get
            {
                return this._pos;
            }
        }

        /// <summary>
        /// NonSerialized, so listeners are not carried through serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
    /// <summary>
    /// Builds opening documents, setting the expected system count and copying the caller's POS
    /// identity.
    /// </summary>
    public static class OpenRegisterFactory
    {
        /// <summary>
        /// The object initializer sets SystemCount right after the internal constructor; CopyFrom
        /// then copies four fields from pos, and a null pos throws NullReferenceException.
        /// </summary>
        public static OpenRegisterDocument CreateOpenRegisterDocument(decimal systemcount, PosInfo pos)
        {
            OpenRegisterDocument document1 = new OpenRegisterDocument {
                SystemCount = systemcount
            };
            document1.Pos.CopyFrom(pos);
            return document1;
        }
    }
    /// <summary>
    /// Identity of one register operation: POS, location, user, batch and time.
    /// </summary>
    [Serializable]
    public class PosInfo : INotifyPropertyChanged
    {
        private string _posid = string.Empty;
        private string _batchId = string.Empty;
        /// <summary>
        /// -1 until a constructor or setter supplies a location.
        /// </summary>
        private int _locationid = -1;
        private string _username = string.Empty;
        /// <summary>
        /// Set to local time when the object is created; only the four-argument constructor and the
        /// setter replace it.
        /// </summary>
        private DateTime _operationtime = DateTime.Now;

        public PosInfo(string posid, int locationid, string username)
        {
            this.PosID = posid;
            this.LocationID = locationid;
            this.UserName = username;
        }

        /// <summary>
        /// Sets BatchId but leaves UserName empty, unlike the other constructors.
        /// </summary>
        public PosInfo(string posid, string batchId, int locationid)
        {
            this.BatchId = batchId;
            this.PosID = posid;
            this.LocationID = locationid;
        }

        public PosInfo(string posid, int locationid, string username, DateTime time)
        {
            this.PosID = posid;
            this.LocationID = locationid;
            this.UserName = username;
            this._operationtime = time;
        }

        public PosInfo()
        {
        }

        /// <summary>
        /// Copies PosID, LocationID, UserName and OperationTime but leaves BatchId unchanged;
        /// OperationTime goes through its setter, so a PropertyChanged notice is raised.
        /// </summary>
        public void CopyFrom(PosInfo source)
        {
            this.PosID = source.PosID;
            this.LocationID = source.LocationID;
            this.UserName = source.UserName;
            this.OperationTime = source.OperationTime;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string PosID
        {
            get
            {
                return this._posid;
            }
            set
            {
                this._posid = value;
            }
        }
        public string BatchId
        {
            get
            {
                return this._batchId;
            }
            set
            {
                this._batchId = value;
            }
        }
        public int LocationID
        {
            get
            {
                return this._locationid;
            }
            set
            {
                this._locationid = value;
            }
        }

        public string UserName
        {
            get
            {
                return this._username;
            }
            set
            {
                this._username = value;
            }
        }

        /// <summary>
        /// The only PosInfo property whose setter raises PropertyChanged.
        /// </summary>
        public DateTime OperationTime
        {
            get
            {
                return this._operationtime;
            }
            set
            {
                this._operationtime = value;
                this.OnPropertyChanged("OperationTime");
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Reconciliation rows for the edit document, with totals exposed through TotalsWorker.
    /// </summary>
    [Serializable]
    public class ReconcileEditCollection : BindingList<ReconcileEditInfo>
    {
        private TotalsWorker _totals;

        public ReconcileEditCollection()
        {
            this._totals = new TotalsWorker(this);
            base.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// New items have no subscribers yet, so setting ManualCount here raises no list event;
        /// base.Add then raises ItemAdded. Duplicate IDs are accepted, and GetById returns the
        /// first of them.
        /// </summary>
        public ReconcileEditInfo Add(int id, decimal manualCount, decimal sysCount, string name, bool isEditable, bool isExternal)
        {
            ReconcileEditInfo item = new ReconcileEditInfo();
            item.ID = id;
            item.ManualCount = manualCount;
            item.SystemCount = sysCount;
            item.PaymentName = name;
            item.IsEditable = isEditable;
            item.IsExternal = isExternal;
            base.Add(item);
            return item;
        }

        /// <summary>
        /// Linear search returning the first match; throws ArgumentException without a message when
        /// absent, which the document getters turn into zero.
        /// </summary>
        public ReconcileEditInfo GetById(int id)
        {
            foreach (ReconcileEditInfo info in this)
            {
                if (info.ID == id)
                {
                    return info;
                }
            }
            throw new ArgumentException();
        }

        /// <summary>
        /// Non-throwing check to call before GetById when a missing row is expected.
        /// </summary>
        public bool HasId(int id)
        {
            foreach (ReconcileEditInfo info in this)
            {
                if (info.ID == id)
                {
                    return true;
                }
            }
            return false;
        }

        public TotalsWorker Totals
        {
            get
            {
                return this._totals;
            }
        }

        /// <summary>
        /// Bindable manual, system and variance totals computed from the live list on each read.
        /// </summary>
        [Serializable]
        public class TotalsWorker : INotifyPropertyChanged
        {
            private ReconcileEditCollection _target;

            internal TotalsWorker(ReconcileEditCollection target)
            {
                this._target = target;
            }

            public void BeginTrackChanges()
            {
                this._target.ListChanged += new ListChangedEventHandler(this.Collection_Changed);
            }

            public void EndTrackChanges()
            {
                this._target.ListChanged -= new ListChangedEventHandler(this.Collection_Changed);
            }

            [EditorBrowsable(EditorBrowsableState.Advanced)]
            public void OnPropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// Only item edits re-announce totals; SystemTotal is never announced because
            /// SystemCount changes raise no event, and adds or removes raise nothing here.
            /// </summary>
            private void Collection_Changed(object sender, ListChangedEventArgs e)
            {
                if (e.ListChangedType == ListChangedType.ItemChanged)
                {
                    this.OnPropertyChanged("ManualTotal");
                    this.OnPropertyChanged("VarianceTotal");
                }
            }

            /// <summary>
            /// Sum of manual counts; an empty list gives 0.
            /// </summary>
            public decimal ManualTotal
            {
                get
                {
                    decimal total = decimal.Zero;
                    foreach (ReconcileEditInfo info in this._target)
                    {
                        total += info.ManualCount;
                    }
                    return total;
                }
            }

            public decimal SystemTotal
            {
                get
                {
                    decimal total = decimal.Zero;
                    foreach (ReconcileEditInfo info in this._target)
                    {
                        total += info.SystemCount;
                    }
                    return total;
                }
            }

            /// <summary>
            /// Equals ManualTotal minus SystemTotal: rows (manual 100, system 90) and (50, 60) give
            /// 10 + (-10) = 0, so offsetting variances cancel.
            /// </summary>
            public decimal VarianceTotal
            {
                get
                {
                    decimal total = decimal.Zero;
                    foreach (ReconcileEditInfo info in this._target)
                    {
                        total += info.Variance;
                    }
                    return total;
                }
            }

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;
        }
    }

    /// <summary>
    /// Reconciliation rows for the opening and closing documents; same lookup and totals behaviour
    /// as ReconcileEditCollection.
    /// </summary>
    [Serializable]
    public class ReconcileCollection : BindingList<ReconcileInfo>
    {
        private TotalsWorker _totals;

        public ReconcileCollection()
        {
            this._totals = new TotalsWorker(this);
            base.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// No manual count parameter, so each new row starts at 0 with Variance equal to -syscount;
        /// duplicate IDs are not rejected.
        /// </summary>
        public ReconcileInfo Add(int id, decimal syscount, string name, bool isExternal, bool isSystem)
        {
            ReconcileInfo item = new ReconcileInfo();
            item.ID = id;
            item.SystemCount = syscount;
            item.PaymentName = name;
            item.IsExternal = isExternal;
            item.IsSystem = isSystem;
            base.Add(item);
            return item;
        }

        /// <summary>
        /// First match wins; throws ArgumentException when absent, which CloseRegisterDocument's
        /// getters catch and turn into zero.
        /// </summary>
        public ReconcileInfo GetById(int id)
        {
            foreach (ReconcileInfo info in this)
            {
                if (info.ID == id)
                {
                    return info;
                }
            }
            throw new ArgumentException();
        }

        public bool HasId(int id)
        {
            foreach (ReconcileInfo info in this)
            {
                if (info.ID == id)
                {
                    return true;
                }
            }
            return false;
        }

        public TotalsWorker Totals
        {
            get
            {
                return this._totals;
            }
        }

        /// <summary>
        /// Same totals logic as the edit collection's worker, over ReconcileInfo rows.
        /// </summary>
        [Serializable]
        public class TotalsWorker : INotifyPropertyChanged
        {
            private ReconcileCollection _target;

            internal TotalsWorker(ReconcileCollection target)
            {
                this._target = target;
            }

            public void BeginTrackChanges()
            {
                this._target.ListChanged += new ListChangedEventHandler(this.Collection_Changed);
            }

            public void EndTrackChanges()
            {
                this._target.ListChanged -= new ListChangedEventHandler(this.Collection_Changed);
            }

            [EditorBrowsable(EditorBrowsableState.Advanced)]
            public void OnPropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// Only ItemChanged, such as a ManualCount edit, triggers the two notices; list
            /// additions and removals do not.
            /// </summary>
            private void Collection_Changed(object sender, ListChangedEventArgs e)
            {
                if (e.ListChangedType == ListChangedType.ItemChanged)
                {
                    this.OnPropertyChanged("ManualTotal");
                    this.OnPropertyChanged("VarianceTotal");
                }
            }

            public decimal ManualTotal
            {
                get
                {
                    decimal total = decimal.Zero;
                    foreach (ReconcileInfo info in this._target)
                    {
                        total += info.ManualCount;
                    }
                    return total;
                }
            }

            public decimal SystemTotal
            {
                get
                {
                    decimal total = decimal.Zero;
                    foreach (ReconcileInfo info in this._target)
                    {
                        total += info.SystemCount;
                    }
                    return total;
                }
            }

            /// <summary>
            /// Sum of each row's manual minus system, so it always equals ManualTotal -
            /// SystemTotal.
            /// </summary>
            public decimal VarianceTotal
            {
                get
                {
                    decimal total = decimal.Zero;
                    foreach (ReconcileInfo info in this._target)
                    {
                        total += info.Variance;
                    }
                    return total;
                }
            }

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;
        }
    }
    /// <summary>
    /// One payment type's reconciliation in an edited session: system count, counted amount and
    /// display/behaviour flags.
    /// </summary>
    [Serializable]
    public class ReconcileEditInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// -1 until Add or the internal setter assigns an ID.
        /// </summary>
        private int _id = -1;
        private decimal _manual;
        private decimal _system;

        public ReconcileEditInfo()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public int ID
        {
            get
            {
                return this._id;
            }
            internal set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// Raises Variance as well, because Variance is derived from this value.
        /// </summary>
        public decimal ManualCount
        {
            get
            {
                return this._manual;
            }
            set
            {
                this._manual = value;
                this.OnPropertyChanged("ManualCount");
                this.OnPropertyChanged("Variance");
            }
        }

        /// <summary>
        /// Internal setter with no notification; only this assembly or deserialization changes it.
        /// </summary>
        public decimal SystemCount
        {
            get
            {
                return this._system;
            }
            internal set
            {
                this._system = value;
            }
        }

        /// <summary>
        /// Flags and name are plain auto-properties; changing them raises no event and does not
        /// affect any total.
        /// </summary>
        public string PaymentName { get; set; }

        public bool IsEditable { get; set; }

        public bool IsSystem { get; set; }

        public bool IsExternal { get; set; }

        /// <summary>
        /// Signed: positive when more was counted than the system recorded.
        /// </summary>
        public decimal Variance
        {
            get
            {
                return (this._manual - this._system);
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
    /// <summary>
    /// One payment type's reconciliation for opening or closing; same count and variance rules as
    /// ReconcileEditInfo but without IsEditable.
    /// </summary>
    [Serializable]
    public class ReconcileInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// -1 until assigned through ReconcileCollection.Add or the internal setter.
        /// </summary>
        private int _id = -1;
        private decimal _manual;
        private decimal _system;

        public ReconcileInfo()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public int ID
        {
            get
            {
                return this._id;
            }
            internal set
            {
                this._id = value;
            }
        }

        public decimal ManualCount
        {
            get
            {
                return this._manual;
            }
            set
            {
                this._manual = value;
                this.OnPropertyChanged("ManualCount");
                this.OnPropertyChanged("Variance");
            }
        }

        public decimal SystemCount
        {
            get
            {
                return this._system;
            }
            internal set
            {
                this._system = value;
            }
        }

        public string PaymentName { get; set; }

        public bool IsExternal { get; set; }

        public bool IsSystem { get; set; }

        /// <summary>
        /// Manual minus system, recomputed on every read.
        /// </summary>
        public decimal Variance
        {
            get
            {
                return (this._manual - this._system);
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }


    /// <summary>
    /// Service operations that fetch each document for a POS and save it back; the documents are
    /// [Serializable] without data-contract attributes, so their fields are serialized and the
    /// NonSerialized event fields are left out.
    /// </summary>
    [ServiceContract]
    public interface IOpenCloseRegister
    {
        [OperationContract]
        CloseRegisterDocument GetClosingDocument(PosInfo pos);
        [OperationContract]
        EditRegisterDocument GetClosedEditDocument(PosInfo pos);
        [OperationContract]
        OpenRegisterDocument GetOpeningDocument(PosInfo pos);
        [OperationContract]
        string SaveClosingDocument(CloseRegisterDocument document);
        [OperationContract]
        string SaveEditClosedDocument(EditRegisterDocument document);
        [OperationContract]
        List<string> SaveOpeningDocument(OpenRegisterDocument document);
        [OperationContract]
        string SaveReopeningDocument(OpenRegisterDocument document); 
    }
}
