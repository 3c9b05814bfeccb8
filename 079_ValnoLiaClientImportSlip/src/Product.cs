/*
 * Groups parsed serials under one vendor SKU and keeps a parallel list of their ESNs. ParserEngine
 * reads VendorSKU and the serials to build catalog lookup rows and to match response rows. ID,
 * Name and Cost only return what the constructors leave in the fields; Cost is never assigned
 * here.
 */
using System;
using System.Collections.Generic;

namespace ValnoLia.Client.ImportSlip
{
    class Product
    {
        #region fields

        private decimal _cost;
        private int _id = -1;
        private string _name = string.Empty;
        private string _sku = string.Empty;
        private List<Serial> _serials = new List<Serial>();
        private List<string> _esnKey = new List<string>();

        #endregion

        public Product(string sku)
        {
            _sku = sku;
        }

        public Product(string sku, string name) : this(sku)
        {
            _name = name;
        }

        #region properties

        public int ID { get { return _id; } }

        public string Name { get { return _name; } }

        public string VendorSKU { get { return _sku; } }
        
        public decimal Cost { get { return _cost; } }

        #endregion

        public IEnumerable<Serial> GetSerials()
        {
            return _serials;
        }

        /// <summary>
        /// Adds the serial and its ESN together, so the two lists stay in the same order and count.
        /// </summary>
        internal void addSerial(Serial serial)
        {
            _serials.Add(serial);
            _esnKey.Add(serial.ESN);
        }

        /// <summary>
        /// Exact, case-sensitive ESN match. Duplicates are not prevented by addSerial.
        /// </summary>
        internal bool isContains(string esn)
        {
            return _esnKey.Contains(esn);
        }
    }
}
