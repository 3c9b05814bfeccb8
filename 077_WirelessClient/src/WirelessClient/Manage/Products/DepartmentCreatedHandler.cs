namespace WirelessClient.Manage.Products
{
    /// <summary>
    /// Raised by DepartmentEditor with the ID of the department it has saved.
    /// </summary>
    public delegate void DepartmentCreatedHandler(int departmentID);
}
