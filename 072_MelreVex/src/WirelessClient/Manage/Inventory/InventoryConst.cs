/*
 * Collects inventory enums: transfer codes 1 to 7, form initialization modes, inventory and
 * participant types, and selection modes. Several carry upper-case or alternate alias names with
 * the same values. An alias compares equal to its target, so either name works in a comparison,
 * but both cannot appear as separate switch cases.
 */
using System.Windows.Forms;
using MelreVex.Common;
using MelreVex.Wireless;
using MelreVex.Wireless.Client;

namespace WirelessClient.Manage.Inventory
{
    public enum TRANSFER_CODE 
    {
        Receiving = 1,
        Sale = 2, 
        StoreTransfer = 3,
        ReturnToVendor = 4, 
        CustomerReturn = 5, 
        LoanAPhone = 6,
        InventoryAdjustment = 7,

        // Names used by the callers.
        RETURNED_TO_VENDOR = ReturnToVendor,
        INVENTORY_ADJUSTMENT = InventoryAdjustment
    }

    public enum InitializeParameter 
    {
        /// <summary>
        /// No explicit values: Menu is 0 and FRU is 13, so inserting a member renumbers every later
        /// one.
        /// </summary>
        Menu, RTVShipping, RTVReceiving, IAAdd, IASubtract, STShipping, STReceivingDisallow, STReceivingAllow,
        ProductManager, CashRegister, Activation, StockMaintenance, CashRegisterReturn, FRU
    }
    
    public enum INVENTORY_TYPE
    {
        Standard = 1,
        Serial = 2,
        NonInventory = 3,
        /// <summary>
        /// All four aliases below equal Serial (2).
        /// </summary>
        SERIALIZED = Serial,
        PRODUCT_SERIALIZED = Serial,
        SingleSerialItem = Serial,
        /// <summary>Tracked by serial, not by a quantity at a location.</summary>
        IT_NON_LOCATION = Serial
    }

    public enum PARTICIPANT_TYPE
    {
        None = 0,
        Store =1,
        Vendor = 2,
        Customer = 3

    }
    public enum SelectModeState
    {
        None,
        SingleSelectMode,//1
        
        MultySelectMode,//2

        // Names of SingleSelectMode used by the callers.
        SingleSelect = SingleSelectMode,
        /// <summary>
        /// Every name down to SelectModeSearch is SingleSelectMode (1); the last three names are
        /// MultySelectMode (2).
        /// </summary>
        Single = SingleSelectMode,
        NORMAL = SingleSelectMode,
        OnlySelectWithEvent = SingleSelectMode,
        SelectSerialItem = SingleSelectMode,
        ModeSERIALITEM = SingleSelectMode,
        SerialItemSelectMode = SingleSelectMode,
        Serial = SingleSelectMode,
        SelectModeSearch = SingleSelectMode,

        // Names of MultySelectMode used by the callers.
        MultipleMode = MultySelectMode,
        SELECT_MULTIPLE = MultySelectMode,
        Bulk = MultySelectMode
    }
}
