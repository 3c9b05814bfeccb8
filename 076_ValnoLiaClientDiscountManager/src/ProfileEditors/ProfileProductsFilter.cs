/*
 * Holds product search criteria in private fields behind plain properties, then packs them into a
 * single row of a typed schema for the service call. Convert2XmlSchema assigns a criterion to the
 * row only when it differs from its "not set" marker: 0 for category and inventory type, -1 for
 * location, system category and store. Id and ShowZero are always written.
 */
using ValnoLia.Contract.DiscountManager;

namespace ValnoLia.Client.DiscountManager.ProfileEditors
{
    /// <summary>
    /// Funda que contiene todos los criterios de busquedas que se van a mandar al business 
    /// </summary>
    internal class ProfileProductsFilter
    {
        private int _id;
        private int _category;
        private int _inventoryType;
        /// <summary>
        /// -1 means no location filter, so Convert2XmlSchema leaves LocationId unassigned unless a
        /// caller sets a real value.
        /// </summary>
        private int _location = -1;
        private int _systemCategory = -1;
        private bool _showZero;
        /// <summary>
        /// -1 means no store is given; it follows the same skip rule as location.
        /// </summary>
        private int _currentstoreid = -1;

        /// <summary>
        /// Id del producto.
        /// </summary>
        internal int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Codigo de la categoria del producto
        /// </summary>
        internal int Category
        {
            get { return _category; }
            set { _category = value; }
        }

        internal int InventoryType
        {
            get { return _inventoryType; }
            set { _inventoryType = value; }
        }

        internal int Location
        {
            get { return _location; }
            set { _location = value; }
        }

        internal int SystemCategory
        {
            get { return _systemCategory; }
            set { _systemCategory = value; }
        }

        internal bool ShowZero
        {
            get { return _showZero; }
            set { _showZero = value; }
        }

        internal int CurrentStoreId
        {
            get { return _currentstoreid; }
            set { _currentstoreid = value; }
        }

        /// <summary>
        /// Convierte la lista de propiedades a xml.
        /// </summary>
        internal ProfileProductsFilterSchema Convert2XmlSchema()
        {
            var xml = new ProfileProductsFilterSchema();
            // The new row stays detached from the table until AddProfileProductsFilterRow adds it
            // below.
            var row = xml.ProfileProductsFilter.NewProfileProductsFilterRow();

            row.Id = _id;

            // Category 0 means no category filter. For example, Category 0 sends no CategoryCode,
            // while Category 5 sends 5.
            if (_category != 0)
                row.CategoryCode = _category;

            if (_inventoryType != 0)
                row.InventoryType = _inventoryType;

            if (-1 != _location)
                row.LocationId = _location;

            if (-1 != _systemCategory)
                row.SystemCategory = _systemCategory;

            
            // ShowZero is written even when false, unlike the sentinel-guarded criteria around it.
            row.ShowZero = _showZero;
            if (_currentstoreid != -1)
                row.CurrentStoreId = _currentstoreid;

            // Adding the row is required; without it the returned schema has an empty filter
            // table.
            xml.ProfileProductsFilter.AddProfileProductsFilterRow(row);

            return xml;
        }
    }
}
