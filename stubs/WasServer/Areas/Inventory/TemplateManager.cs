// Part of the WAS server stand-in (stubs/WasServer): the import templates (J68) of 059's
// ITemplateManager, on inv_ImportTemplates and inv_ImportTemplateVendors (Database/22_inventory.sql):
// the purchase order viewer's list of a vendor's templates (GetAssignedTemplates) and the templates
// (GetTemplates). Template edits and assignment have no caller in the parts and are refused; so is the
// product lookup, asked only by 079's ParserEngine after DoParse, which nothing calls.
using System;
using ValnoLia.Contract.ImportSlip;
using ValnoLia.ProductCatalogService.Contract;
using WasServer.Services;

namespace WasServer.Areas.Inventory
{
    public class TemplateManager : ITemplateManager
    {
        public TemplateSchema GetAssignedTemplates(int vendorID)
        {
            ShellData.Session();
            var answer = new TemplateSchema();
            ShellData.Fill(answer.Template, "SELECT t.TemplateID, t.TemplateName, t.XML FROM inv_ImportTemplates t " +
                "JOIN inv_ImportTemplateVendors v ON v.TemplateID = t.TemplateID WHERE v.VendorID = @VendorID AND t.IsActive = 1 ORDER BY t.TemplateID", "VendorID", vendorID);
            answer.AcceptChanges();
            return answer;
        }

        public TemplateSchema GetTemplates(int vendorID, bool onlyActive)
        {
            ShellData.Session();
            var answer = new TemplateSchema();
            ShellData.Fill(answer.Template, "SELECT TemplateID, TemplateName, XML FROM inv_ImportTemplates WHERE (NOT @OnlyActive OR IsActive = 1) " +
                "AND (@VendorID <= 0 OR TemplateID IN (SELECT TemplateID FROM inv_ImportTemplateVendors WHERE VendorID = @VendorID)) ORDER BY TemplateID",
                "VendorID", vendorID, "OnlyActive", onlyActive);
            answer.AcceptChanges();
            return answer;
        }

        public TemplateSchema ModifyTemplate(TemplateSchema schema) { throw new NotSupportedException(); }

        public void DeleteTemplate(int templID) { throw new NotSupportedException(); }

        public void AssignTemplate(string templates, int vendorID) { throw new NotSupportedException(); }

        public ProductCatalogResponse ProductLookup(ProductLookupRequest schema) { throw new NotSupportedException(); }
    }
}
