namespace WirelessClient.Manage.Products
{
    /// <summary>
    /// Raised by ServicePlanManager with the grid row of the service plan the user picked.
    /// </summary>
    public delegate void OnSelectServicePlanDelegate(System.Data.DataRow servicePlanRow);
}
