/*
 * Holds the fields of one serial-numbered inventory item as untyped object values, with defaults
 * set in field initializers. Most properties store and return values unchanged, while ProductID
 * and SystemCategory turn DBNull or empty values into a zero default when read. Tax looks up the
 * item's tax rate for a given store in the shared vw_TaxByStore table. SYSTemp declares no
 * members.
 */
using System;

namespace WirelessClient.Manage.Inventory
{
    public class SerialItem
    {
        /// <summary>
        /// The three linked SIM fields start as null, while the fields below start with zero,
        /// empty-string or boolean defaults.
        /// </summary>
        private object _linkedSIM = null;
        public object LinkedSIM 
        {
            get 
            {
                return _linkedSIM;
            }
            set 
            {
                _linkedSIM = value;
            }
        }
        private object _linkSimFreeSell = null;
        public object LinkSimFreeSell
        {
            get
            {
                return _linkSimFreeSell;
            }
            set
            {
                _linkSimFreeSell = value;
            }
        }

        private object _linkedSIMSerial = null;
        public object LinkedSIMSerial
        {
            get
            {
                return _linkedSIMSerial;
            }
            set
            {
                _linkedSIMSerial = value;
            }
        }

        /// <summary>
        /// Every field is typed object, so callers may assign DBNull or values of any type; the
        /// defaults are boxed ints, strings or bools, and readers must convert what they get.
        /// </summary>
        private object iProductId = 0;
        private object sShortDescription = "";
        private object dMinSalePrice = 0;
        private object dSalePrice = 0;
        private object iTaxCode = 0;
        private object iserial2 = "";
        private object iSystemCategory = "";
        private object _IsPlanOption = false;
        /// <summary>
        /// _IsManual is the only field that defaults to true.
        /// </summary>
        private object _IsManual = true;
        private object dProductCost = 0;


        public SerialItem()
        {
        }

        public object ProductID
        {
            get
            {
                // A DBNull product ID reads back as boxed int 0; any other stored value is
                // returned exactly as it was set.
                if (iProductId.GetType() != typeof(System.DBNull))
                {
                    return iProductId;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                iProductId = value;
            }
        }

        public object ShortDescription
        {
            get
            {
                return sShortDescription;
            }
            set
            {
                sShortDescription = value;
            }
        }

        public object MinSalePrice
        {
            get
            {
                return dMinSalePrice;
            }
            set
            {
                dMinSalePrice = value;
            }
        }

        public object SalePrice
        {
            get
            {
                return dSalePrice;
            }
            set
            {
                dSalePrice = value;
            }
        }

        public object ProductCost
        {
            get
            {
                return dProductCost;
            }
            set
            {
                dProductCost = value;
            }
        }

        public object Serial2
        {
            get
            {
                return iserial2;
            }
            set
            {
                iserial2 = value;
            }
        }

        public object TaxCode
        {
            get
            {
                return iTaxCode;
            }
            set
            {
                iTaxCode = value;
            }
        }

        public object SystemCategory
        {
            get
            {
                // Convert.ToChar needs a one-character string or a numeric value; an empty or
                // DBNull category (the default) reads back as '0', no category.
                return Convert.ToString(iSystemCategory) == "" ? '0' : Convert.ToChar(iSystemCategory);
            }
            set
            {
                iSystemCategory = value;
            }
        }

        public object Tax(int StoreID)
        {
            // Scans vw_TaxByStore and returns the TaxValue of the first row whose TaxID text
            // equals the tax code's text and whose StoreID equals the argument. For example, tax
            // code 3 and store 12 match the row with TaxID "3" and StoreID 12.
            foreach (WW.Common.Data.WirelessDataSet.vw_TaxByStoreRow tRow in ApplicationClient.dataset.vw_TaxByStore)
            {
                    if (tRow["TaxID"].ToString() == iTaxCode.ToString() && Convert.ToInt32(tRow["StoreID"]) == StoreID)
                    {
                        return tRow["TaxValue"];
                    }
            }

            // When no row matches, the result is a boxed int 0 rather than a value taken from the
            // table.
            return 0;
        }

        public object IsPlanOption
        {
            get { return _IsPlanOption; }
            set { _IsPlanOption = value; }
        }

        public object IsManual
        {
            get
            {
                return _IsManual;
            }

            set
            {
                _IsManual = value;
            }
        }
    }

    public class SYSTemp
    {
        public SYSTemp()
        {
        }

    }
}
