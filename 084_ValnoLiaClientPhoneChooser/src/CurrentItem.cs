/*
 * Holds the phone chooser's current selection and the prices shown for it, and raises
 * PropertyChanged whenever a notifying property is set. MRCPrice and TotalPrice are computed on
 * each read from Mode, the plan options and the accessories, so setters of the values they depend
 * on also raise their names. Reset clears the selection through the property setters, so bound
 * listeners see every field change. Event handlers are kept in two delegate fields, split by
 * whether the handler method is public and its type serializable or the method static. Only the
 * field marked NonSerialized is skipped when the object is serialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using MelreVex.Wireless.Business2.ServicePlanManagements;
using ValnoLia.Contract.PhoneChooser;
using ValnoLia.Modules.Contract.ProductFeatures;

namespace ValnoLia.Client.PhoneChooser
{
    public class CurrentItem : INotifyPropertyChanged
    {
        #region Data members
        decimal _retailPrice = 0;
        decimal _spPrice = 0;
        decimal _monthlyFee = 0;
        private string _salePrice = string.Empty;
        private string _servicePlan = string.Empty;
        private string _term = string.Empty;
        private string _type = string.Empty;
        ArrayListWithChangedEvent _access;
        #endregion

        #region Inetrnal methods
        /// <summary>
        /// Holds handlers that fail the public-and-serializable-or-static test in the event
        /// accessor, and is marked NonSerialized so serialization skips them.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _nonSerializableHandlers;
        private PropertyChangedEventHandler _serializableHandlers;

        /// <summary>
        /// The constructor is internal, so only this assembly can create instances.
        /// </summary>
        internal CurrentItem()
        {
        }

        /// <summary>
        /// The backing fields are zeroed first, and the setters for MonthlyFee and RetailPrice run
        /// again below so their change events still fire. SalePrice becomes zero formatted as
        /// currency in the current culture, for example "$0.00" under en-US. Mode is not reset.
        /// </summary>
        public void Reset()
        {
            _monthlyFee = 0;
            _retailPrice = 0;
            SalePrice = (0).ToString("C");
            ServicePlan = string.Empty;
            ServicePlanPrice = 0;
            Term = string.Empty;
            ContractType = string.Empty;

            Accessories = null;
            CurrentCarrier = null;
            Features = Enumerable.Empty<ProductFeaturesSchema.ProductFeaturesRow>();
            FilterPrice = null;
            FullDescription = string.Empty;
            BodyStyles = new int[] { };
            Manufacturer = new int[] { };
            MonthlyFee = 0;
            PhoneImage = null;
            PhoneRow = null;
            PlanOptions = null;
            RetailPrice = 0;
        }
        internal ChooserMode Mode { get; set; }
        #endregion

        #region Results
        internal Carrier CurrentCarrier { get; set; }
        internal decimal? FilterPrice { get; set; }
        #region Single
        public decimal RetailPrice
        {
            get { return _retailPrice; }
            set {
                _retailPrice = value;
                OnPropertyChanged("RetailPrice");
            }
        }
        /// <summary>
        /// Also raises TotalPrice, because in ServicePlan mode TotalPrice starts from this value.
        /// </summary>
        internal decimal ServicePlanPrice
        {
            get { return _spPrice; }
            set {
                _spPrice = value;
                OnPropertyChanged("ServicePlanPrice");
                OnPropertyChanged("TotalPrice");
            }
        }
        /// <summary>
        /// Raises MonthlyFee, MRCPrice and TotalPrice, since MRCPrice is built on this fee.
        /// </summary>
        internal decimal MonthlyFee
        {
            get { return _monthlyFee; }
            set {
                _monthlyFee = value;
                OnPropertyChanged("MonthlyFee");
                OnPropertyChanged("MRCPrice");
                OnPropertyChanged("TotalPrice");
            }
        }
        public string SalePrice
        {
            get { return _salePrice; }
            set {
                _salePrice = value;
                OnPropertyChanged("SalePrice");
            }
        }
        /// <summary>
        /// Outside ServicePlan mode this is zero. In ServicePlan mode it is MonthlyFee plus each
        /// plan option's Price: a fee of 40 with options at 5 and 10 gives 55, formatted as
        /// currency. The setter ignores the assigned value and only raises the change, so assigning
        /// anything forces bound views to re-read.
        /// </summary>
        public string MRCPrice
        {
            get {
                decimal rtn = 0;

                // service plan only
                if (ChooserMode.ServicePlan == this.Mode)
                {
                    rtn = this.MonthlyFee;
                    if (this.PlanOptions != null)
                    {
                        foreach (PlanOption item in this.PlanOptions)
                        {
                            rtn += item.Price;
                        }
                    }
                }

                return rtn.ToString("C");
            }
            set {
                this.OnPropertyChanged("MRCPrice");
            }
        }
        /// <summary>
        /// The starting amount is ServicePlanPrice in ServicePlan mode, RetailPrice in
        /// PhoneAccessories mode, and zero otherwise. Each accessory then adds its MSRP in
        /// Accessories mode and its Price in any other mode. Example: PhoneAccessories, retail 100,
        /// accessories priced 20 and 15 gives 135.
        /// </summary>
        public string TotalPrice
        {
            get {

                decimal rtn = 0;
                
                if (ChooserMode.ServicePlan == this.Mode)
                    rtn = this.ServicePlanPrice;
                else if (ChooserMode.PhoneAccessories == this.Mode)
                    rtn = this.RetailPrice;

                // accessories
                if (this.Accessories != null)
                {
                    foreach (Accessory access in this.Accessories)
                    {
                        // call accessories
                        if (ChooserMode.Accessories != this.Mode)
                            rtn += access.Price;

                        // pos accessories
                        else
                            rtn += access.MSRP;
                    }
                }

                return rtn.ToString("C");
            }
            // The assigned value is ignored; setting this only tells listeners to re-read the
            // computed total.
            set {
                this.OnPropertyChanged("TotalPrice");
            }
        }
        #endregion
        #region Array
        internal int[] BodyStyles { get; set; }
        internal int[] Manufacturer { get; set; }
        internal IEnumerable<ProductFeaturesSchema.ProductFeaturesRow> Features { get; set; }
        /// <summary>
        /// Setting this raises no event, so after changing the options, assign MRCPrice to refresh
        /// listeners.
        /// </summary>
        internal ArrayListWithChangedEvent PlanOptions { get; set; }
        /// <summary>
        /// Replacing the list raises TotalPrice, but adding or removing items inside it raises
        /// nothing from this class.
        /// </summary>
        internal ArrayListWithChangedEvent Accessories
        {
            get { return _access; }
            set {
                _access = value;
                OnPropertyChanged("TotalPrice");
            }
        }
        #endregion
        #region Compound
        internal PhoneChooserResultSchema.PhoneChooserResultRow PhoneRow { get; set; }
        internal Image PhoneImage { get; set; }
        internal string FullDescription { get; set; }
        #endregion
        #region Service Plan Data
        /// <summary>
        /// The ID properties are plain auto-properties; only their text counterparts raise change
        /// events.
        /// </summary>
        public int ServicePlanID { get; set; }
        public string ServicePlan
        {
            get { return _servicePlan; }
            set { 
                _servicePlan = value;
                OnPropertyChanged("ServicePlan");
            }
        }
        public int TermID { get; set; }
        public string Term
        {
            get { return _term; }
            set {
                _term = value;
                OnPropertyChanged("Term");
            }
        }
        public int ContractTypeID { get; set; }
        public string ContractType
        {
            get { return _type; }
            set {
                _type = value;
                OnPropertyChanged("ContractType");
            }
        }
        #endregion
        #endregion

        #region INotify implement
        /// <summary>
        /// The event that will be triggered when this item has been changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // A handler goes into the serializable list only if its method is public and either
            // its declaring type is serializable or the method is static.
            add
            {
                if (value.Method.IsPublic && (value.Method.DeclaringType.IsSerializable || value.Method.IsStatic))
                    this._serializableHandlers += value;
                else
                    this._nonSerializableHandlers += value;
            }
            remove
            {
                // Uses the same test as add, so a handler is removed from the list it was stored
                // in.
                if (value.Method.IsPublic && (value.Method.DeclaringType.IsSerializable || value.Method.IsStatic))
                    this._serializableHandlers -= value;
                else
                    this._nonSerializableHandlers -= value;
            }
        }

        /// <summary>
        /// Raises the event that a property has been changed.
        /// </summary>
        /// <param name="propertyName">
        /// The name of the property that has been changed.
        /// </param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Non-serializable handlers are called first and serializable ones second, each list
            // getting its own event args object.
            if (this._nonSerializableHandlers != null)
                this._nonSerializableHandlers(this, new PropertyChangedEventArgs(propertyName));

            if (this._serializableHandlers != null)
                this._serializableHandlers(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
