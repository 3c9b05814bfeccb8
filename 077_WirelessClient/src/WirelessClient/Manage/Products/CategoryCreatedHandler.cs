namespace WirelessClient.Manage.Products
{
    /// <summary>
    /// Raised by CategoryEditor with the department and the ID of the category it has saved.
    /// </summary>
    public delegate void CategoryCreatedHandler(int departmentID, int categoryID);
}
