namespace MelreVex.Manage.Product
{
    public partial class ProductManager
    {
        /// <summary>
        /// Set when the manager is opened from the FRU (device replacement) flow; the stock
        /// viewer it opens then works in the FRU mode instead of the product manager mode.
        /// </summary>
        public bool IsFRU { get; set; }
    }
}
