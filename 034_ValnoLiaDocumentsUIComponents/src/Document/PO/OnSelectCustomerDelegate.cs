/*
 * Callback signature that receives a selected customer as a DataRow.
 */
namespace ValnoLia.Documents.UI.Components.Document.PO
{
    using System.Data;

    public delegate void OnSelectCustomerDelegate(DataRow v_DataRow);
}
