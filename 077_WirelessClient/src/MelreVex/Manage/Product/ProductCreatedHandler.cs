using MelreVex.Business;

namespace MelreVex.Manage.Product
{
    /// <summary>
    /// Raised by ProductEditor with the product it has just created or saved.
    /// </summary>
    public delegate void ProductCreatedHandler(Ps_ProductsItem product);
}
