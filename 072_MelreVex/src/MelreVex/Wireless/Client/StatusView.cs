
/*
 * IStatusView's SetStatus picks a panel by StatusPanelName key and takes the value as a plain
 * object.
 */
using System.Windows.Forms;


namespace MelreVex.Wireless.Client
{
    /// <summary>
    /// Values run implicitly from 0, StoreName, to 17, Version, so inserting a member renumbers
    /// those after it.
    /// </summary>
    public enum StatusPanelName
    {
        StoreName,
        CustomerName,
        CashRegister,
        User,
        Clocker,
        Leased,
        Sold,
        Shift,
        ConnectionState,
        Shipment,
        Plan,
        MinimumServicePlanVersion,
        DataTransfer,
        Connection,
        Store,
        StoreId,
        ClientId,
        Version
    }

    public interface IStatusView
    {
        void SetStoreStatus();
        void SetStatus(StatusPanelName statusKey, object value);
        void ShowRuningLine(bool bShow);
        void OnLogon();
        void OnLogoff();
        void StartIdleProcess();
    }
}
