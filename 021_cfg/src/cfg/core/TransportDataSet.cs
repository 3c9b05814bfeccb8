/*
 * Typed DataSet that carries configuration values as rows of one table named TransportValue, each
 * row holding a name, a type name, a string value, a context identity and an order.
 * TransportDataSet creates that table in both constructors, TransportValueTable defines its five
 * columns and makes NewRow produce TransportValueRow, and TransportValueRow reads and writes its
 * cells through the table's column fields.
 */
using System;
using System.Data;

namespace cfg.core
{
    [Serializable()]
    public class TransportDataSet : DataSet
    {
        TransportValueTable _dtTransportValue;
        
        public TransportDataSet()
        {
            InitTransportDataSet();
        }
        /// <summary>
        /// Serialization constructor: the typed table is added first so it already exists when
        /// GetSerializationData restores the serialized content.
        /// </summary>
        protected TransportDataSet(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            InitTransportDataSet();
            GetSerializationData(info, context);
        }

        private void InitTransportDataSet()
        {
            _dtTransportValue= new TransportValueTable();
            Tables.Add(_dtTransportValue);
        }

        public TransportValueTable TableTransportValue
        {
            get
            {
                return _dtTransportValue;
            }   
        }
    }
    
    [Serializable()]
    public class TransportValueTable : DataTable
    {
        public TransportValueTable() :
            base("TransportValue")
        {
            Initialize();
        }

        /// <summary>
        /// Column handles filled in by Initialize and shared with TransportValueRow, which indexes
        /// its cells by these objects rather than by column name.
        /// </summary>
        internal DataColumn _colName;
        internal DataColumn _colTypeOf;
        internal DataColumn _colValue;
        internal DataColumn _colContextIdentity;
        internal DataColumn _colOrder;

        void Initialize()
        {
            _colName = Columns.Add("Name", typeof(string));
            _colName.AllowDBNull=true;

            _colTypeOf = Columns.Add("TypeOf", typeof(string));
            _colTypeOf.AllowDBNull=true;

            _colValue = Columns.Add("Value", typeof(string));
            _colContextIdentity = Columns.Add("ContextIdentity", typeof(int));
            _colOrder = Columns.Add("Order", typeof(int));
        }

        protected override Type GetRowType()
        {
            return typeof(TransportValueRow);
        }
       
        /// <summary>
        /// Called by NewRow through the DataRowBuilder, so every row this table creates is a
        /// TransportValueRow and the cast in NewTransportValueRow holds.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new TransportValueRow(builder);
        }

        /// <summary>
        /// Returns a detached row; it becomes part of the table only once added to Rows.
        /// </summary>
        public TransportValueRow NewTransportValueRow()
        {
            return (TransportValueRow)(NewRow());
        }
    }
   
    [Serializable()]
    public class TransportValueRow : DataRow
    {
        internal TransportValueRow(DataRowBuilder drb) : base(drb)
        {
        }

        public TransportValueTable TableTransportValue
        {
            get
            {
                return ((TransportValueTable)(Table));
            }
        }

        public string Name
        {
            get
            {
                return ((String)(this[TableTransportValue._colName]));
            }
            set
            {
                this[TableTransportValue._colName] = value;
            }
        }

        public string TypeOf
        {
            get
            {
                return ((String)(this[TableTransportValue._colTypeOf]));
            }
            set
            {
                this[TableTransportValue._colTypeOf] = value;
            }
        }
      
        /// <summary>
        /// Typed as object although the column stores strings, so a read gives back a string or
        /// DBNull.
        /// </summary>
        public object Value
        {
            get
            {
                return ((Object)(this[TableTransportValue._colValue]));
            }
            set
            {
                this[TableTransportValue._colValue] = value;
            }
        }
     
        public int ContextIdentity
        {
            get
            {
                return ((int)(this[TableTransportValue._colContextIdentity]));
            }
            set
            {
                this[TableTransportValue._colContextIdentity] = value;
            }
        }
     
        public int Order
        {
            get
            {
                // An Order never set reads as DBNull and is reported as 0, so callers get 0 for
                // rows without an order rather than a cast failure.
                if (this[TableTransportValue._colOrder] == DBNull.Value)
                {
                    return 0;
                }
                return ((int)(this[TableTransportValue._colOrder]));
            }
            
            set
            {
                this[TableTransportValue._colOrder] = value;
            }
        }
     
    }
}
