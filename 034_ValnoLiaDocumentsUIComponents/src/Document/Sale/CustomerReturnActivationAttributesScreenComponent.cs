/*
 * Decides whether a sale needs the activation-cancel screen and opens it. An item qualifies when
 * its product type equals Activation and its quantity is negative, and NeedToShowScreen and Open
 * apply the same test. Open copies each qualifying item into an Activations row and an
 * ActivationAttributes row that share its SaleItemID. It then shows the document modally through
 * the viewer registered in the static constructor. It returns the filled document on OK, and null
 * on any other result or on an exception.
 */
using System;
using System.Data;
using System.Windows.Forms;

using MelreVex.Wireless.Business.Sales;

using Infragistics.Win.UltraWinGrid;

using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using ValnoLia.Documents.UI.Components.Document.Control;
using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Documents.UI.Components.Document.Sale
{
    public class CustomerReturnActivationAttributesScreenComponent
    {
        /// <summary>
        /// Product type code compared by exact match to pick activation items.
        /// </summary>
        public const string Activation = "ACT";

        /// <summary>
        /// Runs before the class is first used, so the viewer is registered before Open asks the
        /// factory to show the document.
        /// </summary>
        static CustomerReturnActivationAttributesScreenComponent()
        {
            // The document form opens the viewers registered for their documents.
            RegularFormFactory.AddViewer(typeof(CustomerReturnActivationAttributesScreenDocument), typeof(CustomerReturnActivationAttributesScreenViewer));
        }

        /// <summary>
        /// Returns true at the first match and false for an empty collection; an "ACT" item with
        /// quantity -1 matches, one with quantity 1 does not.
        /// </summary>
        public bool NeedToShowScreen(SaleItemCollection Items)
        {
            foreach (SaleItem entity in Items)
            {
                if (entity.ProductType == CustomerReturnActivationAttributesScreenComponent.Activation && entity.Quantity < 0)
                {
                    return true;
                }
            }
            return false;
        }

        public CustomerReturnActivationAttributesScreenDocument Open(SaleItemCollection Items, Form ParentForm)
        {
            try
            {
                CustomerReturnActivationAttributesScreenDocument doc = new CustomerReturnActivationAttributesScreenDocument();
                foreach (SaleItem entity in Items)
                {
                    if (entity.ProductType == CustomerReturnActivationAttributesScreenComponent.Activation && entity.Quantity < 0)
                    {
                        DataRow r1 = doc.Activations.NewActivationsRow();
                        r1[doc.Activations.ItemIDColumn] = entity.SaleItemID;
                        r1[doc.Activations.CarrierNameColumn] = entity.ProductDescription.CarrierName;
                        r1[doc.Activations.PlanNameColumn] = entity.ProductDescription.ServicePlanName;
                        r1[doc.Activations.TypeColumn] = entity.ProductDescription.ActivationTypeName;
                        r1[doc.Activations.TermColumn] = entity.ProductDescription.ContractTerms;
                        // The cancel date starts as today; the viewer's date editor lets the user
                        // change it.
                        r1[doc.Activations.CancelDateColumn] = DateTime.Today;
                        r1[doc.Activations.PhoneModelColumn] = entity.ProductDescription.PhoneModel;
                        r1[doc.Activations.CellPhoneNumberColumn] = entity.ProductDescription.CellPhoneNumber;
                        r1[doc.Activations.ESNColumn] = entity.ProductDescription.ESN;
                        r1[doc.Activations.SIMColumn] = entity.ProductDescription.SIM;                        
                        doc.Activations.Rows.Add(r1);

                        // The attributes row carries the same ItemID and device fields, so each
                        // returned activation has a matching attributes row.
                        DataRow attribs = doc.ActivationAttributes.NewActivationAttributesRow();
                        attribs[doc.ActivationAttributes.ItemIDColumn] = entity.SaleItemID;                        
                        attribs[doc.ActivationAttributes.PhoneModelColumn] = entity.ProductDescription.PhoneModel;
                        attribs[doc.ActivationAttributes.CellPhoneNumberColumn] = entity.ProductDescription.CellPhoneNumber;
                        attribs[doc.ActivationAttributes.ESNColumn] = entity.ProductDescription.ESN;
                        attribs[doc.ActivationAttributes.SIMColumn] = entity.ProductDescription.SIM;
                        doc.ActivationAttributes.Rows.Add(attribs);
                    }
                }
                // The dialog takes the document by ref as an object, hence the local; the method
                // returns the original doc.
                object docRef = doc;
                if (RegularFormFactory.ShowDialog(ref docRef, WorkspaceCore.MdiParent) == DialogResult.OK)
                    return doc;
                return null;
            }
            catch (Exception e)
            {
                // On an error the caller gets null, the same as a cancelled dialog.
                WorkspaceCore.HandleException(e);
                return null;            
            }
        }
    }
}
